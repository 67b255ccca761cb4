/*
 * Switches between the Monthly and Yearly panels and asks Ranking_Check to reload with two string
 * flags. The first flag is "1" in the All methods and "0" in the Friend methods. The second is "0"
 * in the Month methods and "1" in the Year methods.
 */
using UnityEngine;

public class Date_Rank : MonoBehaviour
{
    public GameObject Monthly;
    public GameObject Yearly;

    public GameObject rankwin;
    public Ranking_Check rc;
    // Use this for initialization
    void Start()
    {
        rankwin = GameObject.Find("All_Ranking_Button");
        rc = rankwin.GetComponent<Ranking_Check>();

        // Only the object named MonthButton sets the starting state, which shows the monthly
        // panel.
        if (this.gameObject.name == "MonthButton")
        {
            Monthly.SetActiveRecursively(true);
            Yearly.SetActiveRecursively(false);
        }
    }

    void AllMonth()
    {
        Monthly.SetActiveRecursively(true);
        Yearly.SetActiveRecursively(false);
        rc.AllMonth("1", "0");
    }
    void FriendMonth()
    {
        Monthly.SetActiveRecursively(true);
        Yearly.SetActiveRecursively(false);
        rc.AllMonth("0", "0");
    }
    void AllYear()
    {
        Monthly.SetActiveRecursively(false);
        Yearly.SetActiveRecursively(true);
        rc.AllMonth("1", "1");
    }
    void FriendYear()
    {
        Monthly.SetActiveRecursively(false);
        Yearly.SetActiveRecursively(true);
        rc.AllMonth("0", "1");
    }
}

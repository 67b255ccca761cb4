/*
 * Reconnect dialog. The retry button hands the stored request back to PlayerManager, picking the
 * wait routine by which action tables are stored, and the exit button loads the Logo scene.
 */
using UnityEngine;
using System.Collections;

public class WarningReconnect : MonoBehaviour {

    private PlayerManager playerManager;

    public WWW www;
    public Hashtable action1;
    public Hashtable action2;

    void Start()
    {
        playerManager = GameObject.Find("PlayerManager").GetComponent<PlayerManager>();
    }
    
    void ButtonReconnect()
    {
        // The routines run on this component, so destroying this dialog stops them.
        if (action1 == null && action2 == null)
        {
            StartCoroutine(playerManager.WaitRoutineOfAddAction(www));
        }
        else if (action1 != null && action2 == null)
        {
            StartCoroutine(playerManager.WaitRoutineOfAddAction2(www, action1));
        }
        else if (action1 != null && action2 != null)
        {
            // With both tables set, action2 is passed before action1.
            StartCoroutine(playerManager.WaitRoutineOfAddAction3(www, action2, action1));
        }
    }
    void ButtonExit()
    {
        Application.LoadLevel("Logo");
    }
}

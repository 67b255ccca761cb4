/*
 * Sets four SpriteText labels on a harbor object once, in Start, to Korean, English or Chinese
 * text chosen by the Country code on the UID_Info component of the scene object named "UID". Two
 * labels get fixed captions per language. The other two get a minimum level and a capacity value
 * picked from the object's name, rising by 10 per harbor number.
 */
using UnityEngine;

public class HarborLocaleController : MonoBehaviour {
    /// <summary>
    /// Text01 and Text03 get the fixed captions; Text02 and Text04 get the per-harbor level and
    /// capacity values.
    /// </summary>
    public SpriteText Text01;
    public SpriteText Text02;
    public SpriteText Text03;
    public SpriteText Text04;
	// Use this for initialization
	void Start () {

        // The "UID" object must already exist when a harbor starts. Country is compared by exact,
        // case-sensitive string equality, and any code other than KOR, ENG or CHN leaves all four
        // labels unchanged.
        UID_Info UID_info = GameObject.Find("UID").GetComponent<UID_Info>();
        if (UID_info.Country == "KOR")
        {
            Text01.Text ="현재 선박 수";
            Text03.Text = "선박한계";
            // The names include Unity's "(Clone)" suffix, so only instantiated copies match; for
            // example, Harbor_03(Clone) gets 30 for both level and capacity.
            if (gameObject.name == "Harbor_01(Clone)")
            {
                Text02.Text = "최소 레벨 10";
                Text04.Text = "보유량 10";
            }
            else if (gameObject.name == "Harbor_02(Clone)")
            {
                Text02.Text = "최소 레벨 20";
                Text04.Text = "보유량 20";
            }
            else if (gameObject.name == "Harbor_03(Clone)")
            {
                Text02.Text = "최소 레벨 30";
                Text04.Text = "보유량 30";
            }
            else if (gameObject.name == "Harbor_04(Clone)")
            {
                Text02.Text = "최소 레벨 40";
                Text04.Text = "보유량 40";
            }
            else
            {
                // Any other name, such as an uncloned Harbor_01 or a Harbor_05, falls through to
                // 50.
                Text02.Text = "최소 레벨 50";
                Text04.Text = "보유량 50";
            }
        }
        else if (UID_info.Country == "ENG")
        {
            Text01.Text = "Ship Count";
            Text03.Text = "Max Ship";
            if (gameObject.name == "Harbor_01(Clone)")
            {
                Text02.Text = "Min Level 10";
                Text04.Text = "Capacity 10";
            }
            else if (gameObject.name == "Harbor_02(Clone)")
            {
                Text02.Text = "Min Level 20";
                Text04.Text = "Capacity 20";
            }
            else if (gameObject.name == "Harbor_03(Clone)")
            {
                Text02.Text = "Min Level 30";
                Text04.Text = "Capacity 30";
            }
            else if (gameObject.name == "Harbor_04(Clone)")
            {
                Text02.Text = "Min Level 40";
                Text04.Text = "Capacity 40";
            }
            else
            {
                Text02.Text = "Min Level 50";
                Text04.Text = "Capacity 50";
            }
        }
        else if (UID_info.Country == "CHN")
        {
            Text01.Text = "现有船舶";
            Text03.Text = "最大船舶";
            if (gameObject.name == "Harbor_01(Clone)")
            {
                Text02.Text = "最低级 10";
                Text04.Text = "拥有量 10";
            }
            else if (gameObject.name == "Harbor_02(Clone)")
            {
                Text02.Text = "最低级 20";
                Text04.Text = "拥有量 20";
            }
            else if (gameObject.name == "Harbor_03(Clone)")
            {
                Text02.Text = "最低级 30";
                Text04.Text = "拥有量 30";
            }
            else if (gameObject.name == "Harbor_04(Clone)")
            {
                Text02.Text = "最低级 40";
                Text04.Text = "拥有量 40";
            }
            else
            {
                Text02.Text = "最低级 50";
                Text04.Text = "拥有量 50";
            }
        }
    }

    
}

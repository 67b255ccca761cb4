/*
 * Picks which character portrait, name label and speech bar show for a quest line. chaSetter first
 * hides the portraits, name labels, bars and texts, then walks all Sprite children, including
 * inactive ones, and turns on the sprite whose name matches questCharacter along with its name and
 * bar. Codes 0 to 3 use the normal bar and codes 5 to 8 use the reverse bar; code 4 matches no
 * sprite. For codes 0 and 3, IsHiddenC shows the hidden name label instead and is then cleared.
 * ShowShipButton calls ShowMe on the ShipInfoSetter of the object tagged ShipInfo, if one exists.
 */
using UnityEngine;

public partial class talk_window : MonoBehaviour
{

    void chaSetter(int questCharacter)      //캐릭터 호출 함수
    {
        NAME_HIDDEN.active = false;         //이름 초기화 부분
        CHA_LUCI.active = false;
        CHA_DUFF.active = false;
        CHA_PETER.active = false;
        CHA_TRACY.active = false;
        CHA_REVERSE_LUCI.active = false;
        CHA_REVERSE_DUFF.active = false;
        CHA_REVERSE_PETER.active = false;
        CHA_REVERSE_TRACY.active = false;
        NAME_LUCI.active = false;
        NAME_DUFF.active = false;
        NAME_PETER.active = false;
        NAME_TRACY.active = false;
        NAME_REVERSE_LUCI.active = false;
        NAME_REVERSE_DUFF.active = false;
        NAME_REVERSE_PETER.active = false;
        NAME_REVERSE_TRACY.active = false;
		TALK_BAR_REVERSE.active = false;
		TALK_TEXT_REVERSE.gameObject.active = false;
        TALK_BAR.active = false;
        TALK_TEXT.gameObject.active = false;

        // Passing true includes inactive children, so a portrait hidden earlier can still be found
        // and shown.
        Sprite[] children = this.gameObject.GetComponentsInChildren<Sprite>(true);      //자식 객체에서 캐릭터 호출

        // The normal-bar branches do not break, so the loop visits every child. The reverse
        // branches break once their sprite is shown.
        for (int i = 0; i < children.Length; i++)       //총 캐릭터의 수만큼 반복
        {
            if (children[i].name == "cha_luci" && questCharacter == 0)          //루시 캐릭터 호출
            {
				// IsHiddenC is cleared after use, so only the first matching Luci or Catherine
				// call shows the hidden name label.
				if( IsHiddenC == true ) //히든씬일 경우
				{
					children[i].gameObject.active = true;
					NAME_HIDDEN.active = true;
					TALK_BAR.active = true;
					TALK_TEXT.gameObject.active = true;

					IsHiddenC = false;
				}
				else
				{
					children[i].gameObject.active = true;
					
					// Name text is set only when Country is ENG or CHN. For any other country, the
					// label keeps the text it already holds.
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
						NAME_LUCI.Text = "Luci";         //루시 이름 호출
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
						NAME_LUCI.Text = "Luci";         //루시 이름 호출

					NAME_LUCI.active = true;
					TALK_BAR.active = true;
					TALK_TEXT.gameObject.active = true;
				}
            }
            else if (children[i].name == "cha_duff" && questCharacter == 1)     //DUFF 캐릭터 호출
            {
                children[i].gameObject.active = true;
				
				if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					NAME_DUFF.Text = "Duff";         //DUFF 이름 호출
				else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					NAME_DUFF.Text = "Duff";         //DUFF 이름 호출

				NAME_DUFF.active = true;
				TALK_BAR.active = true;
				TALK_TEXT.gameObject.active = true;
            }
            else if (children[i].name == "cha_philip" && questCharacter == 2)   //PHILIP 캐릭터 호출
            {
                children[i].gameObject.active = true;
				
				if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					NAME_PETER.Text = "Philip";        //PHILIP 이름 호출
				else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					NAME_PETER.Text = "Philip";        //PHILIP 이름 호출

				NAME_PETER.active = true;
				TALK_BAR.active = true;
				TALK_TEXT.gameObject.active = true;
            }
            else if (children[i].name == "cha_catherine" && questCharacter == 3)   //CATHERINE 캐릭터 호출
            {
				if( IsHiddenC == true ) //히든씬일 경우
				{
					NAME_HIDDEN.active = true;
					children[i].gameObject.active = true;
					TALK_BAR.active = true;
					TALK_TEXT.gameObject.active = true;
				
					IsHiddenC = false;
				}
				else
				{
					children[i].gameObject.active = true;
					
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
						NAME_TRACY.Text = "Catherine";   //CATHERINE 이름 호출
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
						NAME_TRACY.Text = "Catherine";   //CATHERINE 이름 호출

					NAME_TRACY.active = true;
					TALK_BAR.active = true;
					TALK_TEXT.gameObject.active = true;
				}
            }
            else if (children[i].name == "cha_luci_reverse" && questCharacter == 6)     //루시 캐릭터 호출(리버스)
            {
                children[i].gameObject.active = true;
				
				if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					NAME_REVERSE_LUCI.Text = "Luci";         //루시 이름 호출
				else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					NAME_REVERSE_LUCI.Text = "Luci";         //루시 이름 호출

				NAME_REVERSE_LUCI.active = true;
				TALK_BAR_REVERSE.active = true;
				TALK_TEXT_REVERSE.gameObject.active = true;
				// The normal bar and text are turned off here because the cha_catherine_reverse
				// branch turns them on for any code except 8, if it is visited first.
				TALK_TEXT.gameObject.active = false;
				TALK_BAR.active = false;
				// Breaking here ends the loop, so the cha_catherine_reverse branch cannot turn the
				// normal bar back on afterwards.
				break;
            }
            else if (children[i].name == "cha_duff_reverse" && questCharacter == 5)     //DUFF 캐릭터 호출(리버스)
            {
                children[i].gameObject.active = true;
				
				if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					NAME_REVERSE_DUFF.Text = "Duff";         //DUFF 이름 호출
				else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					NAME_REVERSE_DUFF.Text = "Duff";         //DUFF 이름 호출

				NAME_REVERSE_DUFF.active = true;
				TALK_BAR_REVERSE.active = true;
				TALK_TEXT_REVERSE.gameObject.active = true;
				TALK_TEXT.gameObject.active = false;
				TALK_BAR.active = false;
				
                break;
            }
            else if (children[i].name == "cha_philip_reverse" && questCharacter == 7)   //PHILIP 캐릭터 호출(리버스)
            {
                children[i].gameObject.active = true;
				
				if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
					NAME_REVERSE_PETER.Text = "Philip";        //PHILIP 이름 호출
				else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
					NAME_REVERSE_PETER.Text = "Philip";        //PHILIP 이름 호출

				NAME_REVERSE_PETER.active = true;
				TALK_BAR_REVERSE.active = true;
				TALK_TEXT_REVERSE.gameObject.active = true;
				TALK_TEXT.gameObject.active = false;
				TALK_BAR.active = false;
				
                break;
            }
            else if (children[i].name == "cha_catherine_reverse")   //CATHERINE 캐릭터 호출(리버스)
            {
                // For any code other than 8, this child turns the normal bar and text on. For
                // example, with code 0 the normal bar is on whether or not Luci's sprite is found.
                if (questCharacter == 8)
                {
                    children[i].gameObject.active = true;
					
					if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "ENG")
						NAME_REVERSE_TRACY.Text = "Catherine";   //CATHERINE 이름 호출
					else if (GameObject.Find("UID").GetComponent<UID_Info>().Country == "CHN")
						NAME_REVERSE_TRACY.Text = "Catherine";   //CATHERINE 이름 호출

					NAME_REVERSE_TRACY.active = true;
					TALK_BAR_REVERSE.active = true;
					
					TALK_TEXT_REVERSE.gameObject.active = true;
					TALK_TEXT.gameObject.active = false;
					TALK_BAR.active = false;
					break;
                }
				
				TALK_TEXT.gameObject.active = true;
				TALK_BAR.active = true;
            }
        }
    }
	
	void ShowShipButton()
	{

		// Does nothing when no object has the ShipInfo tag.
		if(GameObject.FindGameObjectWithTag("ShipInfo"))
		{
			GameObject ship = GameObject.FindGameObjectWithTag("ShipInfo").gameObject;
			
			ShipInfoSetter shipInfoSetter = ship.GetComponent<ShipInfoSetter>();
			
			shipInfoSetter.ShowMe();
		}
	}
}

/*
 * Fills one title card with its name, description and image, and hides its check button when the
 * title is unused, when another title is already set, or when the card is viewed in the
 * "LevelFriend" scene.
 */
using UnityEngine;

public class FishTitleCard_Init : MonoBehaviour {

	public SpriteText TitleType;
	public SpriteText TitleName;
	public SpriteText TitleDescription;
	public GameObject CheckButton;
	
	public GameObject TitleImg;
	
	public string Aid_num;
	public string UseYN;
	
	public string isTitleUse;
	
	public string CheckState()
	{
		// A UseYN of "Y" hides the card from the state check; any other value, null included,
		// returns "show".
		if(UseYN == "Y")
		{
			Debug.Log("no_show");
			return "no_show";
		}
		else 
		{
			Debug.Log("show");
			return "show";			
		}			
	}
	
	void LateUpdate(){
		// && binds tighter than ||, so the button hides when (UseYN is "N" and isTitleUse is "Y")
		// or when the scene is "LevelFriend".
		if (UseYN == "N" && isTitleUse == "Y" || Application.loadedLevelName == "LevelFriend") {
			CheckButton.active = false;
		}
	}
	
	
	public string TitleNumReturn()
	{	
		return Aid_num;		
	}
	
	public void InfoSetting(string iTitleType, string iTitleImgPath, string iTitleName, string iTitleDescription, string iChecked, string isSetTitle)
	{
		
		TitleName.Text = iTitleName;
		TitleDescription.Text = iTitleDescription;
		
		// Aid_num stores the image path argument, and TitleNumReturn returns that value.
		Aid_num = iTitleImgPath;
		UseYN = iChecked;
		
		// The literal string "null" leaves the previous isTitleUse unchanged.
		if (isSetTitle != "null") {
			isTitleUse = isSetTitle;
		}
		
		Texture Title_Aid_IMG;
		
		// Numbers below 10 are zero-padded, so "7" loads Title07 and "12" loads Title12; a
		// non-numeric type makes int.Parse throw.
		if(int.Parse(iTitleType) < 10)
		{
			Title_Aid_IMG = Resources.Load("FishGame/TitleIMG/Title0" + iTitleType, typeof(Texture)) as Texture;
		}
		else 
		{
			Title_Aid_IMG = Resources.Load("FishGame/TitleIMG/Title" + iTitleType, typeof(Texture)) as Texture;	
		}
		
		TitleImg.renderer.material.mainTexture = Title_Aid_IMG;
		
		
		if (UseYN == "N") {
			CheckButton.active = false;
		}
		
		if (Application.loadedLevelName == "LevelFriend") {
			CheckButton.active = false;
		}
	}
	
	
}

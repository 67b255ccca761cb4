/*
 * Shows a reward popup with a coin or cash icon and the amount passed to Setting.
 */
using UnityEngine;

public class EventResultController : MonoBehaviour
{
	
	public GameObject Coin_icon;
	public GameObject Cash_icon;
	
	public SpriteText Count_Text;
	
	public int  Count;
	public bool isCoin;
	
	void Start()
	{
		Coin_icon.active = false;
		Cash_icon.active = false;
		
		Count_Text.Text = "0";
	}
	
	public void Setting( bool isCash, int Count )
	{
		if( isCash )
		{
			Cash_icon.active = true;
			Coin_icon.active = false;
			isCoin = false;
		}
		else
		{
			Cash_icon.active = false;
			Coin_icon.active = true;
			isCoin = true;
		}
		
		Count_Text.Text = Count + string.Empty;
		
		this.Count = Count;
	}
	
	void	Update()
	{
		// If Setting runs before Start, Start resets the text to "0" and hides both icons, so
		// Update restores the stored count and the matching icon.
		if(Count_Text.text == "0")
		{
			Count_Text.Text = Count + string.Empty;
		}
		
		if(!Coin_icon.active && isCoin)
		{
			Coin_icon.active = true;
			Cash_icon.active = false;
		}
		else if(!Cash_icon.active && !isCoin)
		{
			Coin_icon.active = false;
			Cash_icon.active = true;
		}
	}
}

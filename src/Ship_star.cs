/*
 * Shows star markers for a ship's level, with at most one of the four objects active. Levels 1 to
 * 6 map to none, level_1, level_2, level_3, level_4 and level_4. Start hides all four and applies
 * the current level. Update reapplies the mapping only when the ship's level differs from
 * now_level, so objects are toggled on change rather than every frame.
 */
using UnityEngine;

public class Ship_star : MonoBehaviour {
	
	public ShipController my_Ship;
	public GameObject level_1;
	public GameObject level_2;
	public GameObject level_3;
	public GameObject level_4;
	
	/// <summary>
	/// now_level caches the last level applied. A level outside 1 to 6 still updates it but leaves
	/// the markers as they were.
	/// </summary>
	public int now_level;
	
	// Use this for initialization
	void Start () {
		
		// All markers start hidden, so a level outside 1 to 6 at start shows none of them.
		level_1.SetActiveRecursively(false);
		level_2.SetActiveRecursively(false);
		level_3.SetActiveRecursively(false);
		level_4.SetActiveRecursively(false);

		now_level = my_Ship.level;
		switch( my_Ship.level )
		{
			case 1 :
				level_1.SetActiveRecursively(false);
				level_2.SetActiveRecursively(false);
				level_3.SetActiveRecursively(false);
				level_4.SetActiveRecursively(false);
				break;
			case 2 :
				level_1.SetActiveRecursively(true);
				level_2.SetActiveRecursively(false);
				level_3.SetActiveRecursively(false);
				level_4.SetActiveRecursively(false);
				break;
			case 3 :
				level_1.SetActiveRecursively(false);
				level_2.SetActiveRecursively(true);
				level_3.SetActiveRecursively(false);
				level_4.SetActiveRecursively(false);
				break;
			case 4 :
				level_1.SetActiveRecursively(false);
				level_2.SetActiveRecursively(false);
				level_3.SetActiveRecursively(true);
				level_4.SetActiveRecursively(false);
				break;
			// Levels 5 and 6 both show level_4, the highest marker.
			case 5 :
				level_1.SetActiveRecursively(false);
				level_2.SetActiveRecursively(false);
				level_3.SetActiveRecursively(false);
				level_4.SetActiveRecursively(true);
				break;
				
			case 6 :
				level_1.SetActiveRecursively(false);
				level_2.SetActiveRecursively(false);
				level_3.SetActiveRecursively(false);
				level_4.SetActiveRecursively(true);
				break;
				
		}		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Comparing against the cached level avoids calling SetActiveRecursively on four objects
		// every frame.
		if( now_level != my_Ship.level )
		{
			now_level = my_Ship.level;
			switch( my_Ship.level )
			{
				case 1 :
					level_1.SetActiveRecursively(false);
					level_2.SetActiveRecursively(false);
					level_3.SetActiveRecursively(false);
					level_4.SetActiveRecursively(false);
					break;
				case 2 :
					level_1.SetActiveRecursively(true);
					level_2.SetActiveRecursively(false);
					level_3.SetActiveRecursively(false);
					level_4.SetActiveRecursively(false);
					break;
				case 3 :
					level_1.SetActiveRecursively(false);
					level_2.SetActiveRecursively(true);
					level_3.SetActiveRecursively(false);
					level_4.SetActiveRecursively(false);
					break;
				case 4 :
					level_1.SetActiveRecursively(false);
					level_2.SetActiveRecursively(false);
					level_3.SetActiveRecursively(true);
					level_4.SetActiveRecursively(false);
					break;
				case 5 :
					level_1.SetActiveRecursively(false);
					level_2.SetActiveRecursively(false);
					level_3.SetActiveRecursively(false);
					level_4.SetActiveRecursively(true);
					break;
				case 6 :
					level_1.SetActiveRecursively(false);
					level_2.SetActiveRecursively(false);
					level_3.SetActiveRecursively(false);
					level_4.SetActiveRecursively(true);
					break;
			}	
			
		}
	}
}

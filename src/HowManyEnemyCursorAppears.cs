/*
 * At scene start, reads the saved level number and walks two Inspector-filled arrays of enemy and
 * car objects. Each object whose name is not on that level's hard-coded list has its first direct
 * child with a given map-icon name found, and that icon's itsUseArrow flag is turned off. Each
 * listed object is counted instead. The counts live in static fields that Start resets first and
 * copies into TotalEnemies and TotalCars last, so other scripts such as
 * InstructionAtLoadingAccordingtoLevels can read them without a reference to this component.
 */
using UnityEngine;

public class HowManyEnemyCursorAppears : MonoBehaviour {

	/// <summary>
	/// Number of Eneimes entries whose name is on the current level's list. It is static, so it is
	/// shared by every instance and keeps its value across scene loads until Start resets it.
	/// </summary>
	public static  int HowManyEnemies = 0;
	
	/// <summary>
	/// Matched only by GameObject name, so renaming an object in the scene moves it in or out of a
	/// level's list. A null entry makes the access in Start throw.
	/// </summary>
	public GameObject [] Eneimes ;
	public GameObject [] Cars ;
	/// <summary>
	/// Same role as HowManyEnemies, but for Cars entries. It stays 0 on levels 0 and 1, whose car
	/// loops have no name list.
	/// </summary>
	public static int HowManyCars;

	/// <summary>
	/// Written only on the last lines of Start, so they hold the counts as they were when Start
	/// finished.
	/// </summary>
	public static int TotalEnemies;
	public static int TotalCars;
	// Use this for initialization
	void Start () {
		print(PlayerPrefs.GetInt("WhichLevel"));
		// Needed because static fields survive scene reloads; without this reset, each load would
		// add onto the previous level's counts.
		HowManyEnemies = 0;
		HowManyCars = 0;
		// PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install takes this
		// branch. Values outside 0 to 8 match no branch and leave both counts at 0.
		if(PlayerPrefs.GetInt("WhichLevel") == 0)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				// Listed names are counted and keep their arrow; every other entry loses it.
				// Example: entries named Enemy1, Enemy47 and Enemy48 on level 0 turn off Enemy1's
				// arrow and give HowManyEnemies = 2. Two entries with the same listed name both
				// count.
				if(Eneimes[i].gameObject.name != "Enemy47" &&  Eneimes[i].gameObject.name !="Enemy48"  )
				{
					// Iterating a Transform visits direct children only, so an icon nested deeper
					// is not found and that enemy keeps its arrow.
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							// If the matching child has no KGFMapIcon, GetComponent returns null
							// and this line throws. That ends Start early, so TotalEnemies and
							// TotalCars are not updated.
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							// Stops at the first child with this name; any later child with the
							// same name is left unchanged.
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			// On this level no car name is excluded, so every car loses the arrow on its icon
			// child and HowManyCars stays 0.
			for(int j = 0; j < Cars.Length; j++)
			{
				foreach (Transform child in Cars[j].transform) {
					
					if(child.gameObject.name != "EmptyGameObjectForCarArray")
					{
					}
					
					
					// Car icons are looked up under a different child name than the enemy icons,
					// so a car whose icon uses the enemy name keeps its arrow.
					if(child.gameObject.name == "KGFMapIcon_air_friend")
					{
						child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
						break;
						
					} 
				}
			}
			
			
			
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 1)
		{
			// Same pass as level 0, with Enemy45 and Enemy46 added to the counted names, so up to
			// four matching entries are counted.
			for(int i = 0; i < Eneimes.Length; i++)
			{
				if(Eneimes[i].gameObject.name != "Enemy45"
				   && Eneimes[i].gameObject.name != "Enemy46" 
				   &&  Eneimes[i].gameObject.name != "Enemy47" 
				   &&  Eneimes[i].gameObject.name !="Enemy48"  )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				foreach (Transform child in Cars[j].transform) {
					
					if(child.gameObject.name != "EmptyGameObjectForCarArray")
					{
					}
					
					
					if(child.gameObject.name == "KGFMapIcon_air_friend")
					{
						child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
						break;
						
					} 
				}
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 2)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				// From this level on, the counted enemy names are a different set for each level.
				// The same name can appear under several levels with a different result on each.
				if(Eneimes[i].gameObject.name != "Enemy13"
				   && Eneimes[i].gameObject.name != "Enemy11" 
				   &&  Eneimes[i].gameObject.name != "Enemy12" 
				   &&  Eneimes[i].gameObject.name !="Enemy14"  
				   &&  Eneimes[i].gameObject.name !="Enemy15" )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				// From level 2, cars get a name list too: listed cars keep their arrow and are
				// counted in HowManyCars, exactly like the enemy loop.
				if(Cars[j].gameObject.name != "ArmyTruck123"
				   &&  Cars[j].gameObject.name != "Car4A1" 
				   )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					// Only entries whose names match the list above are counted. With one
					// ArmyTruck123 and one Car4A1 in Cars, HowManyCars ends at 2.
					HowManyCars++;
				}
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 3)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				if(Eneimes[i].gameObject.name != "Enemy43"
				   && Eneimes[i].gameObject.name != "Enemy42" 
				   &&  Eneimes[i].gameObject.name != "Enemy40" 
				   &&  Eneimes[i].gameObject.name !="Enemy39"  
				   &&  Eneimes[i].gameObject.name !="Enemy41" 
				   &&  Eneimes[i].gameObject.name !="Enemy38" 
				   &&  Eneimes[i].gameObject.name !="Enemy37"  
				   &&  Eneimes[i].gameObject.name !="Enemy36"  )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				if(Cars[j].gameObject.name != "ArmyTruck123"
				   &&  Cars[j].gameObject.name != "Car4A1" 
				   )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyCars++;
				}
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 4)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				if(Eneimes[i].gameObject.name != "Enemy27"
				   && Eneimes[i].gameObject.name != "Enemy25" 
				   &&  Eneimes[i].gameObject.name != "Enemy26" 
				   &&  Eneimes[i].gameObject.name !="Enemy29"  
				   &&  Eneimes[i].gameObject.name !="Enemy31" 
				   &&  Eneimes[i].gameObject.name !="Enemy10" 
				   &&  Eneimes[i].gameObject.name !="Enemy30"  
				   &&  Eneimes[i].gameObject.name !="Enemy15"  
				   &&  Eneimes[i].gameObject.name !="Enemy32"  
				   &&  Eneimes[i].gameObject.name !="Enemy6"  )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				// Level 4 uses its own car names rather than the two from levels 2 and 3.
				if(Cars[j].gameObject.name != "Car4A"
				   &&  Cars[j].gameObject.name != "Car6A" 
				   &&  Cars[j].gameObject.name !="Car3B"  
				   )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				
				else{
					HowManyCars++;
				}
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 5)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				if(Eneimes[i].gameObject.name != "Enemy13"
				   && Eneimes[i].gameObject.name != "Enemy11" 
				   &&  Eneimes[i].gameObject.name != "Enemy12" 
				   &&  Eneimes[i].gameObject.name !="Enemy7"  
				   &&  Eneimes[i].gameObject.name !="Enemy14" 
				   &&  Eneimes[i].gameObject.name !="Enemy12" 
				   &&  Eneimes[i].gameObject.name !="Enemy16"  
				   &&  Eneimes[i].gameObject.name !="Enemy17"  
				   &&  Eneimes[i].gameObject.name !="Enemy8"  
				   &&  Eneimes[i].gameObject.name !="Enemy6"  
				   &&  Eneimes[i].gameObject.name !="Enemy30"  
				   &&  Eneimes[i].gameObject.name !="Enemy10"  )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				if(Cars[j].gameObject.name != "Car4B"
				   &&  Cars[j].gameObject.name != "Car2A" 
				   &&  Cars[j].gameObject.name !="Car6B"  
				   &&  Cars[j].gameObject.name !="Car3A"  
				   )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyCars++;
				}
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 6)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				// Levels 6, 7 and 8 each extend the previous level's enemy list, so the counted
				// set only grows across them.
				if(Eneimes[i].gameObject.name != "Enemy17"
				   && Eneimes[i].gameObject.name != "Enemy16" 
				   &&  Eneimes[i].gameObject.name != "Enemy18" 
				   &&  Eneimes[i].gameObject.name !="Enemy23"  
				   &&  Eneimes[i].gameObject.name !="Enemy19" 
				   &&  Eneimes[i].gameObject.name !="Enemy20" 
				   &&  Eneimes[i].gameObject.name !="Enemy21"  
				   &&  Eneimes[i].gameObject.name !="Enemy22"
				   &&  Eneimes[i].gameObject.name !="Enemy23"  
				   &&  Eneimes[i].gameObject.name !="Enemy24"  
				   &&  Eneimes[i].gameObject.name !="Enemy25"  
				   &&  Eneimes[i].gameObject.name !="Enemy26"  
				   &&  Eneimes[i].gameObject.name !="Enemy29"  
				   &&  Eneimes[i].gameObject.name !="Enemy30"   
				   &&  Eneimes[i].gameObject.name !="Enemy32"  )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				if(Cars[j].gameObject.name != "Car5B"
				   &&  Cars[j].gameObject.name != "Car5A" 
				   &&  Cars[j].gameObject.name !="Car3B" 
				   &&  Cars[j].gameObject.name !="Car4A"  
				   &&  Cars[j].gameObject.name !="Car6A"  
				   &&  Cars[j].gameObject.name !="Car3B"  
				   )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
							
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyCars++;
				}
			}
		}
		
		
		
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 7)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				if(Eneimes[i].gameObject.name != "Enemy17"
				   && Eneimes[i].gameObject.name != "Enemy16" 
				   &&  Eneimes[i].gameObject.name != "Enemy18" 
				   &&  Eneimes[i].gameObject.name !="Enemy23"  
				   &&  Eneimes[i].gameObject.name !="Enemy19" 
				   &&  Eneimes[i].gameObject.name !="Enemy20" 
				   &&  Eneimes[i].gameObject.name !="Enemy21"  
				   &&  Eneimes[i].gameObject.name !="Enemy22"
				   &&  Eneimes[i].gameObject.name !="Enemy23"  
				   &&  Eneimes[i].gameObject.name !="Enemy24"  
				   &&  Eneimes[i].gameObject.name !="Enemy25"  
				   &&  Eneimes[i].gameObject.name !="Enemy26"  
				   &&  Eneimes[i].gameObject.name !="Enemy29"  
				   &&  Eneimes[i].gameObject.name !="Enemy30"   
				   &&  Eneimes[i].gameObject.name !="Enemy32"   
				   &&  Eneimes[i].gameObject.name !="Enemy43"   
				   &&  Eneimes[i].gameObject.name !="Enemy42"   
				   &&  Eneimes[i].gameObject.name !="Enemy40"      
				   &&  Eneimes[i].gameObject.name !="Enemy39"  )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				if(Cars[j].gameObject.name != "Car5B"
				   &&  Cars[j].gameObject.name != "Car5A" 
				   &&  Cars[j].gameObject.name !="Car3B" 
				   &&  Cars[j].gameObject.name !="Car4A"  
				   &&  Cars[j].gameObject.name !="Car6A"  
				   &&  Cars[j].gameObject.name !="Car3B"  
				   &&  Cars[j].gameObject.name !="Car6B"  
				   &&  Cars[j].gameObject.name !="Car3A" )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
							
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyCars++;
				}
			}
		}
		
		else if(PlayerPrefs.GetInt("WhichLevel") == 8)
		{
			for(int i = 0; i < Eneimes.Length; i++)
			{
				if(Eneimes[i].gameObject.name != "Enemy17"
				   && Eneimes[i].gameObject.name != "Enemy16" 
				   &&  Eneimes[i].gameObject.name != "Enemy18" 
				   &&  Eneimes[i].gameObject.name !="Enemy23"  
				   &&  Eneimes[i].gameObject.name !="Enemy19" 
				   &&  Eneimes[i].gameObject.name !="Enemy20" 
				   &&  Eneimes[i].gameObject.name !="Enemy21"  
				   &&  Eneimes[i].gameObject.name !="Enemy22"
				   &&  Eneimes[i].gameObject.name !="Enemy23"  
				   &&  Eneimes[i].gameObject.name !="Enemy24"  
				   &&  Eneimes[i].gameObject.name !="Enemy25"  
				   &&  Eneimes[i].gameObject.name !="Enemy26"  
				   &&  Eneimes[i].gameObject.name !="Enemy29"  
				   &&  Eneimes[i].gameObject.name !="Enemy30"   
				   &&  Eneimes[i].gameObject.name !="Enemy32"   
				   &&  Eneimes[i].gameObject.name !="Enemy43"   
				   &&  Eneimes[i].gameObject.name !="Enemy42"   
				   &&  Eneimes[i].gameObject.name !="Enemy40"      
				   &&  Eneimes[i].gameObject.name !="Enemy39"  
				   &&  Eneimes[i].gameObject.name !="Enemy48"  
				   &&  Eneimes[i].gameObject.name !="Enemy47"  
				   &&  Eneimes[i].gameObject.name !="Enemy49"  
				   &&  Eneimes[i].gameObject.name !="Enemy44"  
				   &&  Eneimes[i].gameObject.name !="Enemy45"   )
				{
					foreach (Transform child in Eneimes[i].transform) {
						if(child.gameObject.name == "KGFMapIcon_player_sidescroller")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyEnemies++;
				}
			}
			
			
			for(int j = 0; j < Cars.Length; j++)
			{
				// Comparison is exact and case-sensitive, so this name must match the scene object
				// character for character, parentheses included.
				if(Cars[j].gameObject.name != "Car5B"
				   &&  Cars[j].gameObject.name != "Car5A" 
				   &&  Cars[j].gameObject.name !="Car3B" 
				   &&  Cars[j].gameObject.name !="Car4A"  
				   &&  Cars[j].gameObject.name !="Car6A"  
				   &&  Cars[j].gameObject.name !="Car3B"  
				   &&  Cars[j].gameObject.name !="Car6B"  
				   &&  Cars[j].gameObject.name !="Car3A" 
				   &&  Cars[j].gameObject.name !="ArmyVechicle(Stay)s" )
				{
					foreach (Transform child in Cars[j].transform) {
						
						if(child.gameObject.name != "EmptyGameObjectForCarArray")
						{
							
						}
						
						
						if(child.gameObject.name == "KGFMapIcon_air_friend")
						{
							child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
							break;
							
						} 
					}
				}
				else{
					HowManyCars++;
				}
			}
		}
		
		// Copies the finished counts. If no level branch ran, both totals are 0 here.
		TotalEnemies = HowManyEnemies;
		TotalCars = HowManyCars;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

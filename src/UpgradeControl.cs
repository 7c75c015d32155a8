/*
 * Ship levels are read from the SaveLoadData component on the object named "SaveLoad", and their
 * numbers are shown in three Text fields. Buttons then select or upgrade a ship. Selecting maps a
 * ship's level to a variant name, writes it to current_spaceship and saves. Upgrading raises the
 * cached level up to 5, copies it back to SaveLoadData, selects the matching variant and saves.
 * Levels are cached once in Start, so changes made to SaveLoadData elsewhere later are not seen
 * here.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeControl : MonoBehaviour 
{
	GameObject saveload;
	/// <summary>
	/// These local copies are loaded once in Start. Only the Up methods change them.
	/// </summary>
	int LevelSpaceShip1, LevelSpaceShip2, LevelSpaceShip3;
	public Text status1, status2, status3;
	// Use this for initialization
	void Start () 
	{
		// The SaveLoad object must exist and be active when this starts, and Start must run before
		// any button method uses saveload.
		saveload=GameObject.Find ("SaveLoad");
		LevelSpaceShip1 = saveload.GetComponent<SaveLoadData> ().LevelSpaceShip1;
		LevelSpaceShip2 = saveload.GetComponent<SaveLoadData> ().LevelSpaceShip2;
		LevelSpaceShip3 = saveload.GetComponent<SaveLoadData> ().LevelSpaceShip3;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The labels are rewritten every frame, so they always show the cached levels.
		status1.text = LevelSpaceShip1.ToString ();
		status2.text = LevelSpaceShip2.ToString ();
		status3.text = LevelSpaceShip3.ToString ();
	}

	/// <summary>
	/// Levels pair up into variants: 1 and 2 give nave1_1, 3 and 4 give nave1_2, and 5 gives
	/// nave1_3. Any other value, including 0, falls back to nave1_1. The choice is saved at once.
	/// </summary>
	public void Nave1()
	{
		switch (LevelSpaceShip1) 
		{
		case (1):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_1";
			break;
		case(2):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_1";
			break;
		case(3):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_2";
			break;
		case(4):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_2";
			break;
		case(5):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_3";
			break;
		default: 
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_1";
			break;
		}
		saveload.GetComponent<SaveLoadData> ().Save ();
	}

	/// <summary>
	/// This uses the same level-to-variant mapping as Nave1, with ship 2's level and its nave2
	/// names.
	/// </summary>
	public void Nave2()
	{
		switch (LevelSpaceShip2) 
		{
		case (1):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_1";
			break;
		case(2):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_1";
			break;
		case(3):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_2";
			break;
		case(4):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_2";
			break;
		case(5):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_3";
			break;
		default: 
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_1";
			break;
		}
		saveload.GetComponent<SaveLoadData> ().Save ();
	}

	/// <summary>
	/// This uses the same level-to-variant mapping as Nave1, with ship 3's level and its nave3
	/// names.
	/// </summary>
	public void Nave3()
	{
		switch (LevelSpaceShip3) 
		{
		case (1):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_1";
			break;
		case(2):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_1";
			break;
		case(3):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_2";
			break;
		case(4):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_2";
			break;
		case(5):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_3";
			break;
		default: 
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_1";
			break;
		}
		saveload.GetComponent<SaveLoadData> ().Save ();
	}
	/// <summary>
	/// The level rises by one and is capped at 5, then the ship is selected at its new level. For
	/// example, level 2 becomes 3 and current_spaceship becomes nave1_2. At level 5 the call still
	/// reselects and saves.
	/// </summary>
	public void UpNave1()
	{
		if ((LevelSpaceShip1 < 5)) 
		{
			LevelSpaceShip1++;
		}
		// The new level is written before Save so that it becomes part of the stored data.
		saveload.GetComponent<SaveLoadData> ().LevelSpaceShip1 = LevelSpaceShip1;
		switch (LevelSpaceShip1) 
		{
		case (1):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_1";
			break;
		case(2):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_1";
			break;
		case(3):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_2";
			break;
		case(4):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_2";
			break;
		case(5):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_3";
			break;
		default: 
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave1_1";
			break;
		}
		saveload.GetComponent<SaveLoadData> ().Save ();
	}


	/// <summary>
	/// This follows the same upgrade flow as UpNave1, for ship 2 and its nave2 variants.
	/// </summary>
	public void UpNave2()
	{
		if ((LevelSpaceShip2 < 5)) 
		{
			LevelSpaceShip2++;
		}
		saveload.GetComponent<SaveLoadData> ().LevelSpaceShip2 = LevelSpaceShip2;
		switch (LevelSpaceShip2) 
		{
		case (1):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_1";
			break;
		case(2):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_1";
			break;
		case(3):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_2";
			break;
		case(4):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_2";
			break;
		case(5):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_3";
			break;
		default: 
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave2_1";
			break;
		}
		saveload.GetComponent<SaveLoadData> ().Save ();
	}

	/// <summary>
	/// This follows the same upgrade flow as UpNave1, for ship 3 and its nave3 variants.
	/// </summary>
	public void UpNave3()
	{
		if ((LevelSpaceShip3 < 5)) 
		{
			LevelSpaceShip3++;
		}
		saveload.GetComponent<SaveLoadData> ().LevelSpaceShip3 = LevelSpaceShip3;
		switch (LevelSpaceShip3) 
		{
		case (1):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_1";
			break;
		case(2):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_1";
			break;
		case(3):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_2";
			break;
		case(4):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_2";
			break;
		case(5):
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_3";
			break;
		default: 
			saveload.GetComponent<SaveLoadData> ().current_spaceship = "nave3_1";
			break;
		}
		saveload.GetComponent<SaveLoadData> ().Save ();
	}
}

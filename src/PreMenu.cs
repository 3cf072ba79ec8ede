/*
 * Seeds saved settings at startup. Music and sound are switched on and IsSelectedLevel is cleared
 * on every run. Train choice, the tutorial flag, unlocked levels, train unlocks and score are
 * written only when missing, so existing progress survives.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreMenu : MonoBehaviour {

	void Start () 
	{
		PlayerPrefs.SetInt ("MusicBool", 1);
		PlayerPrefs.SetInt ("SoundBool", 1);
		if(!PlayerPrefs.HasKey("SelTrain"))
		{
			PlayerPrefs.SetInt("SelTrain", 1);
		}
		if (!PlayerPrefs.HasKey ("IsTutorialCompled")) {
			PlayerPrefs.SetInt ("IsTutorialCompled",0);
		}
		PlayerPrefs.SetInt ("IsSelectedLevel",0);

		// Starts at 1 so that level-select code indexing by this count minus one gets a valid
		// index.
		if (!PlayerPrefs.HasKey ("UnlockedLevels")) {
			PlayerPrefs.SetInt ("UnlockedLevels",1);
		}
		// Train 1 starts unlocked; trains 2 to 6 start locked.
		if (!PlayerPrefs.HasKey ("Train1Unlocked")) {

			PlayerPrefs.SetInt ("Train1Unlocked",1);
		}


		if(!PlayerPrefs.HasKey("Train2Unlocked"))
		{
			PlayerPrefs.SetInt("Train2Unlocked", 0);
		}
		if(!PlayerPrefs.HasKey("Train3Unlocked"))
		{
			PlayerPrefs.SetInt("Train3Unlocked", 0);
		}
		if(!PlayerPrefs.HasKey("Train4Unlocked"))
		{
			PlayerPrefs.SetInt("Train4Unlocked", 0);
		}
		if(!PlayerPrefs.HasKey("Train5Unlocked"))
		{
			PlayerPrefs.SetInt("Train5Unlocked", 0);
		}
		if(!PlayerPrefs.HasKey("Train6Unlocked"))
		{
			PlayerPrefs.SetInt("Train6Unlocked", 0);
		}

		if (!PlayerPrefs.HasKey ("TotalScore")) {
			PlayerPrefs.SetInt ("TotalScore", 0);
		}
	}

	void Update () 
	{

	}
}

/*
 * Settings panel that toggles the music and sound preferences, stored as 0 or 1 under "MusicBool"
 * and "SoundBool". Update redraws the on/off icons from those keys every frame, so the icons
 * follow the stored value. ButtonActions flips a key and starts or clears the menu music. The bool
 * fields of the same names act as 0.5 s click locks, so one press flips a setting once. Back and
 * Home both swap TotalObjects[0] for TotalObjects[1] after 0.5 s.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour 
{
	/// <summary>
	/// Click locks, not the settings themselves; the settings live in PlayerPrefs.
	/// </summary>
	public bool SoundBool;
	public bool MusicBool;
	public GameObject MusicOn;
	public GameObject MusicOff;
	public GameObject SoundOn;
	public GameObject SoundOff;
	
	public AudioClip BgSound;
	public GameObject BgImage;
	
	public GameObject HomeBtn;
	public GameObject BackBtn;
	
	public GameObject[] TotalObjects;
	public GameObject MoreFreeGames;
	void Start () 
	{
		// Both locks start open.
		SoundBool=true;
		MusicBool=true;

		iTween.ScaleFrom(HomeBtn.gameObject,iTween.Hash("x",0,"y",0,"delay",0.2f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));

		iTween.PunchScale(MoreFreeGames,iTween.Hash("x",0.4f,"y",0.4f,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.PunchRotation(MoreFreeGames,iTween.Hash("z",6,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));

	}

	void Update ()
	{
		Debug.Log(PlayerPrefs.GetInt("MusicBool"));
		// An unset key reads 0 and shows the off icon; values other than 0 or 1 leave the icons
		// unchanged.
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			SoundOff.gameObject.SetActive(false);
			SoundOn.gameObject.SetActive(true);
		}	
		if(PlayerPrefs.GetInt("SoundBool")==0)
		{
			SoundOff.gameObject.SetActive(true);
			SoundOn.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			MusicOff.gameObject.SetActive(false);
			MusicOn.gameObject.SetActive(true);
		}	
		if(PlayerPrefs.GetInt("MusicBool")==0)
		{
			MusicOff.gameObject.SetActive(true);
			MusicOn.gameObject.SetActive(false);
		}
	}

	public void ButtonActions(string ClickedBtn)
	{
		if(ClickedBtn == "MusicBtn")
		{
			Debug.Log("Music");
			// The second check reads the value just written here, so clearing MusicBool is what
			// stops it from firing too. Example: key 0 takes this branch, becomes 1, and the next
			// branch is skipped because MusicBool is now false.
			if(PlayerPrefs.GetInt("MusicBool")==0 && MusicBool)
			{       
				Debug.Log("On");
				PlayerPrefs.SetInt("MusicBool",1);
				SoundController.Static.PlayMenuSoundFun();
				MusicBool=false;
				Invoke("MakeMusicTrue",0.5f);
				MusicOff.gameObject.SetActive(true);
				MusicOn.gameObject.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("MusicBool")==1 && MusicBool)
			{
				Debug.Log("Off");
				PlayerPrefs.SetInt("MusicBool",0);
				// Only clears the clip on the shared AudioSource.
				SoundController.Static.Stopsound();
				MusicBool=false;
				Invoke("MakeMusicTrue",0.5f);
				MusicOff.gameObject.SetActive(false);
				MusicOn.gameObject.SetActive(true);
			}
			SoundController.Static.ButtonSound1Fun();
		}
		
		
		
		if(ClickedBtn == "SoundBtn")
		{
			Debug.Log("Sound");
			// Same lock pattern as music. The click sound below reads the new value, so turning
			// sound on plays it and turning sound off suppresses it.
			if(PlayerPrefs.GetInt("SoundBool")==0 && SoundBool)
			{       
				Debug.Log("Off");
				PlayerPrefs.SetInt("SoundBool",1);
				SoundBool=false;
				Invoke("MakeSoundTrue",0.5f);
				SoundOff.gameObject.SetActive(true);
				SoundOn.gameObject.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("SoundBool")==1 && SoundBool)
			{
				Debug.Log("On");
				PlayerPrefs.SetInt("SoundBool",0);
				SoundBool=false;
				Invoke("MakeSoundTrue",0.5f);
				SoundOff.gameObject.SetActive(false);
				SoundOn.gameObject.SetActive(true);			
			}
			SoundController.Static.ButtonSound1Fun();
		}
		
		
		if(ClickedBtn == "BackBtn")
		{
			SoundController.Static.ButtonSound1Fun();
			Invoke("BackBtnAction",0.5f);
		}
		// Home runs the same delayed panel swap as back.
		if(ClickedBtn == "Home")
		{
			
			SoundController.Static.ButtonSound1Fun();
			Invoke("BackBtnAction",0.5f);
		}
		
		if(ClickedBtn == "NewGame")
		{
			Application.OpenURL("market://details?id=com.daldalor.bottleshootergame");
		}
		if(ClickedBtn == "FeatureGame")
		{
			Application.OpenURL("market://details?id=com.daldalor.trainsimulatorfree");
		}
		if(ClickedBtn == "NoAds")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[0]);
		}
		
		if(ClickedBtn == "UnLockAllLevels")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
		}

	}
	
	/// <summary>
	/// Hides this panel (element 0) and shows element 1.
	/// </summary>
	void BackBtnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[1].gameObject.SetActive(true);
	}

	void HomeBtnAction()
	{
	}
	
	void MakeMusicTrue()
	{
		MusicBool=true;
	}
	
	void MakeSoundTrue()
	{
		SoundBool=true;
	}
}

/*
 * Drives the mode-selection menu. Start plays the carousel music, shows the locks for modes 2 and
 * 3 from the "UnlockedLevels" count, scales the three mode buttons in with staggered delays and,
 * after 1.5 s, enables their Animators. ButtonActions plays a click and, 0.5 s later, swaps
 * TotalObjects[0] for the chosen mode's panel. Back shows elements 4 and 5 instead. Clicks on a
 * locked mode do nothing.
 */
using UnityEngine;

public class SelectModeScript : MonoBehaviour 
{
	public GameObject[] TotalObjects;
	public GameObject Mode1;
	public GameObject Mode2;
	public GameObject Mode3;
	public GameObject BAckBtn;
	public GameObject Lock2;
	public GameObject Lock3;
	
	public GameObject UnLockAllLevelsBtn;
	public GameObject RateItBTn;
	public GameObject MoreFreeGames;

	void Start () 
	{
		SoundController.Static.CarselSoundFun();
		// Each lock gets one paired <= and > check, so it ends in exactly one state. Example: 7
		// hides Lock2 and shows Lock3, 13 hides both, and an unset key (0) shows both.
		if(PlayerPrefs.GetInt("UnlockedLevels")<=6)
		{
			Lock2.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("UnlockedLevels")<=12)
		{
			Lock3.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("UnlockedLevels")>6)
		{
			Lock2.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("UnlockedLevels")>12)
		{
			Lock3.gameObject.SetActive(false);
		}
		// Each button scales up from zero over 0.8 s with delays of 0, 0.2 and 0.4 s. The last one
		// finishes at 1.2 s, before the Animators are enabled at 1.5 s.
		iTween.ScaleFrom(Mode1.gameObject,iTween.Hash("x",0,"y",0,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Mode2.gameObject,iTween.Hash("x",0,"y",0,"delay",0.2f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Mode3.gameObject,iTween.Hash("x",0,"y",0,"delay",0.4f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		
		Invoke("MakeAllAnimatorsTrue",1.5f);

		// Looping ping-pong punch of scale and rotation that keeps the rate and more-games buttons
		// wobbling.
		iTween.PunchScale(RateItBTn,iTween.Hash("x",0.4f,"y",0.4f,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.PunchRotation(RateItBTn,iTween.Hash("z",6,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));
		
		iTween.PunchScale(MoreFreeGames,iTween.Hash("x",0.4f,"y",0.4f,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.PunchRotation(MoreFreeGames,iTween.Hash("z",6,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));
	}
	
	void MakeAllAnimatorsTrue()
	{
		Mode1.gameObject.GetComponent<Animator>().enabled=true;
		Mode2.gameObject.GetComponent<Animator>().enabled=true;
		Mode3.gameObject.GetComponent<Animator>().enabled=true;
		BAckBtn.gameObject.GetComponent<Animator>().enabled=true;
	}

	void Update () 
	{

	}

	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="UnLockAllLevels")
		{
			Debug.Log("UnLockAllLevels");
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
		}
		if(ClickedButton=="Mode1")
		{
			SoundController.Static.ButtonSound1Fun();
			// The panel switch runs 0.5 s after the click sound starts.
			Invoke("Mode1BtnAction",0.5f);
		}
		// Uses the same threshold as Lock2, so the button responds only when its lock is hidden;
		// mode 3 mirrors this with 12.
		if(ClickedButton=="Mode2" && PlayerPrefs.GetInt("UnlockedLevels")>6)
		{
		
			SoundController.Static.ButtonSound1Fun();
			Invoke("Mode2BtnAction",0.5f);
		}
		if(ClickedButton=="Mode3" && PlayerPrefs.GetInt("UnlockedLevels")>12)
		{
		
			SoundController.Static.ButtonSound1Fun();
			Invoke("Mode3BtnAction",0.5f);
		}
		if(ClickedButton=="BackBtn")
		{
			
			SoundController.Static.ButtonSound1Fun();
			Invoke("backBtnAction",0.5f);
		}
		
		if(ClickedButton=="RateMe")
		{
			Application.OpenURL("market://details?id=com.daldalor.eurotrainsimulatorfree");
		}
		if(ClickedButton=="MoreGames")
		{
			NewUI.Instance.MoreGames();
		}
        if (ClickedButton == "Game1")
        {
            Application.OpenURL("market://details?id=com.daldalor.bottleshootergame");
        }

	}
	
	/// <summary>
	/// TotalObjects layout: 0 is this menu, 1 to 3 are the mode panels, and 4 and 5 are shown
	/// together on back.
	/// </summary>
	void Mode1BtnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[1].gameObject.SetActive(true);
	}
	
	void Mode2BtnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[2].gameObject.SetActive(true);
	}
	
	void Mode3BtnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[3].gameObject.SetActive(true);
	}
	void backBtnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[4].gameObject.SetActive(true);
		TotalObjects[5].gameObject.SetActive(true);
	
	}
}

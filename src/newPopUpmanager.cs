using UnityEngine;

public class newPopUpmanager : MonoBehaviour
{
	
	public GameObject CamHelpObj;
	public GameObject Timehelpobj;
	public GameObject SpeedhelpObj;
	public GameObject HornHelpObj;
	public GameObject AccelhelpObj;
	public GameObject LeftTurnObj;
	public GameObject RightTurnObj;
	public GameObject StophelpObj;
	public GameObject CongratsObj;
	public GameObject CongratsBtn;
	
	public GameObject CanvasObj;
	public GameObject CanVasObj1;

	void Start ()
	{
		CamHelpObj.gameObject.SetActive(true);
	}
	public void ButtonActions(string ClickedButton)
	{
		if (ClickedButton == "CamOk") {
			CamHelpObj.gameObject.SetActive(false);
			Timehelpobj.gameObject.SetActive(true);
		}
		if (ClickedButton == "TimeOk") {
			Timehelpobj.gameObject.SetActive(false);
			SpeedhelpObj.gameObject.SetActive(true);
		}
		if (ClickedButton == "SpeedOk") {
			SpeedhelpObj.gameObject.SetActive(false);
			HornHelpObj.gameObject.SetActive(true);
		}
		if (ClickedButton == "HornOk") {
			HornHelpObj.gameObject.SetActive(false);
			AccelhelpObj.gameObject.SetActive(true);
		}
		if (ClickedButton == "AccelOk") {
			AccelhelpObj.gameObject.SetActive(false);
			LeftTurnObj.gameObject.SetActive(true);
		}
		if (ClickedButton == "LeftOk") {
			LeftTurnObj.gameObject.SetActive(false);
			RightTurnObj.gameObject.SetActive(true);
		}
		if (ClickedButton == "RightOk") {
			RightTurnObj.gameObject.SetActive(false);
			StophelpObj.gameObject.SetActive(true);
		}
		if (ClickedButton == "StopOk") {
			TrainController.instance.HaltBreak();
			StophelpObj.gameObject.SetActive(false);
			CanvasObj.gameObject.SetActive(false);
			CanVasObj1.gameObject.SetActive(false);
			Invoke("CallCongratulationsActive",0.5f);

			#if UNITY_ANDROID

			if (GirlGameConfigs.mee) {
				GirlGameConfigs.mee.showRotationAds (PlayerPrefs.GetInt("UnlockedLevels"), AdsPageType.lc, false);
			}
			Invoke ("ShowAd", 1.4f);
			#endif
		}

		if (ClickedButton == "Congratulations") {
			Debug.Log ("Callmenu");
			PlayerPrefs.SetInt ("IsTutorialCompled",1);
			PlayerPrefs.SetInt ("IsSelectedLevel", 0);
			Application.LoadLevel("Menu");
		}
			
	}

	void ShowAd ()
	{
	}
	void CallCongratulationsActive()
	{
		CongratsObj.gameObject.SetActive(true);
		iTween.ScaleFrom(CongratsBtn.gameObject, iTween.Hash("x", 0, "y", 0, "delay", 0.2f, "time", 0.8f, "easeType", iTween.EaseType.easeOutCubic));
	}
}

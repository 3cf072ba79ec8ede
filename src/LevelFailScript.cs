using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The LevelFail scene's script: shows why the level failed and adds the XP to the coins. Its video
/// adds the coins once more.
/// </summary>
public class LevelFailScript : MonoBehaviour {

	public static LevelFailScript Inst;
	public Text ReasonText;
	public GameObject WatchVideoBtn;

	void Start () {
		Inst = this;
		FailType reason = TrainController.instance.failTyepe;
		if(reason == FailType.Crashed)
		{
			ReasonText.text = "Train Crashed";
		}else if(reason == FailType.TimeOut)
		{
			ReasonText.text = "Time Out";
		}else
		{
			ReasonText.text = "Wrong Station";
		}
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+TrainController.instance.TotalXP);
		SoundController.Static.LevelfailSoundFun();
	}

	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="WatchVideo" && GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.x2coinsLevelFail);
		}
		// Loading.LevelToLoad still names the failed level.
		if(ClickedButton=="Retry")
		{
			Application.LoadLevel("Loading");
		}
		if(ClickedButton=="Menu")
		{
			Application.LoadLevel("Menu");
		}
	}

	public void VideoCompleteAction()
	{
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+TrainController.instance.TotalXP);
		WatchVideoBtn.SetActive(false);
	}
}

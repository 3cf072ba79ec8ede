using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The LevelComplete scene's script: shows the finished level's stars and XP, adds the XP to the coins
/// and unlocks the next level. Its video adds the coins once more.
/// </summary>
public class LevelCompleteScript : MonoBehaviour {

	public static LevelCompleteScript Inst;
	public Text XPText;
	public GameObject[] Stars;
	public GameObject WatchVideoBtn;

	void Start () {
		Inst = this;
		TrainController level = TrainController.instance;
		XPText.text = level.TotalXP.ToString();
		for(int i=0;i<Stars.Length;i++)
		{
			Stars[i].SetActive(i < level.LevelStars);
		}
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+level.TotalXP);
		// Only the newest level unlocks the next one, up to the last level, 18.
		if(level.CurLevel == PlayerPrefs.GetInt("UnlockedLevels") && level.CurLevel < 18)
		{
			PlayerPrefs.SetInt("UnlockedLevels",level.CurLevel+1);
		}
		SoundController.Static.LevelCompleteSoundFun();
	}

	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="WatchVideo" && GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.x2coins);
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

using UnityEngine;

/// <summary>
/// In a level: its video adds AddedSeconds to the level timer.
/// </summary>
public class AddTime : MonoBehaviour {

	public static AddTime Inst;
	public int AddedSeconds = 30;

	void Awake () {
		Inst = this;
	}

	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="WatchVideo" && GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.fullhealthresume1);
		}
	}

	public void VideoBtnCompleteAction()
	{
		TrainController.instance.time += AddedSeconds;
	}
}

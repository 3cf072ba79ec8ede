// Stand-in for the ads manager (GirlGameConfigs, GTARewardType, AdsPageType). Not the ad service: it
// shows no ad. A rewarded video counts as watched at once and is reported, as the ads service does,
// to the "Notifier" object's VideoWatchedCallBacks(true). Toasts are logged.
using UnityEngine;

public enum GTARewardType { videoRewardCoinsnormal, videoRewardCoinsDouble, unlockWeapon, unlockmissions, fullhealthresume, doublescore, x2coins, x2coinsLevelFail, fullhealthresume1 }

public enum AdsPageType { ingame, prelf, lc }

public class GirlGameConfigs : MonoBehaviour
{
	public static GirlGameConfigs mee;
	public static string NoAdsDone = "NoAdsDone";
	public static bool no4Popups;
	public static string discountID = "discount";
	public static GTARewardType currentRewardDetrails;
	public static AdsPageType currentPageType;

	// No ads, 25 000, 50 000, 100 000 and 150 000 coins, all levels, all trains.
	public string[] skus = { "noads", "coins25000", "coins50000", "coins100000", "coins150000", "unlockalllevels", "unlockalltrains" };
	public int videoRewardCoinsToAdd = 500;

	void Awake()
	{
		mee = this;
	}

	public static void jarToast(string text)
	{
		Debug.Log("Toast: " + text);
	}

	public void showRotationAds(int level, AdsPageType page, bool show)
	{
		currentPageType = page;
	}

	public void showAnyRewardedVideo(GTARewardType reward)
	{
		currentRewardDetrails = reward;
		GameObject.Find("Notifier").SendMessage("VideoWatchedCallBacks", true);
	}
}

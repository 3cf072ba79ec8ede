/*
 * Applies rewards after an ad video or a Google Play purchase completes, saving coins and unlocks
 * in PlayerPrefs. VideoWatchedCallBacks reads the shared GirlGameConfigs.currentRewardDetrails,
 * which has to be set before the video runs. It then either adds coins itself or passes control to
 * a screen singleton's completion action. InappSuccessCallBacks matches the purchase's product ID
 * against the configured sku list by position. onPromoCodeCallBack grants a one-time coin bonus,
 * guarded by a stored flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Prime31;

///////////////////Attached to Notifier Object

public class CallBAcksVideoInapps : MonoBehaviour {

	public void VideoWatchedCallBacks(bool watchedFully = true)
	{

		Debug.LogError("VideoWatchedCallBacks="+watchedFully);

		// A partially watched video grants nothing.
		if (!watchedFully) {
			return;
		}

		if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsnormal) {
			AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd);
		} 
		else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble) {
			// Double reward: a configured 100 adds 200 coins.
			AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd*2);
		} 
		else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockWeapon) {

		} 
		else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions) {


		} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume) {

			// Resume handling is left to the singleton's own completion action rather than done
			// here.
			RespawnAitrains.Inst.VideoCompleteAction();
	
		} 
		else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.doublescore) {

		} 
		else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.x2coins) {

			LevelCompleteScript.Inst.VideoCompleteAction();
		} 
		else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.x2coinsLevelFail) {

			LevelFailScript.Inst.VideoCompleteAction();
		} 
	    else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume1) {

			AddTime.Inst.VideoBtnCompleteAction();

		}

	}
	public void InappSuccessCallBacks(GooglePurchase purchase)//all inapps list ---------------
	{
		Debug.LogError("InappSuccessCallBacks");

		// Sku order matters: index 0 removes ads, 1 to 4 add coins, 5 unlocks levels and 6 unlocks
		// trains; a product matching none of these, nor the discount ID, changes nothing.
		if (purchase.productId == GirlGameConfigs.mee.skus [0]) 
		{//remove ads
			Debug.Log ("Removed Ads.done.");

			// The string "true" under the NoAdsDone key lasts across restarts, while no4Popups
			// updates the running session.
			PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone,"true");
			GirlGameConfigs.no4Popups = true;

		}
		else if (purchase.productId == GirlGameConfigs.mee.skus [1]) 
		{//coins: 25k
			Debug.Log ("Unlock your product here");
			// Adds to the saved TotalScore; a missing key reads as 0, so a fresh install ends with
			// 25000.
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt("TotalScore")+25000);
		} 
		else if (purchase.productId == GirlGameConfigs.mee.skus [2]) 
		{//coins: 50k
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt("TotalScore")+50000);
		}  
		else if (purchase.productId == GirlGameConfigs.mee.skus [3]) 
		{//coins: 100k
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt("TotalScore")+100000);
		} 
		else if (purchase.productId == GirlGameConfigs.mee.skus [4]) 
		{//coins: 150k
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt("TotalScore")+150000);
		} 
		else if (purchase.productId == GirlGameConfigs.mee.skus [5]) 
		{//Unlock Levels: 
			Debug.Log ("Unlock your product here");
			// Sets rather than adds, so the stored count becomes 18 regardless of earlier
			// progress.
			PlayerPrefs.SetInt ("UnlockedLevels", 18);
		} 
		else if (purchase.productId == GirlGameConfigs.mee.skus [6]) 
		{//Train Unlock:
			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("Train2Unlocked",1);
			PlayerPrefs.SetInt ("Train3Unlocked",1);
			PlayerPrefs.SetInt ("Train4Unlocked",1);
			PlayerPrefs.SetInt ("Train5Unlocked",1);
			PlayerPrefs.SetInt ("Train6Unlocked",1);
		} 
		else if (purchase.productId == GirlGameConfigs.discountID) 
		{

			Debug.Log ("Unlock Pro.done............Discount Rewards hear");

		}
	}

	public static bool isPlayer_In_Ingame() {

		Debug.LogError ("isPlayer_In_Ingame Working?");
		// True only when the active scene's name is exactly Game_Theme_1.
		if (SceneManager.GetActiveScene ().name == "Game_Theme_1") {
			return true;
		} else {
			return false;
		}



	}
	//show
	public void showRotationAds_Start()
	{
		
		Debug.Log("showRotationAds_Start="+GirlGameConfigs.currentPageType);
	}
	//hide  
	public void showRotationAds_End()
	{

		Debug.Log("showRotationAds_End = "+GirlGameConfigs.currentPageType);
	}

	public void AddCoinsCallBack(int addedcoins){//rewardvideo for coins ---------------
		GirlGameConfigs.jarToast("Coins added... "+addedcoins);
		PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt("TotalScore")+addedcoins);
	}

	public void onPromoCodeCallBack(string dataa){
		
		if (dataa == "yes") {
			// A missing or empty IsPromocodeUsed entry means no code has been redeemed yet;
			// storing Used blocks any later redemption.
			if (string.IsNullOrEmpty(PlayerPrefs.GetString ("IsPromocodeUsed", string.Empty))) {
				PlayerPrefs.SetString ("IsPromocodeUsed", "Used");
				GirlGameConfigs.jarToast("Successfully Promo Code activated..!");
				AddCoinsCallBack (5000);//unlocked
			} else {
				GirlGameConfigs.jarToast("Promo Code already used..!");
			}

		} else {
			GirlGameConfigs.jarToast("Promo Code Invalid..!");
		}

		// Checked separately from the yes branch; this value writes 550 to UnlockedL.
		if (dataa == "bribevia393") {
			PlayerPrefs.SetInt ("UnlockedL", 550);
			GirlGameConfigs.jarToast("All Level Unlocked...Go to menu and come back..");

		}



	}
}

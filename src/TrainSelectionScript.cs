/*
 * Drives a train-selection screen where a 1-based index, CurrentCount (1 to 6), picks which of
 * AlLTrains is shown. The state is kept in PlayerPrefs under "SelTrain", "Train{N}Unlocked" and
 * "TotalScore". Start unlocks train 1, restores the saved choice and sets Inst. Each frame, Update
 * refreshes the coin label, toggles Next/Prev by position and calls CheckLock, which shows either
 * a price with Buy or "Available" with Continue. UI buttons call ButtonActions with a string tag,
 * and Buy, Continue and Back run 0.5 s later through Invoke by method name.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TrainSelectionScript : MonoBehaviour {

	/// <summary>
	/// Train models in selection order. Element CurrentCount - 1 is the one shown, so indices up to
	/// 5 are used.
	/// </summary>
	public GameObject[] AlLTrains;
	
	/// <summary>
	/// The stored value is 1-based, so a saved 3 shows AlLTrains[2].
	/// </summary>
	public int CurrentCount;
	
	public GameObject NextBtn,PrevBtn;
	
	public Text TrainCostText;
	
	public GameObject BuyBtn,ContinueBtn;
	
	/// <summary>
	/// Panels by position: 0 is this selection panel, 1–3 are level panels that BackBtnAction picks
	/// by level range, and 4 is opened by "MoreCoins".
	/// </summary>
	public GameObject[] TotalObjects;
	
	public Text HelpText,TotalCoins;
	
	public static TrainSelectionScript Inst;
	
	public GameObject [] WatchVideoButtons;
	public GameObject UnlockAlltrainBtn;
	
	void Start () {

		// PlayerPrefs returns 0 for a missing key, so on first run train 1 becomes unlocked
		// without a purchase.
		if(PlayerPrefs.GetInt ("Train1Unlocked") == 0){
			
			PlayerPrefs.SetInt ("Train1Unlocked",1);
			
		}
		
		CurrentCount = PlayerPrefs.GetInt ("SelTrain");
		
		AlLTrains [CurrentCount - 1].gameObject.SetActive (true);
		
		// Inst is assigned in Start rather than Awake, so it is set only once Start has run.
		Inst = this;
		
	}
	
	void Update(){
		
		// This is polled every frame, so coins changed by any script appear here without an
		// explicit refresh.
		TotalCoins.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		
		// At position 1 only Next shows, from 2 to 5 both show, and at 6 only Prev shows.
		if(CurrentCount == 1){
			
			NextBtn.gameObject.SetActive (true);
			
			PrevBtn.gameObject.SetActive (false);
			
		} 

		if(CurrentCount > 1 && CurrentCount < 6){
			
			NextBtn.gameObject.SetActive (true);
			
			PrevBtn.gameObject.SetActive (true);
			
		} 
		
		if(CurrentCount == 6){
			
			NextBtn.gameObject.SetActive (false);
			
			PrevBtn.gameObject.SetActive (true);
			
		} 
		
		if(CurrentCount < 6 && CurrentCount > 1){
			
			NextBtn.gameObject.SetActive (true);
			
			PrevBtn.gameObject.SetActive (true);
			
		} 
		
		// Because this runs every frame, a purchase made in BuyBtnAction shows on the next frame.
		CheckLock ();
		
	}
	
	/// <summary>
	/// For the shown train, a stored 1 shows "Available" with Continue, and 0 shows the hard-coded
	/// price with Buy. Any other value leaves the labels as the last frame set them. The prices
	/// here must match what BuyBtnAction checks and deducts; for example, train 4 shows and charges
	/// 80000.
	/// </summary>
	public void CheckLock(){
		
		if(CurrentCount == 1){
			
			if(PlayerPrefs.GetInt ("Train1Unlocked") == 1){
				
				TrainCostText.text = "Available";
				
				BuyBtn.gameObject.SetActive (false);
				
				ContinueBtn.gameObject.SetActive (true);
				
			}else if(CurrentCount == 1 && PlayerPrefs.GetInt ("Train1Unlocked") == 0){
				
				// BuyBtnAction has no case for train 1, so Buy does nothing here.
				TrainCostText.text = "10,0000";
				
				BuyBtn.gameObject.SetActive (true);
				
				ContinueBtn.gameObject.SetActive (false);
				
			}
			
		}
		
		if(CurrentCount == 2){
			
			if(PlayerPrefs.GetInt ("Train2Unlocked") == 1){
				
				TrainCostText.text = "Available";
				
				BuyBtn.gameObject.SetActive (false);
				
				ContinueBtn.gameObject.SetActive (true);
				
			}else if(CurrentCount == 2 && PlayerPrefs.GetInt ("Train2Unlocked") == 0){
				
				TrainCostText.text = "25000";
				
				BuyBtn.gameObject.SetActive (true);
				
				ContinueBtn.gameObject.SetActive (false);
				
			}
			
		}
		
		if(CurrentCount == 3){
			
			if(PlayerPrefs.GetInt ("Train3Unlocked") == 1){
				
				TrainCostText.text = "Available";
				
				BuyBtn.gameObject.SetActive (false);
				
				ContinueBtn.gameObject.SetActive (true);
				
			}else if(CurrentCount == 3 && PlayerPrefs.GetInt ("Train3Unlocked") == 0){
				
				TrainCostText.text = "45000";
				
				BuyBtn.gameObject.SetActive (true);
				
				ContinueBtn.gameObject.SetActive (false);
				
			}
			
		}
		
		if(CurrentCount == 4){
			
			if(PlayerPrefs.GetInt ("Train4Unlocked") == 1){
				
				TrainCostText.text = "Available";
				
				BuyBtn.gameObject.SetActive (false);
				
				ContinueBtn.gameObject.SetActive (true);
				
			}else if(CurrentCount == 4 && PlayerPrefs.GetInt ("Train4Unlocked") == 0){
				
				TrainCostText.text = "80000";
				
				BuyBtn.gameObject.SetActive (true);
				
				ContinueBtn.gameObject.SetActive (false);
				
			}
			
		}
		
		if(CurrentCount == 5){
			
			if(PlayerPrefs.GetInt ("Train5Unlocked") == 1){
				
				TrainCostText.text = "Available";
				
				BuyBtn.gameObject.SetActive (false);
				
				ContinueBtn.gameObject.SetActive (true);
				
			}else if(CurrentCount == 5 && PlayerPrefs.GetInt ("Train5Unlocked") == 0){
				
				TrainCostText.text = "125000";
				
				BuyBtn.gameObject.SetActive (true);
				
				ContinueBtn.gameObject.SetActive (false);
				
			}
			
		}
		
		if(CurrentCount == 6){
			
			if(PlayerPrefs.GetInt ("Train6Unlocked") == 1){
				
				TrainCostText.text = "Available";
				
				BuyBtn.gameObject.SetActive (false);
				
				ContinueBtn.gameObject.SetActive (true);
				
			}else if(CurrentCount == 6 && PlayerPrefs.GetInt ("Train6Unlocked") == 0){
				
				TrainCostText.text = "150000";
				
				BuyBtn.gameObject.SetActive (true);
				
				ContinueBtn.gameObject.SetActive (false);
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Tags are compared exactly and case-sensitively. Because the tags differ, one call runs at
	/// most one block.
	/// </summary>
	public void ButtonActions(string ClickedButton){
		
		if(ClickedButton == "MoreCoins"){
			
			TotalObjects [0].gameObject.SetActive (false);
			
			TotalObjects [4].gameObject.SetActive (true);
			
		}
		
		// The <= 5 guard caps CurrentCount at 6. Hiding all trains and then showing one keeps a
		// single train visible; for example, Next at 5 moves to 6 and shows AlLTrains[5].
		if(ClickedButton == "Next" && CurrentCount <= 5){
			
			SoundController.Static.ButtonSound1Fun();
			
			CurrentCount += 1;
			
			for (int i = 0; i < AlLTrains.Length; i++) {
				
				AlLTrains[i].gameObject.SetActive (false);
				
			}
			
			AlLTrains [CurrentCount - 1].gameObject.SetActive (true);
			
		}
		
		if(ClickedButton == "Prev" && CurrentCount >= 1){
			
			SoundController.Static.ButtonSound1Fun();
			
			// After the decrement the shown index is CurrentCount - 1, so Prev at 3 shows
			// AlLTrains[1].
			CurrentCount -= 1;
			
			for (int i = 0; i < AlLTrains.Length; i++) {
				
				AlLTrains[i].gameObject.SetActive (false);
				
			}
			
			AlLTrains [CurrentCount - 1].gameObject.SetActive (true);
			
		}
		
		if(ClickedButton == "BuyBtn"){
			
			SoundController.Static.ButtonSound1Fun();
			
			// The sound plays at once and the action runs 0.5 s later. Invoke finds the method by
			// name, so renaming BuyBtnAction stops it from running.
			Invoke ("BuyBtnAction",0.5f);
			
		}
		
		if(ClickedButton == "ContinueBtn"){
			
			SoundController.Static.ButtonSound1Fun();
			
			Invoke ("ContinueBtnAction",0.5f);
			
		}
		
		if(ClickedButton == "BackBtn"){
			
			SoundController.Static.ButtonSound1Fun();
			
			Invoke ("BackBtnAction",0.5f);
			
		}
		
		if(ClickedButton == "UnLockAllTrains"){
			
			Debug.Log("UnlockAllTrains");
			
			// Starts an in-app purchase of skus[6]. No unlock flags are set in this class as a
			// result.
			GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus [6]);
			
		}
		
		if (ClickedButton == "AddCoins") {
			
			// Unity's object truthiness skips the call when the instance is missing or destroyed.
			if(GirlGameConfigs.mee)
				
			{
				
				GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoinsnormal);
				
			}
			
		}
		
	}
	
	/// <summary>
	/// A train is unlocked only if it is still locked and TotalScore covers its price, which is
	/// then subtracted. For example, train 3 with 50000 coins becomes unlocked and leaves 5000.
	/// With too few coins nothing changes and no message appears.
	/// </summary>
	void BuyBtnAction(){
		
		if(CurrentCount == 2 && PlayerPrefs.GetInt ("Train2Unlocked") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 25000){
			
			PlayerPrefs.SetInt ("Train2Unlocked",1);
			
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") - 25000);
			
		}
		
		if(CurrentCount == 3 && PlayerPrefs.GetInt ("Train3Unlocked") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 45000){
			
			PlayerPrefs.SetInt ("Train3Unlocked",1);
			
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") - 45000);
			
		}
		
		if(CurrentCount == 4 && PlayerPrefs.GetInt ("Train4Unlocked") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 80000){
			
			PlayerPrefs.SetInt ("Train4Unlocked",1);
			
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") - 80000);
			
		}
		
		if(CurrentCount == 5 && PlayerPrefs.GetInt ("Train5Unlocked") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 125000){
			
			PlayerPrefs.SetInt ("Train5Unlocked",1);
			
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") - 125000);
			
		}
		if(CurrentCount == 6 && PlayerPrefs.GetInt ("Train6Unlocked") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 150000){
			
			PlayerPrefs.SetInt ("Train6Unlocked",1);
			
			PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") - 150000);
			
		}
		
	}
	
	
	void MakehelpTextFalse(){
		
		HelpText.gameObject.SetActive (false);
		
	}
	
	void ContinueBtnAction(){
		
		// Any train from 1 to 6, with a level from 1 to 18, saves the choice and loads "Loading".
		// Any other case leaves the screen as it is.
		if(CurrentCount <= 6 && PlayerPrefs.GetInt("ClickedLevel") >= 1 && PlayerPrefs.GetInt("ClickedLevel") <= 18)
		{
			
			// This saved value is what Start restores the next time this screen opens.
			PlayerPrefs.SetInt("SelTrain",CurrentCount);
			
			SceneManager.LoadScene("Loading");
			
		}
		
		
	}
	
	/// <summary>
	/// Returns to the level panel for the chosen level: 1–6 shows TotalObjects[1], 7–12 shows [2]
	/// and 13–18 shows [3], so level 9 shows [2]. For any other level the selection panel stays.
	/// </summary>
	void BackBtnAction(){
		
		if(PlayerPrefs.GetInt ("ClickedLevel") >= 1 && PlayerPrefs.GetInt ("ClickedLevel") <= 6){
			
			TotalObjects [0].gameObject.SetActive (false);
			
			TotalObjects [1].gameObject.SetActive (true);
			
		}
		
		if(PlayerPrefs.GetInt ("ClickedLevel") > 6 && PlayerPrefs.GetInt ("ClickedLevel") <= 12){
			
			TotalObjects [0].gameObject.SetActive (false);
			
			TotalObjects [2].gameObject.SetActive (true);
			
		}
		
		if(PlayerPrefs.GetInt ("ClickedLevel") > 12 && PlayerPrefs.GetInt ("ClickedLevel") <= 18){
			
			TotalObjects [0].gameObject.SetActive (false);
			
			TotalObjects [3].gameObject.SetActive (true);
			
		}
		
	}

}

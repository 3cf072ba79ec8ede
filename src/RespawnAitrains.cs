/*
 * Runs the crash-and-continue flow of a train level. Update watches the "IsTrainCrashed"
 * preference. On a crash it hides the main canvas, shows the respawn panel, requests an ad and
 * clears the flag. VideoCompleteAction releases the player's train and, based on
 * "WhichTrainHitted", schedules one of three StopTrainMove variants after 20, 15 or 10 seconds.
 * Each variant brakes the train, clears the reverse and hit flags, hides ResettingObj, restores
 * the canvas and re-enables the object tied to that hit. Shared state passes through PlayerPrefs
 * keys.
 */
using UnityEngine;

public class RespawnAitrains : MonoBehaviour 
{
	public GameObject[] TotalAiTrains;
	public GameObject[] TotalHoldTrains;

	/// <summary>
	/// Indexed by the stored "HittedAiTrainNo" minus one, so that number counts from 1.
	/// </summary>
	public Vector3[] AiTrainsPos;
	public Vector3[] AiTrainsRot;
	private TrainController Controller;
	public bool TempBool;
	public bool TempBool1;
	public GameObject TempObj;
	public GameObject TempObj1;
	public GameObject TempObj2;
	public GameObject TempObj3;
	public GameObject FinalStopObj;
	/// <summary>
	/// Static reference assigned in Start; it holds whichever instance started last.
	/// </summary>
	public static RespawnAitrains Inst;
	
	public GameObject RespawnObjUi;
	public GameObject TotalCanvasUi;

	public GameObject ResettingObj;
	/// <summary>
	/// Gate for crash handling: cleared when a crash is handled and set back 0.5 s later by
	/// MakeTempTrue.
	/// </summary>
	public bool TempBoolForAd;

	void Start()
	{
		Inst=this;
		TempBoolForAd=true;
	}

	void InstantiateAiTrain()
	{
		TempObj3.gameObject.SetActive(true);
		TempObj3.gameObject.GetComponent<DummyAITrainMove>().CanMove=false;

		// Example: "HittedAiTrainNo" = 2 places TempObj3 at AiTrainsPos[1]; a stored 0 (unset key)
		// gives index -1 and throws.
		TempObj3.gameObject.transform.position=new Vector3(AiTrainsPos[PlayerPrefs.GetInt("HittedAiTrainNo")-1].x,
		                                                   AiTrainsPos[PlayerPrefs.GetInt("HittedAiTrainNo")-1].y,
		                                                   AiTrainsPos[PlayerPrefs.GetInt("HittedAiTrainNo")-1].z);
	}

	void InstantiateHoldAiTrain()
	{
		TempObj1.gameObject.SetActive(true);
		TempObj.gameObject.GetComponent<BoxCollider>().enabled=true;
	}

	void MakeCollisionTrue()
	{
		CheckCollisions.Inst.MakeHittedObjectTrue();
	}

	void Update()
	{
		// Both conditions must hold, and the flag is reset to 0 below, so each crash opens the
		// respawn panel once.
		if(PlayerPrefs.GetInt("IsTrainCrashed")==1 && TempBoolForAd)
		{
			Debug.Log("CRASHEDDDDDDDDDDDDDDDDDDDDDDDDDDDD");

			if (GirlGameConfigs.mee) {
				GirlGameConfigs.mee.showRotationAds (PlayerPrefs.GetInt ("UnlockedLevels"), AdsPageType.prelf, false);
			}
			TotalCanvasUi.gameObject.SetActive(false);
			RespawnObjUi.gameObject.SetActive(true);
			PlayerPrefs.SetInt("IsTrainCrashed",0);
			TempBoolForAd=false;
			// Reopens the gate after 0.5 s so a later crash can be handled again.
			Invoke("MakeTempTrue",0.5f);
		}

	}

	void MakeTempTrue()
	{
		TempBoolForAd=true;
	}

	public void VideoCompleteAction()
	{
		ResettingObj.gameObject.SetActive(true);
		// The three checks are independent; a value outside 1 to 3 only shows ResettingObj and
		// hides the respawn panel, and no StopTrainMove call is scheduled to hide it again.
		if(PlayerPrefs.GetInt("WhichTrainHitted")==1)
		{
			PlayerPrefs.SetInt("CanGoReverseNow",1);
			CamManager.instance.SetCam();
			TrainController.instance.UnHaltBreak();

			// The train runs unbraked for 20 s before StopTrainMove brakes it; the other cases use
			// 15 s and 10 s.
			Invoke("StopTrainMove",20f);
			TrainController.instance.TrainOnTrack.BroadcastMessage("unFreezTrain");

		}
		if(PlayerPrefs.GetInt("WhichTrainHitted")==2)
		{
			PlayerPrefs.SetInt("CanGoReverseNow",1);
			CamManager.instance.SetCam();
			TrainController.instance.UnHaltBreak();

			Invoke("StopTrainMove1",15f);
			TrainController.instance.TrainOnTrack.BroadcastMessage("unFreezTrain");
		}
		if(PlayerPrefs.GetInt("WhichTrainHitted")==3)
		{
			PlayerPrefs.SetInt("CanGoReverseNow",1);
			CamManager.instance.SetCam();
			TrainController.instance.UnHaltBreak();
			
			Invoke("StopTrainMove2",10f);
			TrainController.instance.TrainOnTrack.BroadcastMessage("unFreezTrain");
		}
		RespawnObjUi.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Dispatches on the exact button string; unmatched strings do nothing.
	/// </summary>
	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="RespawnAiTrain")
		{
			if (GirlGameConfigs.mee) {
				GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.fullhealthresume);
			}
			Debug.Log("WatchVideo");
		}
		if(ClickedButton=="Close")
		{
			Application.LoadLevel("LevelFail");
		}
		if(ClickedButton=="RespawnAiTrain1")
		{
			// "RespawnAiTrain1" loads the fail scene, the same as "Close".
			Application.LoadLevel("LevelFail");
		}

		if(ClickedButton=="NewGame")
		{
			Application.OpenURL("market://details?id=com.daldalor.bottleshootergame");
		}
		
		if(ClickedButton=="FeaturedGame")
		{
			Application.OpenURL("market://details?id=com.daldalor.trainsimulatorfree");
		}

		if(ClickedButton=="NoAds")
		{
			// skus[0] is the no-ads product; "UnLockAllLevels" uses skus[5].
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[0]);
		}
		
		if(ClickedButton=="UnLockAllLevels")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
		}
	}
	
	void BrakeTrainMove()
	{
		TrainController.instance.HaltBreak();
	}
	
	void StopTrainMove()
	{
		// Resets the crash-timing flag before the train is stopped and the canvas returns.
		PlayerPrefs.SetInt("TimeCrashChecking",0);
		ResettingObj.gameObject.SetActive(false);
		TrainController.instance.HaltBreak();
		PlayerPrefs.SetInt("CanGoReverseNow",0);
		// TempObj3 is repositioned before the hit object is reset through CheckCollisions.
		InstantiateAiTrain();
		MakeCollisionTrue();
		PlayerPrefs.SetInt("HittedTheTrain",0);
		TotalCanvasUi.gameObject.SetActive(true);
	}
	
	void StopTrainMove1()
	{
		PlayerPrefs.SetInt("TimeCrashChecking",0);
		ResettingObj.gameObject.SetActive(false);
		InstantiateHoldAiTrain();
		TrainController.instance.HaltBreak();
		
		PlayerPrefs.SetInt("CanGoReverseNow",0);
		PlayerPrefs.SetInt("HittedTheTrain",0);
		TotalCanvasUi.gameObject.SetActive(true);
	}
	void StopTrainMove2()
	{
		PlayerPrefs.SetInt("TimeCrashChecking",0);
		ResettingObj.gameObject.SetActive(false);
		
		PlayerPrefs.SetInt("ForLevelFailCheck",0);
		FinalStopObj.gameObject.GetComponent<BoxCollider>().enabled=true;
		TrainController.instance.HaltBreak();
		
		PlayerPrefs.SetInt("CanGoReverseNow",0);
		PlayerPrefs.SetInt("HittedTheTrain",0);
		TotalCanvasUi.gameObject.SetActive(true);
	}

}

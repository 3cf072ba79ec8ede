using UnityEngine;

/// <summary>
/// On the player's engine. Hitting a train that RespawnAitrains lists records the crash for its respawn
/// offer and hands it the hit train (TempObj3 or TempObj): WhichTrainHitted 1 for an AI train
/// (HittedAiTrainNo its 1-based index), 2 for a hold train, 3 for the final stop. In a level without
/// that offer, hitting an AI train fails the level.
/// </summary>
public class CheckCollisions : MonoBehaviour {

	public static CheckCollisions Inst;
	GameObject HittedObj;

	void Awake () {
		Inst = this;
	}

	void OnTriggerEnter(Collider col)
	{
		GameObject hit = col.gameObject;
		RespawnAitrains respawn = RespawnAitrains.Inst;
		if(!respawn)
		{
			if(hit.GetComponent<DummyAITrainMove>())
			{
				TrainController.instance.Crashed();
			}
			return;
		}
		int aiTrainNo = System.Array.IndexOf(respawn.TotalAiTrains, hit) + 1;
		if(aiTrainNo > 0)
		{
			PlayerPrefs.SetInt("WhichTrainHitted",1);
			PlayerPrefs.SetInt("HittedAiTrainNo",aiTrainNo);
			respawn.TempObj3 = hit;
		}
		else if(System.Array.IndexOf(respawn.TotalHoldTrains, hit) >= 0)
		{
			PlayerPrefs.SetInt("WhichTrainHitted",2);
			respawn.TempObj = hit;
		}
		else if(hit == respawn.FinalStopObj)
		{
			PlayerPrefs.SetInt("WhichTrainHitted",3);
		}
		else
		{
			return;
		}
		HittedObj = hit;
		hit.GetComponent<BoxCollider>().enabled = false;
		SoundController.Static.CrashSoundFun();
		TrainController.instance.HaltBreak();
		PlayerPrefs.SetInt("IsTrainCrashed",1);
	}

	public void MakeHittedObjectTrue()
	{
		HittedObj.GetComponent<BoxCollider>().enabled = true;
	}
}

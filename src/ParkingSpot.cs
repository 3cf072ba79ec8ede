using UnityEngine;

/// <summary>
/// A station trigger: the engine entering it arrives at the station.
/// </summary>
public class ParkingSpot : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="EngineCollider")
		{
			TrainController.instance.StationArrived(this);
		}
	}
}

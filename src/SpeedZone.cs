using UnityEngine;

/// <summary>
/// A speed limit trigger: the engine entering it sets and shows the zone's limit.
/// </summary>
public class SpeedZone : MonoBehaviour {

	public int Limit;

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="EngineCollider")
		{
			TrainController.instance.updateSpeedLimit(Limit);
		}
	}
}

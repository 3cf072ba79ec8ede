/*
 * When the object named EngineCollider enters this trigger, shows the 3D turn hint on the level
 * controller's current train.
 */
using UnityEngine;

public class TurnHelpTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="EngineCollider")
		{
			TrainController.instance.Scon.TurnHelper3D(true);
		}
	}
}

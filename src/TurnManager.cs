/*
 * Chooses which of two track branches is solid by enabling the colliders under one branch and
 * disabling those under the other. Start applies DefaultLeft. While the engine collider stays
 * inside this trigger, the branch follows TrainController's LeftTurn and RightTurn flags on every
 * physics step.
 */
using UnityEngine;

public class TurnManager : MonoBehaviour {
	public Transform LeftTrack;
	public Transform RightTrack;
	public bool DefaultLeft;
	public bool TargetisLeft;
	// Use this for initialization
	void Start () {
		if(DefaultLeft)
		{
			Collider[] rightcol = RightTrack.GetComponentsInChildren<Collider>();
			Collider[] leftcol =LeftTrack.GetComponentsInChildren<Collider>();
			foreach(Collider c in rightcol )
			{
				c.enabled = false;
			}
			foreach(Collider c in leftcol )
			{
				c.enabled = true;
			}
		}else
		{
			Collider[] leftcol = LeftTrack.GetComponentsInChildren<Collider>();
			Collider[] rightcol =RightTrack.GetComponentsInChildren<Collider>();
			foreach(Collider c in leftcol )
			{
				c.enabled = false;
			}
			foreach(Collider c in rightcol )
			{
				c.enabled = true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider other)
	{
	}
	
	public void OnTriggerStay(Collider other)
	{
		if(other.gameObject.name=="EngineCollider")
		{
			// With neither flag set, the current branch stays as it is.
			if( TrainController.instance.LeftTurn)
			{
				Collider[] rightcol = RightTrack.GetComponentsInChildren<Collider>();
				Collider[] leftcol =LeftTrack.GetComponentsInChildren<Collider>();
				foreach(Collider c in rightcol )
				{
					c.enabled = false;
				}
				foreach(Collider c in leftcol )
				{
					c.enabled = true;
				}
			}
			if(TrainController.instance.RightTurn)
			{
				Debug.Log ("TurnRight");
				Collider[] leftcol = LeftTrack.GetComponentsInChildren<Collider>();
				Collider[] rightcol =RightTrack.GetComponentsInChildren<Collider>();
				foreach(Collider c in leftcol )
				{
					c.enabled = false;
				}
				foreach(Collider c in rightcol )
				{
					c.enabled = true;
				}
			}
		}
	}
}

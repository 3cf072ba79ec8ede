/*
 * Turns a drag on a 3D lever into turn commands. A press counts only if a raycast from Cam hits a
 * collider with this object's name. After that, horizontal movement as a fraction of screen width
 * sets direction. Past ±0.01 the lever tilts 40 degrees and TrainController's turn flags are set.
 */
using UnityEngine;

public class TurnLiver : MonoBehaviour {
	
	public Camera Cam;
	public bool dragging;
	public float direction;
	float firstPos;	
	float curPos;
	TrainController Controller;
	// Use this for initialization
	void Start () {
		Controller = TrainController.instance;
	}
	
	public void ResetTurnLiver()
	{
		Debug.Log("ResetTurnLiver");
		transform.localRotation = Quaternion.Euler(0f,0f,0);
		TrainController.instance.resetTurns();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
				Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit))
				{
					
					if(hit.collider.name == transform.name)
					{
						firstPos= Input.mousePosition.x/Screen.width;
						direction =0;
						dragging = true;
						TrainController.mouseOverUI=true;
					}
				}
		}
		if(Input.GetMouseButton(0) && dragging)
		{
				curPos = Input.mousePosition.x/Screen.width;
				direction =curPos-firstPos;
				// The reference point creeps toward the finger by 0.1% of the gap per frame, so
				// direction stays close to the total drag offset during a hold.
				firstPos = Mathf.Lerp(firstPos,curPos,0.001f);
		}
		// Release clears direction but leaves the tilt and turn flags; ResetTurnLiver puts the
		// lever upright and clears both flags.
		if(Input.GetMouseButtonUp(0))
		{
			dragging =false;
			direction=0;
			TrainController.mouseOverUI=false;
		}
	
		// 0.01 is one percent of screen width, e.g. 10 px on a 1000 px wide screen. On level 2, a
		// turn also hides the 3D turn hint while it is showing.
		if(direction>0.01f)
		{
			Debug.Log ("right");
			transform.localRotation = Quaternion.Euler(0,0,-40);
			TrainController.instance.turnLeft(false);
			if(Controller.CurLevel ==2)
			{
				if(Controller.Scon.CanShowHelp)
				{
					if(Controller.Scon.TurnHelp.activeInHierarchy)
					{
					Controller.Scon.TurnHelper3D(false);
					}
				}
			}
		}
		 if(direction<-0.01f)
		{
			Debug.Log ("Left");
			 TrainController.instance.turnLeft(true); 
			 transform.localRotation = Quaternion.Euler(0,0,40);
			if(Controller.CurLevel ==2)
			{
				if(Controller.Scon.CanShowHelp)
				{
					if(Controller.Scon.TurnHelp.activeInHierarchy)
					{
						Controller.Scon.TurnHelper3D(false);
					}
				}
			}
		}
	}
}

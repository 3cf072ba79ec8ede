/*
 * Moves a train by applying torque about its local x axis to its Rigidbody in each physics step.
 * For a player train, FixedUpdate reads brake and throttle from the TrainController found on
 * GameManager and turns them into mass, drag and torque. An isCustomAI train skips the controller
 * and gets a fixed small torque. FreezTrain, LimitedFreez and unFreezTrain let other code stop,
 * slow or release the body.
 */
using UnityEngine;

public class MoveTrain : MonoBehaviour {
	
	public float TrainSpeed;
	public float RevTrainSpeed;
	public bool TempBoolForSpeed;
	public bool TempBoolForSpeed2;
	public bool TempBoolForSpeed3;

	private TrainController Controller;
	public TrainSelfControll Scont;
	public bool CanDrive;

	public bool isCustomAI;

	public bool IsGoingReverse;

	private Rigidbody rb;

	/// <summary>
	/// Torque per unit of throttle: 80, or 40 when SelTrain is below 3.
	/// </summary>
	public int power =80;

	void Start () {
		power = 80;
		IsGoingReverse = false;
		if(PlayerPrefs.GetInt("SelTrain") <3)
		{
			power = 40;
			Debug.Log("Power"+power);
		}
		
		if (!isCustomAI) {
			// Controller is only looked up for player trains, and FixedUpdate only reads it on
			// that path.
			Controller = GameObject.Find ("GameManager").GetComponent<TrainController> ();
		}
		rb = GetComponent<Rigidbody> ();
		TempBoolForSpeed = true;
		TempBoolForSpeed2 = false;
		TempBoolForSpeed3 = false;
		
		GetComponent<Rigidbody>().maxAngularVelocity = 50;
		GetComponent<Rigidbody>().angularDrag = 0.8f;
		
		// Layer 8 ignores layers 0 and 10, and layer 10 ignores layer 0, while layers 8 and 10
		// each still collide with themselves. These are global physics settings, so they affect
		// every object on those layers.
		Physics.IgnoreLayerCollision(0, 8, true); 
		Physics.IgnoreLayerCollision(8, 8, false); 
		Physics.IgnoreLayerCollision(8, 10, true); 
		Physics.IgnoreLayerCollision(0, 10, true); 
		Physics.IgnoreLayerCollision(10, 10, false);

		vSliderRam.TrainSpeedValue = 0;
	}

	public void LimitedFreez()
	{
		rb = GetComponent<Rigidbody>();
		rb.drag = 10f;
		rb.angularDrag = 10f;
	}

	public void FreezTrain()
	{
		rb = GetComponent<Rigidbody>();
		rb.velocity = new Vector3(0,0,0);
		rb.angularVelocity = new Vector3(0,0,0);
		rb.constraints = RigidbodyConstraints.FreezeRotation;
	}
	
	public void unFreezTrain()
	{
		rb = GetComponent<Rigidbody>();
		rb.constraints = RigidbodyConstraints.None;
	}

	void FixedUpdate () {
		if (!isCustomAI) {
			if (Controller.Breaking) {
				
				TrainSpeed = 0;	
				GetComponent<Rigidbody> ().AddRelativeTorque (0, 0, 0);

				// While braking, mass jumps to 10 and drag climbs by 1.1 per second until it
				// reaches 10; no drive torque is applied.
				if (GetComponent<Rigidbody> ().drag < 10f) {
					GetComponent<Rigidbody> ().mass = 10f;
					GetComponent<Rigidbody> ().drag += 1.1f * Time.deltaTime;

					TempBoolForSpeed = true;
					TempBoolForSpeed2 = false;
					TempBoolForSpeed3 = false;
				}
			}

			else {
				// Throttle scales the torque: Accel 0.5 with power 80 gives 40. Drag is 0 at full
				// throttle, otherwise 2 * (2 - 1.8 * Accel): 4 at zero throttle and 2.2 at 0.5.
				TrainSpeed = Controller.Accel * power;	
				RevTrainSpeed = power;
				if (rb.mass != 0.8f) {
					rb.mass = 0.8f;
				}
				
				if (Controller.Accel == 1) {
					rb.drag = 0f;
				} else if (rb.drag != 2 * (2 - 1.9f * Controller.Accel)) {
					rb.drag = 2 * (2 - 1.8f * Controller.Accel);
				}
			}
			if (!Controller.Breaking) {
				
				// Torque is added only while Scont.CurSpeed is below Scont.MaxSpeed and CanDrive
				// is set. CanGoReverseNow 1 swaps the throttle torque for a fixed reverse torque
				// of 90.
				if (Scont.CurSpeed < Scont.MaxSpeed && CanDrive) {
					if(PlayerPrefs.GetInt("CanGoReverseNow")==0)
					{
						GetComponent<Rigidbody> ().AddRelativeTorque (TrainSpeed, 0, 0);
					}

					if(PlayerPrefs.GetInt("CanGoReverseNow")==1)
					{
						GetComponent<Rigidbody> ().AddRelativeTorque (-90, 0, 0);
					}
				}
			}
		} 
		else {
			TrainSpeed = 10f;	
			GetComponent<Rigidbody> ().mass = 1.5f; 
			GetComponent<Rigidbody> ().drag = 1f;				
			GetComponent<Rigidbody> ().AddRelativeTorque (TrainSpeed, 0, 0);
		}
	}
}

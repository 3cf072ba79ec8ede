/*
 * Turns the engine rigidbody's velocity into a displayed speed every frame. From two seconds after
 * start, once a second, it sets the moving-train sound's pitch to match that speed. It hands
 * itself to every MoveTrain child and offers the door calls and 3D help toggles that
 * TrainController and the turn scripts use.
 */
using UnityEngine;

public class TrainSelfControll : MonoBehaviour {

	public float CurSpeed;
	public float MaxSpeed = 20;
	public Rigidbody engineRb;
	public static TrainSelfControll instance;
	public GameObject AccelHelp;
	public GameObject BreakHelp;
	public GameObject TurnHelp;
	AudioSource EngineSource;
	public bool CanShowHelp;
	// Use this for initialization
	void Awake()
	{
		instance = this;
		MoveTrain[] moveTrains = GetComponentsInChildren<MoveTrain>();
		foreach(MoveTrain m in moveTrains)
		{
			m.Scont = this;
		}
	}
	void Start () {
		Debug.Log ("MaxSpeed"+MaxSpeed);
		InvokeRepeating("TrackTheSpeed",2,1);
	}
	
	// Update is called once per frame
	void Update () {
		// Scales the velocity magnitude by 4.5 for saved train choices below 3 and by 5 otherwise,
		// e.g. 4 m/s reads 18 or 20.
		if(PlayerPrefs.GetInt("SelTrain")<3)
		{
			CurSpeed = (engineRb.velocity.magnitude*4.5f);
		}else
		{
			CurSpeed = (engineRb.velocity.magnitude*5f);
		}
		// This is an exact float comparison, so the snap happens only when the computed value is
		// exactly MaxSpeed - 3.
		if(CurSpeed == MaxSpeed -3)
		{
			CurSpeed = MaxSpeed;
		}
	}
	
	void TrackTheSpeed()
	{
		// Skipped during a station stop. Below 5 the moving sound stops. Otherwise the pitch rises
		// by band: under 30 gives 0.6, under 60 gives 0.8, under 122 gives 1.0 and higher speeds
		// give 1.1.
		if(!TrainController.instance.inAction)
		{
		if(CurSpeed <5)
		{
			if(TrainSound.instance.Sources[1].isPlaying)
			{
				TrainSound.instance.StopMovingSound();
				Debug.Log ("Stop");
			}
		}else
		{
			if(!TrainSound.instance.Sources[1].isPlaying)
			{ Debug.Log ("Stop");
				TrainSound.instance.StartMovingSound();
			}
			if(CurSpeed<30)
			{
				TrainSound.instance.Sources[1].pitch=0.6f;
				TrainSound.instance.Sources[1].volume=1f;
			}else if(CurSpeed<60)
			{
				TrainSound.instance.Sources[1].pitch=0.8f;
				TrainSound.instance.Sources[1].volume=1f;
			}else if(CurSpeed<122)
			{
				TrainSound.instance.Sources[1].pitch=1f;
				TrainSound.instance.Sources[1].volume=1f;
			}else
			{ 
				TrainSound.instance.Sources[1].pitch=1.1f;
				TrainSound.instance.Sources[1].volume=1f;
			}
		}
		}
	}
	
	public void OpenAllDoors()
	{
	}
	
	public void DropThem()
	{
		Debug.Log ("dROPPING");
	}
	
	public void CloseAllDoors()
	{
	}
	
	/// <summary>
	/// Each 3D helper toggle does nothing unless CanShowHelp is set.
	/// </summary>
	public void AccelHelper3D(bool enable)
	{
		if(CanShowHelp)
		AccelHelp.SetActive(enable);
		
	}
	public void BreakHelper3D(bool enable)
	{
		if(CanShowHelp)
		BreakHelp.SetActive(enable);
		
	}
	
	public void TurnHelper3D(bool enable)
	{
		if(CanShowHelp)
		TurnHelp.SetActive(enable);
	}
}

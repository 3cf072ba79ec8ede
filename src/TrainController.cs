/*
 * Runs one level of the train game. It reads the acceleration slider and shows the train's speed,
 * XP, speed limit and countdown on the HUD, and it drives the station sequence. A station arrival
 * freezes the train and counts it. Before the last station, the door button takes two taps, open
 * then close, and closing calls FinishAction, which unfreezes the train and waits for the player
 * to accelerate again. Other scripts reach it through the static instance and share state such as
 * LeftTurn, RightTurn, inAction and mouseOverUI. A crash, a timeout or a wrong station loads the
 * fail scene, and the last station loads the completion scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TrainController : MonoBehaviour {
	
	public float Accel;
	public bool Breaking;
	/// <summary>
	/// Set in Awake. The turn scripts and the train reach the level controller through this, and
	/// the last controller to wake is the one they see.
	/// </summary>
	public static TrainController instance;
	public Slider AccelSlider;
	public CamView CurCamView;
	public Transform[] CamPoses;
	public GameObject TrainOnTrack;
	/// <summary>
	/// Set by the turn controls while a drag is held and cleared on release.
	/// </summary>
	public static bool mouseOverUI;
	public GameObject UIControlles;
	public GameObject ButtonsPanel;
	public GameObject HUD;
	public GameObject DoorButton;
	/// <summary>
	/// True from a counted station arrival until FinishAction. While it is set, further arrivals
	/// are ignored and the train's engine-sound tracking is skipped.
	/// </summary>
	public bool inAction;
	/// <summary>
	/// False means the next door tap opens the doors, and true means it closes them. It also picks
	/// the door button sprite and which door hint is shown.
	/// </summary>
	public bool DoorCanbeClosed;
	public GameObject CamButton;
	public bool LeftTurn;
	public bool RightTurn;
	
	public Text SpeedLimitText;
	public Text XPText;
	public Text SpeedText;
	public Text TimerText;
	public Text msgText;
	
	public GameObject CanvasRef;
	
	public int curSpeedLimit;
	public int TotalXP;
	public int Speed;
	public int LevelStars;
	/// <summary>
	/// Indexed by CurLevel - 1 when the star rating is worked out.
	/// </summary>
	public int[] maxXP;
	public int CurLevel;
	public int TotalStations;
	public int StationsReached;
	
	/// <summary>
	/// Level length in seconds, copied into time at Start.
	/// </summary>
	public int TotalTime =1000;
	public TrainSelfControll Scon;
	public int SelectedTrain = 1;
	public CamManager CManager;
	public GameObject PausePanel;
	public Gamestate State;
	public FailType failTyepe;
	public GameObject SpotCam;
	public GameObject[] TurnIndicators;
	
	public Sprite[] allCamSprites; 
	public Image CamBtn;
	public bool soundingHorn;
	
	public  GameObject[] Trains;
	/// <summary>
	/// Seconds left; CountDown shows it and lowers it.
	/// </summary>
	public int time;
	public bool TrainStarted;

	public GameObject AccelHelp;
	public GameObject SwipeHelp;
	public GameObject BrakeHelp;
	public GameObject TurnHelp;
	public GameObject CameraHelp;
	public GameObject DoorHelp1;
	public GameObject DoorHelp2;
	public GameObject Combo1;
	public GameObject Combo2;
	public GameObject HornXP;
	public GameObject SignalHelpr;
	
	GameObject TrainsParent;
	public Sprite[] DoorSprites;
	
	/// <summary>
	/// Stops the first background source, starts in the FreeOrbit view and resets timeScale to 1
	/// for the new level.
	/// </summary>
	void Awake()
	{
		if (BGSoundManager.instance)
		{
			BGSoundManager.instance.Sources[0].Stop();
		}
		CurCamView = CamView.FreeOrbit;
		// Parsed from the loaded scene name here in Awake, so CurLevel is set before any Start
		// reads it.
		CurLevel = AssignCurLevel();
		Time.timeScale = 1f; 
		soundingHorn = false;
		instance = this;
		State = Gamestate.Active;
		DoorCanbeClosed=false;
		instance = this;
		Invoke("StartTest",1);
	}
	int SelTrain;
	public bool GameStarted;
	public void StartTest()
	{
		GameStarted = true;
	}
	
	/// <summary>
	/// Lights one indicator and clears both four seconds later. A second call inside that window
	/// schedules another clear, and the earlier clear still fires at its own time.
	/// </summary>
	public void indicateTurn(bool isLeft)
	{
		if(isLeft)
		{	
			TurnIndicators[0].SetActive(true);
		}else 
		{
			TurnIndicators[1].SetActive(true);
		}
		Invoke("hideIndicators",4);
	}
	
	public void hideIndicators()
	{
		TurnIndicators[0].SetActive(false);
		TurnIndicators[1].SetActive(false);
	}
	
	/// <summary>
	/// Pauses with timeScale 0 and shows the brake help only when the camera is not in DriveView;
	/// in DriveView nothing happens.
	/// </summary>
	public void ShowBrakeHelp()
	{
		if(CurCamView !=CamView.DriveView)
		{
			Time.timeScale=0;
			BrakeHelp.SetActive(true);
		}
	}
	
	public void ShowCamHelp()
	{
		CameraHelp.SetActive(true);
	}
	
	public void ShowHornHelp()
	{
	}
	
	public void ShowSwipeHelp()
	{
		if(CurCamView !=CamView.DriveView)
		{
			SwipeHelp.SetActive(true);
		}
	}
	
	public void HornXPHelp()
	{
		Time.timeScale =0;
		HornXP.SetActive(true);
	}
	
	public void SignalHelp()
	{
		Debug.Log("Signal Help");
		SignalHelpr.SetActive(true);
		Time.timeScale =0;
	}
	
	/// <summary>
	/// Pauses like the brake help. On level 2, TurnSlider.OnPointerDown closes this help and sets
	/// timeScale back to 1.
	/// </summary>
	public void ShowTurnHelp()
	{
		if(CurCamView !=CamView.DriveView)
		{
			Time.timeScale=0;
			TurnHelp.SetActive(true);
		}
	}
	
	public void HideOtherHelps()
	{
		SwipeHelp.SetActive(false);
		AccelHelp.SetActive(false);
	}
	
	/// <summary>
	/// Resets XP, stars and the speed limit to 50, and finds the train by name if none was
	/// assigned.
	/// </summary>
	void Start () 
	{

 		SoundController.Static.PlayAreaSoundFun ();
		LevelStars =0;
		TotalXP =0;
		curSpeedLimit=50;
		XPText.text = TotalXP.ToString();
		SpeedLimitText.text = curSpeedLimit.ToString();
		mouseOverUI = false; 
		if(TrainOnTrack ==null)
		{
			TrainOnTrack = GameObject.Find("SelectedTrain");
			Scon = GameObject.Find("SelectedTrain").GetComponent<TrainSelfControll>();
		}
		// Keeps the train present at start; StartFromSavePoint clones this object.
		BackUpTrain = TrainOnTrack;
		
		SpotCam.SetActive(false);

		if (GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.showRotationAds(PlayerPrefs.GetInt("UnlockedLevels"),AdsPageType.ingame,false);

		}

		// Counts down once a second on scaled time, so a pause stops the timer.
		time = TotalTime;
		InvokeRepeating("CountDown",0,1);
	}
	
	void CountDown()
	{
		// Shows minutes and seconds, e.g. time 75 gives "1:15".
		TimerText.text = string.Format ("{0:0}:{1:00}", time / 60, time % 60);
		// TimeOut loads the fail scene once the display reaches 0:00, and time is still
		// decremented after that call.
		if(time <= 0)
		{
			TimeOut();
		}
		time--;
	}
	
	int AssignCurLevel()
	{
		// Takes everything after the first five characters of the scene name as the level number.
		// For example, a remainder of "12" gives level 12, and a non-numeric remainder makes
		// int.Parse throw.
		string levelName = Application.loadedLevelName;
		return int.Parse(levelName.Substring(5));
	}
	
	public void ShowUI()
	{
		HUD.SetActive(true);
	}
	
	public void HideUI()
	{
		HUD.SetActive(false);
	}
	
	void Update () {
	
		if(TrainOnTrack ==null)
		{
			TrainOnTrack = GameObject.Find("SelectedTrain");
			Scon = GameObject.Find("SelectedTrain").GetComponent<TrainSelfControll>();
		}
		// Tests Accel from the previous frame before reading the slider, so raising the slider
		// clears Breaking one frame later.
		if(Accel >0)
		{
			Breaking = false;
		}
		Accel = AccelSlider.value;

	}
	
	
	public void updateXP(int xp)
	{
		// The upper bound equals the sum itself, so only the floor acts. A total that would go
		// below zero becomes 0, e.g. TotalXP 10 with xp -25 gives 0.
		TotalXP = Mathf.Clamp(TotalXP+xp,0,TotalXP+xp);
		XPText.text = TotalXP.ToString();
	}
	
	//Speed Limit
	
	
	
	void LateUpdate()
	{
		Speed = (int)TrainSelfControll.instance.CurSpeed;
		// Snaps the display to MaxSpeed when within 2 of it. With MaxSpeed 20, CurSpeed 18.4
		// truncates to 18, which is >= 18, so 20 is shown.
		if(Speed >= (int)TrainSelfControll.instance.MaxSpeed -2)
		{
			Speed = (int)TrainSelfControll.instance.MaxSpeed;
		}
		SpeedText.text = Speed.ToString();
		// Speed equal to the limit stays white; only a speed strictly above it turns red.
		if(Speed > curSpeedLimit)
		{
			SpeedText.color = Color.red;
		}else
		{
			SpeedText.color = Color.white;
		}

		
	}
	
	public void updateSpeedLimit(int limit)
	{
		curSpeedLimit = limit;
		SpeedLimitText.text = curSpeedLimit.ToString();
	}
	
	//Controller Logic 

	public void BreakSound()
	{
	}

	public void StopBreakSound ()
	{
		if (BGSoundManager.instance) {
			BGSoundManager.instance.Sources[1].Stop ();
		}
	}

	public void HaltBreak()
	{
		if (BGSoundManager.instance) {

			BGSoundManager.instance.PlaySound(1);
		}

		// Slider and Accel are zeroed together because Update copies the slider into Accel every
		// frame, and the old slider value would otherwise come back on the next frame.
		AccelSlider.value=0;
		Accel =0;
		Breaking = true;
	}
	
	public void UnHaltBreak()
	{
		Breaking = false;
		StopBreakSound();
	}
	
	public void HornSound()
	{
		if (BGSoundManager.instance) {
			BGSoundManager.instance.PlaySound(0);
		}
	}
	
	/// <summary>
	/// Only tracks the press-and-hold state; HornSound is what plays the sound.
	/// </summary>
	public void HornAction(bool hold)
	{
		if(hold)
		{
			soundingHorn =true;
		}else
		{
			soundingHorn=false;
		}
	}
	
	/// <summary>
	/// Forces the cab view and hides the camera button. SetCam is sent only when the view actually
	/// changes.
	/// </summary>
	public void LockCam()
	{
		CamButton.SetActive(false);
		if(CurCamView !=CamView.DriveView )
		{
			CurCamView = CamView.DriveView;
			TrainOnTrack.SendMessage("SetCam");
		}
	}
	
	public void UnlockCam()
	{
		CamButton.SetActive(true);
	}
	
	/// <summary>
	/// Steps the view value up by one until 3, then wraps to FreeOrbit, and the train's SetCam
	/// applies the result. Ignored while timeScale is 0.
	/// </summary>
	public void UpdateCamIndex()
	{		
		if(Time.timeScale >0)
		{
		if((int)CurCamView <3)
		{
			CurCamView = (CamView)((int)CurCamView+1);
		}else
		{
			CurCamView = CamView.FreeOrbit;
		}
		TrainOnTrack.SendMessage("SetCam");
		}
	}
	
	
	//------------------StationHandling
	public int NewCamViewNum;
	/// <summary>
	/// Stops the train and counts the station. If StationsReached &gt;= TotalStations, the state
	/// becomes LevelCompleted and LevelCompleted runs 0.5 s later; otherwise inAction is set and
	/// the door button appears.
	/// </summary>
	public void StationArrived(ParkingSpot Spot)
	{
		// Repeat arrivals while inAction is set are dropped, so one stop counts once.
		if(!inAction)
		{
		Accel =0;
		Breaking = true;
		TrainOnTrack.BroadcastMessage("FreezTrain");
		StationsReached ++;
		if(StationsReached>= TotalStations)
		{	State= Gamestate.LevelCompleted;
			Debug.Log ("Level Finished");
			Invoke("LevelCompleted",0.5f);
		}else
		{
			inAction = true;
			ShowDoorButton();
		}
	}

	}
	
	public void LevelCompleted()
	{
		// Stars are whole thirds of the level's max XP. With maxXP 300 and TotalXP 250, 250 / 100
		// = 2 stars, and results above 3 are clamped to 3.
		LevelStars = Mathf.Clamp(TotalXP/ (maxXP[CurLevel-1]/3),0,3);
		Debug.Log ("Stars"+LevelStars+"xp"+TotalXP);
		Application.LoadLevel("LevelComplete");
	}
	
	//--------UIHandling
	
	public void RestartLevel()
	{
		AudioListener.volume =1;
		Application.LoadLevel(Application.loadedLevel);
	}
	private void DoorHelp(bool open)
	{
		if(open)
		{
			DoorHelp1.SetActive(true);
		}else
		{
			DoorHelp1.SetActive(false);
			DoorHelp2.SetActive(true);
		}
	}
	
	public void ShowDoorButton()
	{
		// The door tutorial runs only on level 1, at the first station.
		if(CurLevel==1 && StationsReached ==1)
		{
			// Before the doors open the first hint is shown; once they are open, the close hint
			// replaces it.
			if(!DoorCanbeClosed)
			{
				DoorHelp(true);
			}else
			{
				DoorHelp(false);
			}
		}
		
		// ShowDoorButton is also called right after the doors open, and then the button stays on
		// and only its sprite changes.
		if(StationsReached <TotalStations)
		{
			DoorButton.SetActive(true);
		}
		// Sprite 0 goes with an open tap and sprite 1 with a close tap, matching what the next tap
		// does.
		if(!DoorCanbeClosed)
			DoorButton.GetComponent<Image>().sprite = DoorSprites[0];
		else
			DoorButton.GetComponent<Image>().sprite = DoorSprites[1];
	}
	
	public void HideDoorButton()
	{
		DoorButton.SetActive(false);
	}
	
	/// <summary>
	/// The first tap opens the doors, the second closes them and the train goes on.
	/// </summary>
	public void DoorButtonAction()
	{
		if(!DoorCanbeClosed)
		{
			Scon.OpenAllDoors();
			DoorCanbeClosed = true;
			ShowDoorButton();
		}else
		{
			Scon.CloseAllDoors();
			DoorCanbeClosed = false;
			HideDoorButton();
			FinishAction();
		}
	}
	
	/// <summary>
	/// Resumes driving after the doors close. It clears inAction, restores the controls, HUD and
	/// camera, unfreezes the train and sends it FinishAction. On level 1, the accelerate hint
	/// appears one second later.
	/// </summary>
	public void FinishAction()
	{
		Debug.Log ("FinishAction");
		// The coroutine only acts while TrainStarted is false. This class never sets it back, so
		// after the first start later runs end at once.
		StartCoroutine( CheckForTrainStart());
		inAction =false;
		UIControlles.SetActive(true);
		ShowUI();
		TrainOnTrack.SendMessage("SetCam");
		TrainOnTrack.BroadcastMessage("unFreezTrain");
		TrainOnTrack.SendMessage("FinishAction");
		if(CurLevel ==1)
		{
		Invoke("ShowHelp",1);
		}
		// The message is skipped when no stop has been counted yet or all stations are reached.
		if(StationsReached !=0 && StationsReached <TotalStations)
		{
			ShowMsg("More Passengers are waiting",false);
		}	
	}
	
	public void ShowHelp()
	{
			AccelHelp.SetActive(true);

	}
	
	IEnumerator CheckForTrainStart()
	{
		// Polls once per frame until Accel is positive, then starts the moving sound and hides the
		// accelerate hint.
		while(!TrainStarted)
		{
			if(Accel >0)
			{
				TrainStarted = true;
				TrainSound.instance.StartMovingSound();
				AccelHelp.SetActive(false);
			}
			yield return null;
		}
	}
	
	//--------------TurnController
	public void turnLeft(bool isLeft)
	{
		// Always leaves exactly one of LeftTurn and RightTurn set; resetTurns clears both.
		// TurnManager reads these flags while the engine is on a switch.
		if(isLeft)
		{
			LeftTurn = true;
			RightTurn =false;
		}else
		{
			LeftTurn = false;
			RightTurn = true;
		}
	}
	public void resetTurns()
	{
		LeftTurn= false;
		RightTurn = false;
	}
	//UIMessages
	public void ShowMsg(string text,bool isNegative)
	{
		// Starts at the canvas position and floats 30 units up over one second; hideMsg stops the
		// tween and hides the text at 1.1 s.
		msgText.transform.position = CanvasRef.transform.position;
		msgText.text = text;
		msgText.color = isNegative? Color.red:Color.white;
		msgText.gameObject.SetActive(true);
		Debug.Log ("ShowMsg");
		iTween.MoveTo(msgText.gameObject,iTween.Hash("y",CanvasRef.transform.position.y+30,"time",1f,"easetype",iTween.EaseType.easeInOutSine));
		Invoke("hideMsg",1.1f);
	}
	
	void hideMsg()
	{
		iTween.Stop(msgText.gameObject);
		msgText.gameObject.SetActive(false);
		Debug.Log ("HideMsg");
	}
	
	/// <summary>
	/// Pausing mutes all audio through AudioListener.volume, and resuming restores both the volume
	/// and timeScale.
	/// </summary>
	public void PauseGame(bool pause)
	{
		if(pause)
		{
			AudioListener.volume=0;
			PausePanel.SetActive(true);
			Time.timeScale = 0;
			State = Gamestate.Paused;
		}else
		{	AudioListener.volume=1;
			PausePanel.SetActive(false);
			Time.timeScale = 1;
			State = Gamestate.Active;
		}
	}
	
	/// <summary>
	/// Resets timeScale and volume first because a paused game leaves both at 0, then reloads
	/// through the Loading scene rather than directly as RestartLevel does.
	/// </summary>
	public void Replay()
	{
		Time.timeScale =1;
		AudioListener.volume=1;
		Loading.LevelToLoad = Application.loadedLevelName;
		Application.LoadLevel("Loading");
	}
	
	public void Exit()
	{
		Time.timeScale = 1;	
		AudioListener.volume=1;
		Application.LoadLevel("Menu");
	}
	
//SavePoint
	public GameObject SavePannel;
	/// <summary>
	/// When null, Crashed fails the level at once.
	/// </summary>
	public Transform SavePoint;
	GameObject BackUpTrain;
		
		/// <summary>
		/// Swaps the live train for a clone of the train captured at Start. BackUpTrain is inactive
		/// when it is cloned (the first time because it is the train just deactivated), so the
		/// clone starts inactive and is placed at the save point before SetActive(true). Time
		/// resumes and any ActionCamera is hidden.
		/// </summary>
		public void StartFromSavePoint()
		{
		Debug.Log ("SavePoint");
		TrainOnTrack.SetActive(false);
		TrainOnTrack = Instantiate(BackUpTrain) as GameObject;
		Scon = TrainOnTrack.GetComponent<TrainSelfControll>();
		CManager =TrainOnTrack.GetComponent<CamManager>();
		TrainOnTrack.transform.position = SavePoint.transform.position;
		TrainOnTrack.transform.rotation = SavePoint.transform.rotation;
		TrainOnTrack.SetActive(true);
		Time.timeScale =1;
		if(GameObject.Find("ActionCamera"))
		{
			GameObject.Find("ActionCamera").SetActive(false);
		}
		SavePannel.SetActive(false);
	}
	//Fail
	public void Crashed()
	{
		// With a save point, the game pauses under the save panel, from which StartFromSavePoint
		// restarts; otherwise the fail type is recorded and the fail scene loads.
		if(SavePoint !=null)
		{
			SavePannel.SetActive(true);
			Time.timeScale =0;
		}else
		{
			failTyepe =FailType.Crashed;
			Application.LoadLevel("LevelFail");
		}
	}
	
	public void TimeOut()
	{
		failTyepe =FailType.TimeOut;
		Application.LoadLevel("LevelFail");
	}
	
	public void WrongStation()
	{
		failTyepe =FailType.WrongStation;
		Application.LoadLevel("LevelFail");
	}
}

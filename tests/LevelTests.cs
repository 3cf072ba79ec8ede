/*
 * Checks one level's controls and events. Most tests start a level through StartLevel, which
 * builds the train with its cameras, UI and sounds as the scene would. They then drive it by
 * setting sliders, preferences, velocities and input, by calling its button handlers directly, or
 * by sending OnTriggerEnter with the engine's collider. Engine.RunFrames moves time on at 0.02 s a
 * frame; where a second argument is given, it sets the step. Each test reads back the controller's
 * state, the active objects, texts and colors, the preferences and the loaded scene name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Jobs 14 to 29 of JOBS.md: driving a level.
public class LevelTests : GameTest
{
	[Fact]
	public void IntroCamerasRunInStepsThenShowTheUiAndAccelHelp()
	{
		Application.LoadLevel("Level1");
		Engine.RunFrames(1);
		GameObject canvas = new GameObject("Canvas");
		StartingCamManagers intro = Add<StartingCamManagers>();
		// Only the final orbit camera and the accelerator help are hidden by hand; Add with its
		// default count of 3 gives the three start cameras.
		intro.FinalOrbitCam.SetActive(false);
		intro.AccelhelpObj.SetActive(false);
		Engine.RunFrames(1);
		// Starting the intro hides the object named Canvas.
		Assert.False(canvas.activeSelf);
		// At 0.02 s a frame, 81 frames (about 1.6 s) switch to the second start camera. Each
		// further 75 frames (1.5 s) moves one step on, first to the third camera and then to the
		// final orbit camera, with the canvas shown again.
		Engine.RunFrames(80);
		Assert.Equal(new[] { false, true, false }, intro.StartCams.Select(c => c.activeSelf));
		Engine.RunFrames(75);
		Assert.Equal(new[] { false, false, true }, intro.StartCams.Select(c => c.activeSelf));
		Engine.RunFrames(75);
		Assert.True(intro.FinalOrbitCam.activeSelf);
		Assert.True(canvas.activeSelf);
		Assert.False(intro.AccelhelpObj.activeSelf);
		// The accelerator help comes 15 frames (0.3 s) after the final camera, not with it.
		Engine.RunFrames(15);
		Assert.True(intro.AccelhelpObj.activeSelf);
	}

	[Fact]
	public void AcceleratorDrivesAndBrakeStopsTheTrain()
	{
		TrainController level = StartLevel(1);
		Rigidbody engine = level.Scon.engineRb;
		level.AccelSlider.value = 1;
		Engine.RunFrames(3);
		// With the slider at 1 the engine runs free: no braking, drag 0 and mass 0.8.
		Assert.False(level.Breaking);
		Assert.Equal(0, engine.drag);
		Assert.Equal(0.8f, engine.mass);
		// Power 40 for train 1: 40 / 0.8 × 0.02 s a frame.
		float spin = engine.angularVelocity.x;
		Engine.RunFrames(1);
		Assert.Equal(spin + 1, engine.angularVelocity.x, 3);

		// HaltBreak also drops the accelerator to 0.
		level.HaltBreak();
		Assert.Equal(0, level.AccelSlider.value);
		// Ten frames with a step of 1 leave the brake on, drag at 10 or more and mass at 10.
		Engine.RunFrames(10, 1);
		Assert.True(level.Breaking);
		Assert.True(engine.drag >= 10);
		Assert.Equal(10, engine.mass);

		// From rest, with the slider still at 0, CanGoReverseNow set to 1 spins the engine
		// backwards by 2.25 in one frame.
		engine.angularVelocity = Vector3.zero;
		level.UnHaltBreak();
		PlayerPrefs.SetInt("CanGoReverseNow", 1);
		Engine.RunFrames(1);
		Assert.Equal(-2.25f, engine.angularVelocity.x, 3);
	}

	[Fact]
	public void TrainsAboveTwoHaveDoublePowerAndReadSpeedTimesFive()
	{
		PlayerPrefs.SetInt("SelTrain", 3);
		TrainController level = StartLevel(1);
		// SelTrain 3 doubles train 1's power of 40.
		Assert.Equal(80, level.Scon.engineRb.GetComponent<MoveTrain>().power);
		level.Scon.engineRb.velocity = new Vector3(0, 0, 10);
		Engine.RunFrames(1);
		// A forward speed of 10 reads as 50 here, five times, while train 1 reads it as 45.
		Assert.Equal(50, level.Scon.CurSpeed);
	}

	[Fact]
	public void SpeedReadoutTurnsRedOverTheLimitAndSetsTheEngineSound()
	{
		PlayerPrefs.SetInt("SoundBool", 1);
		TrainController level = StartLevel(1);
		AudioSource moving = TrainSound.instance.Sources[1];
		level.Scon.engineRb.velocity = new Vector3(0, 0, 10);
		Engine.RunFrames(1);
		// Speed 10 shows as 45, in white, under the starting limit, which the zone test shows to
		// be 50.
		Assert.Equal("45", level.SpeedText.text);
		Assert.Equal(Color.white, level.SpeedText.color);
		level.updateSpeedLimit(40);
		Engine.RunFrames(1);
		// Lowering the limit to 40 puts 45 over it, and the readout turns red.
		Assert.Equal(Color.red, level.SpeedText.color);

		// With SoundBool on, the moving sound plays at pitch 0.8 at speed 10, rises to 1.1 at
		// speed 30, and stops once the train stands still; each check follows 50 or 100 frames at
		// that speed.
		Engine.RunFrames(100);
		Assert.True(moving.isPlaying);
		Assert.Equal(0.8f, moving.pitch);
		level.Scon.engineRb.velocity = new Vector3(0, 0, 30);
		Engine.RunFrames(50);
		Assert.Equal(1.1f, moving.pitch);
		level.Scon.engineRb.velocity = Vector3.zero;
		Engine.RunFrames(50);
		Assert.False(moving.isPlaying);

		// While inAction is set, the moving sound stays off even when the train moves.
		level.inAction = true;
		level.Scon.engineRb.velocity = new Vector3(0, 0, 10);
		Engine.RunFrames(50);
		Assert.False(moving.isPlaying);
	}

	[Fact]
	public void SpeedZonesSetAndShowTheirLimit()
	{
		TrainController level = StartLevel(1);
		SpeedZone zone = new GameObject("Zone").AddComponent<SpeedZone>();
		zone.Limit = 60;
		TextMeshScript sign = Add<TextMeshScript>();
		sign.TextMeshObj.AddComponent<TextMesh>();
		sign.ParentObj = zone.gameObject;
		Engine.RunFrames(1);
		Assert.Equal("60", sign.TextMeshObj.GetComponent<TextMesh>().text);

		// A collider other than the engine's leaves the limit at 50; only the engine entering the
		// zone takes its 60 and shows it.
		zone.gameObject.SendMessage("OnTriggerEnter", new GameObject("Wagon").AddComponent<BoxCollider>());
		Assert.Equal(50, level.curSpeedLimit);
		zone.gameObject.SendMessage("OnTriggerEnter", EngineCollider(level));
		Assert.Equal(60, level.curSpeedLimit);
		Assert.Equal("60", level.SpeedLimitText.text);
	}

	[Fact]
	public void XpAddsUpAndFloorsAtZero()
	{
		TrainController level = StartLevel(1);
		level.updateXP(5);
		// The total floors at 0 on each call: 5 − 8 gives 0, not −3, so adding 12 gives 12, not 9.
		level.updateXP(-8);
		Assert.Equal(0, level.TotalXP);
		level.updateXP(12);
		Assert.Equal("12", level.XPText.text);
	}

	[Fact]
	public void LeverChoosesTheBranchThatTheJunctionEnables()
	{
		TrainController level = StartLevel(2);
		TurnLiver lever = Add<TurnLiver>();
		Physics.underPointer = lever.gameObject.AddComponent<BoxCollider>();
		TurnManager junction = Add<TurnManager>();
		// The rails are found under the junction's two tracks; at the start only the right branch
		// is enabled.
		Collider left = new GameObject("LeftRail").AddComponent<BoxCollider>(), right = new GameObject("RightRail").AddComponent<BoxCollider>();
		left.transform.parent = junction.LeftTrack;
		right.transform.parent = junction.RightTrack;
		Engine.RunFrames(1);
		Assert.False(left.enabled);
		Assert.True(right.enabled);

		// Pressing at x 640 and dragging 80 px to the left while held chooses the left turn and
		// tilts the lever 40° about z.
		Input.mousePosition = new Vector3(640, 100, 0);
		Input.mouseDown = Input.mouseHeld = true;
		Engine.RunFrames(1);
		Input.mousePosition = new Vector3(560, 100, 0);
		Engine.RunFrames(1);
		Assert.True(level.LeftTurn);
		Assert.Equal(Quaternion.Euler(0, 0, 40), lever.transform.localRotation);
		// The junction applies the chosen turn while the engine stays in it, enabling the left
		// rail and disabling the right.
		junction.OnTriggerStay(EngineCollider(level));
		Assert.True(left.enabled);
		Assert.False(right.enabled);

		Input.mouseHeld = false;
		Input.mouseUp = true;
		Engine.RunFrames(1);
		// After the release and ResetTurnLiver no turn is chosen, and the engine passing again
		// leaves the left branch as it was.
		lever.ResetTurnLiver();
		Assert.False(level.LeftTurn || level.RightTurn);
		junction.OnTriggerStay(EngineCollider(level));
		Assert.True(left.enabled);
	}

	[Fact]
	public void SliderTouchTurnsAndReleaseResets()
	{
		TrainController level = StartLevel(2);
		TurnSlider slider = Add<TurnSlider>();
		slider.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 50);
		// The slider is 200 wide at x 100, and its thumb starts at that x.
		slider.transform.position = slider.Thumb.transform.position = new Vector3(100, 620, 0);
		Engine.RunFrames(1);
		Time.timeScale = 0;
		// Touching the slider restarts time and hides the turn help.
		slider.OnPointerDown(new PointerEventData());
		Assert.Equal(1, Time.timeScale);
		Assert.False(level.TurnHelp.activeSelf);
		// A touch at x 180, to the right of the center, moves the thumb there and chooses the
		// right turn.
		Input.touches.Add(new Touch { position = new Vector2(180, 100) });
		Engine.RunFrames(1);
		Assert.True(level.RightTurn);
		Assert.Equal(180, slider.Thumb.transform.position.x);
		slider.OnPointerUp(new PointerEventData());
		Assert.False(level.RightTurn);
		Input.touches.Clear();
		// Releasing ends the turn, and within 30 frames the thumb comes back to within 10 of the
		// center.
		Engine.RunFrames(30);
		Assert.True(slider.Thumb.transform.position.x < 110);

		level.Scon.CanShowHelp = true;
		level.Scon.TurnHelp.SetActive(false);
		// With CanShowHelp on, the engine entering a TurnHelpTrigger shows the turn help.
		new GameObject("TurnHelp").AddComponent<TurnHelpTrigger>().gameObject.SendMessage("OnTriggerEnter", EngineCollider(level));
		Assert.True(level.Scon.TurnHelp.activeSelf);
	}

	[Fact]
	public void CameraButtonStepsThroughTheViews()
	{
		TrainController level = StartLevel(1);
		GameObject[] cameras = CamManager.instance.Cameras;
		// Each press steps to the next of the four cameras and wraps. The first press gives camera
		// 1, DriveView, with sprite 1; three more give 2, 3 and then 0, FreeOrbit.
		level.UpdateCamIndex();
		Assert.Equal(CamView.DriveView, level.CurCamView);
		Assert.Equal(new[] { false, true, false, false }, cameras.Select(c => c.activeSelf));
		Assert.Same(level.allCamSprites[1], level.CamBtn.sprite);
		level.UpdateCamIndex();
		level.UpdateCamIndex();
		level.UpdateCamIndex();
		Assert.Equal(CamView.FreeOrbit, level.CurCamView);
		Assert.True(cameras[0].activeSelf);

		Time.timeScale = 0;
		// A press is ignored while time is stopped.
		level.UpdateCamIndex();
		Assert.Equal(CamView.FreeOrbit, level.CurCamView);
		// LockCam forces the drive view and hides the camera button until UnlockCam.
		level.LockCam();
		Assert.Equal(CamView.DriveView, level.CurCamView);
		Assert.True(cameras[1].activeSelf);
		Assert.False(level.CamButton.activeSelf);
		level.UnlockCam();
		Assert.True(level.CamButton.activeSelf);
	}

	[Fact]
	public void HornPlaysOnlyWithSoundOn()
	{
		TrainController level = StartLevel(1);
		// HornAction only sets the flag. HornSound plays source 0 of the background sound manager,
		// and only with SoundBool at 1.
		level.HornAction(true);
		Assert.True(level.soundingHorn);
		PlayerPrefs.SetInt("SoundBool", 1);
		level.HornSound();
		Assert.True(BGSoundManager.instance.Sources[0].isPlaying);

		BGSoundManager.instance.Sources[0].Stop();
		PlayerPrefs.SetInt("SoundBool", 0);
		level.HornSound();
		Assert.False(BGSoundManager.instance.Sources[0].isPlaying);
		level.HornAction(false);
		Assert.False(level.soundingHorn);
	}

	[Fact]
	public void StationsStopTheTrainOpenAndCloseDoorsThenCompleteTheLevel()
	{
		// Two stations: the first stop only counts, and the second completes the level.
		TrainController level = StartLevel(1, 2);
		Engine.Scenes["LevelComplete"] = () => Add<LevelCompleteScript>();
		ParkingSpot spot = new GameObject("Station").AddComponent<ParkingSpot>();
		level.DoorHelp1.SetActive(false);
		level.DoorHelp2.SetActive(false);
		level.Scon.engineRb.velocity = new Vector3(0, 0, 10);
		// Entering the station stops the engine, freezes its rotation and sets inAction. It also
		// shows the door button with its first sprite, along with the first door help.
		spot.gameObject.SendMessage("OnTriggerEnter", EngineCollider(level));
		Assert.Equal(Vector3.zero, level.Scon.engineRb.velocity);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, level.Scon.engineRb.constraints);
		Assert.True(level.inAction);
		Assert.True(level.DoorButton.activeSelf);
		Assert.Same(level.DoorSprites[0], level.DoorButton.GetComponent<Image>().sprite);
		Assert.True(level.DoorHelp1.activeSelf);
		// A second entry during the same stop does not count the station again.
		spot.gameObject.SendMessage("OnTriggerEnter", EngineCollider(level));
		Assert.Equal(1, level.StationsReached);
		// While the train is stopped the accelerator does nothing: there is no spin after 20
		// frames at 0.6.
		level.AccelSlider.value = 0.6f;
		Engine.RunFrames(20);
		Assert.Equal(Vector3.zero, level.Scon.engineRb.angularVelocity);

		// The first press opens the doors, showing the second sprite and the second help. The
		// second press closes them, hides the button and frees the train, with a message about the
		// next station.
		level.DoorButtonAction();
		Assert.Same(level.DoorSprites[1], level.DoorButton.GetComponent<Image>().sprite);
		Assert.Equal(new[] { false, true }, new[] { level.DoorHelp1.activeSelf, level.DoorHelp2.activeSelf });
		level.DoorButtonAction();
		Assert.False(level.DoorButton.activeSelf);
		Assert.False(level.inAction);
		Assert.Equal(RigidbodyConstraints.None, level.Scon.engineRb.constraints);
		Assert.Equal("More Passengers are waiting", level.msgText.text);

		// Reaching the last station with 200 XP completes the level with two stars, and
		// LevelComplete loads within 30 frames.
		level.updateXP(200);
		spot.gameObject.SendMessage("OnTriggerEnter", EngineCollider(level));
		Assert.Equal(Gamestate.LevelCompleted, level.State);
		Engine.RunFrames(30);
		Assert.Equal(2, level.LevelStars);
		Assert.Equal("LevelComplete", Application.loadedLevelName);
	}

	[Fact]
	public void TimerCountsDownStopsWhilePausedAndTimesOut()
	{
		TrainController level = StartLevel(1);
		// The timer starts at 1000 seconds, shown as minutes and seconds: 16:40.
		Assert.Equal("16:40", level.TimerText.text);
		level.time = 65;
		Engine.RunFrames(55);
		Assert.Equal("1:05", level.TimerText.text);
		level.PauseGame(true);
		Engine.RunFrames(100);
		// Pausing holds the time, which is still 64 after 100 frames.
		Assert.Equal(64, level.time);
		level.PauseGame(false);

		// From 1 second the timer reaches 0:00 within 100 frames, marks a time-out and loads
		// LevelFail.
		level.time = 1;
		Engine.RunFrames(50);
		Assert.Equal("0:01", level.TimerText.text);
		Engine.RunFrames(50);
		Assert.Equal("0:00", level.TimerText.text);
		Assert.Equal(FailType.TimeOut, level.failTyepe);
		Assert.Equal("LevelFail", Application.loadedLevelName);
	}

	[Fact]
	public void PauseReplayExitAndRestart()
	{
		TrainController level = StartLevel(1);
		level.PauseGame(true);
		// Pausing mutes the listener, stops time, shows the pause panel and sets Paused; resuming
		// puts volume and time back to 1.
		Assert.Equal(new[] { 0f, 0f }, new[] { AudioListener.volume, Time.timeScale });
		Assert.True(level.PausePanel.activeSelf);
		Assert.Equal(Gamestate.Paused, level.State);
		level.PauseGame(false);
		Assert.Equal(new[] { 1f, 1f }, new[] { AudioListener.volume, Time.timeScale });
		Assert.Equal(Gamestate.Active, level.State);

		// RestartLevel reloads the scene, which builds a new controller within 2 frames.
		level.RestartLevel();
		Engine.RunFrames(2);
		Assert.NotSame(level, TrainController.instance);
		Assert.True(TrainController.instance);
		// Replay goes through the Loading scene, with LevelToLoad naming the level.
		TrainController.instance.Replay();
		Engine.RunFrames(1);
		Assert.Equal(new[] { "Loading", "Level1" }, new[] { Application.loadedLevelName, Loading.LevelToLoad });
		level.Exit();
		Engine.RunFrames(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MessagesAndHelpsShowAndHide()
	{
		TrainController level = StartLevel(1);
		level.CanvasRef.transform.position = new Vector3(0, 200, 0);
		// With true, ShowMsg shows the message in red, 30 above the canvas: 200 gives 230.
		level.ShowMsg("Slow down", true);
		Assert.True(level.msgText.gameObject.activeSelf);
		Assert.Equal(Color.red, level.msgText.color);
		Assert.Equal(230, level.msgText.transform.position.y);
		// After 60 frames (1.2 s) the message is hidden and the indicator for false, index 1, is
		// on; 150 more frames hide it.
		level.indicateTurn(false);
		Engine.RunFrames(60);
		Assert.False(level.msgText.gameObject.activeSelf);
		Assert.True(level.TurnIndicators[1].activeSelf);
		Engine.RunFrames(150);
		Assert.False(level.TurnIndicators[1].activeSelf);

		// In the drive view, ShowSwipeHelp leaves its help hidden and ShowCamHelp leaves time
		// running. In the free orbit view, ShowBrakeHelp shows its help and stops time.
		level.CurCamView = CamView.DriveView;
		level.SwipeHelp.SetActive(false);
		level.ShowSwipeHelp();
		Assert.False(level.SwipeHelp.activeSelf);
		level.ShowCamHelp();
		Assert.Equal(1, Time.timeScale);
		level.CurCamView = CamView.FreeOrbit;
		level.ShowBrakeHelp();
		Assert.True(level.BrakeHelp.activeSelf);
		Assert.Equal(0, Time.timeScale);

		// AccelHelper3D shows the accelerator help only once CanShowHelp is set.
		level.Scon.AccelHelp.SetActive(false);
		level.Scon.AccelHelper3D(true);
		Assert.False(level.Scon.AccelHelp.activeSelf);
		level.Scon.CanShowHelp = true;
		level.Scon.AccelHelper3D(true);
		Assert.True(level.Scon.AccelHelp.activeSelf);
	}

	[Fact]
	public void TutorialPopUpsFollowEachOther()
	{
		PopUpManager popUps = Add<PopUpManager>();
		foreach (GameObject p in new[] { popUps.AccelpopUp, popUps.SwipePopup, popUps.SpeedHelp, popUps.TimeHelp })
		{
			p.SetActive(false);
		}
		Engine.RunFrames(1);
		// The first popup leaves time running.
		popUps.AccelPopFun();
		Assert.True(popUps.AccelpopUp.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// After AccelBtn, the swipe popup appears between 9 and 11 half-second frames (4.5 to 5.5
		// s) and stops time.
		popUps.ButtonActions("AccelBtn");
		Engine.RunFrames(9, 0.5f);
		Assert.False(popUps.SwipePopup.activeSelf);
		Engine.RunFrames(2, 0.5f);
		Assert.True(popUps.SwipePopup.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// SwipeBtn then brings the speed help within 31 frames (15.5 s), and SpeedBtn brings the
		// time help within 11 (5.5 s); TimeBtn hides it and restarts time.
		popUps.ButtonActions("SwipeBtn");
		Engine.RunFrames(31, 0.5f);
		Assert.True(popUps.SpeedHelp.activeSelf);
		popUps.ButtonActions("SpeedBtn");
		Engine.RunFrames(11, 0.5f);
		Assert.True(popUps.TimeHelp.activeSelf);
		popUps.ButtonActions("TimeBtn");
		Assert.False(popUps.TimeHelp.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FirstTutorialWalksThroughItsHelpsToTheMenu()
	{
		TrainController level = StartLevel(1);
		newPopUpmanager tutorial = Add<newPopUpmanager>();
		// The steps are in the same order as the buttons. Each step must be showing when its
		// button is pressed, and the press hides it.
		GameObject[] steps = { tutorial.CamHelpObj, tutorial.Timehelpobj, tutorial.SpeedhelpObj, tutorial.HornHelpObj, tutorial.AccelhelpObj, tutorial.LeftTurnObj, tutorial.RightTurnObj, tutorial.StophelpObj };
		string[] buttons = { "CamOk", "TimeOk", "SpeedOk", "HornOk", "AccelOk", "LeftOk", "RightOk" };
		foreach (GameObject step in steps.Concat(new[] { tutorial.CongratsObj }))
		{
			step.SetActive(false);
		}
		Engine.RunFrames(1);
		for (int i = 0; i < buttons.Length; i++)
		{
			Assert.True(steps[i].activeSelf);
			tutorial.ButtonActions(buttons[i]);
			Assert.False(steps[i].activeSelf);
		}
		// After the seven buttons, the stop help is showing. StopOk brakes the train, the
		// congratulations show within 30 frames, and their button saves IsTutorialCompled as 1 and
		// loads Menu.
		Assert.True(tutorial.StophelpObj.activeSelf);
		tutorial.ButtonActions("StopOk");
		Assert.True(level.Breaking);
		Engine.RunFrames(30);
		Assert.True(tutorial.CongratsObj.activeSelf);
		tutorial.ButtonActions("Congratulations");
		Engine.RunFrames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("IsTutorialCompled"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ObjectiveShowsTheLevelsTargetsAndGoesToIt()
	{
		ObjectivePopUp objective = Add<ObjectivePopUp>();
		// One entry per level, for all 18 levels.
		objective.maxXP = Enumerable.Repeat(300, 18).ToArray();
		objective.TotalTime = Enumerable.Repeat(125, 18).ToArray();
		objective.TotalStops = Enumerable.Repeat(4, 18).ToArray();
		Engine.RunFrames(1);
		// For level 7, 300 max XP gives 100, 200 and 300 as the three star targets, a third each,
		// and 125 seconds shows as 2:05.
		objective.ShowObjective(7);
		Assert.Equal(new[] { "Level 7", "100XP", "200XP", "300XP", "4", "2:05" },
			new[] { objective.LevelText, objective.Star1Target, objective.Star2Target, objective.Star3Target, objective.StopsText, objective.TimeText }.Select(t => t.text));
		Assert.Same(objective.LevelImages[1], objective.LvlImg.sprite);
		Assert.Equal(Vector3.one, objective.Child.transform.localScale);
		objective.CloseObj();
		Assert.False(objective.gameObject.activeSelf);
		// Closing only hides the popup; GotoLeve still loads level 7.
		objective.GotoLeve();
		Engine.RunFrames(1);
		Assert.Equal(new[] { "Loading", "Level7" }, new[] { Application.loadedLevelName, Loading.LevelToLoad });
	}

	[Fact]
	public void CrashOnAnAiTrainOffersAResumeThatReversesAndPutsItBack()
	{
		PlayerPrefs.SetInt("SoundBool", 1);
		TrainController level = StartLevel(3);
		Ads();
		Collider engine = EngineCollider(level);
		engine.gameObject.AddComponent<CheckCollisions>();
		// A count of 2 gives two AI trains and two hold trains.
		RespawnAitrains respawn = Add<RespawnAitrains>(2);
		foreach (GameObject train in respawn.TotalAiTrains)
		{
			train.AddComponent<BoxCollider>();
			train.AddComponent<DummyAITrainMove>().CanMove = true;
		}
		// Each AI train's start position; after the resume, the hit train is put back at its
		// entry.
		respawn.AiTrainsPos = new[] { Vector3.zero, new Vector3(0, 0, 500) };
		respawn.RespawnObjUi.SetActive(false);
		Engine.RunFrames(1);

		// Hitting AI train 1 saves 1 as the kind of train hit and 2 as its number, one more than
		// its index. Its collider turns off, the train brakes and the crash sound plays.
		engine.gameObject.SendMessage("OnTriggerEnter", respawn.TotalAiTrains[1].GetComponent<BoxCollider>());
		Assert.Equal(new[] { 1, 2 }, new[] { PlayerPrefs.GetInt("WhichTrainHitted"), PlayerPrefs.GetInt("HittedAiTrainNo") });
		Assert.False(respawn.TotalAiTrains[1].GetComponent<BoxCollider>().enabled);
		Assert.True(level.Breaking);
		Assert.Same(SoundController.Static.crashsound, SoundController.Static.audiosource.lastOneShot);
		// One frame later, the respawn offer replaces the game canvas.
		Engine.RunFrames(1);
		Assert.True(respawn.RespawnObjUi.activeSelf);
		Assert.False(respawn.TotalCanvasUi.activeSelf);

		// Resuming releases the brake and reverses the engine. CanGoReverseNow stays 1 through
		// about 20 s and is cleared by 22 s. Then the train brakes, and the hit train stops at its
		// start position with its collider back and the canvas shown.
		respawn.ButtonActions("RespawnAiTrain");
		Assert.False(respawn.RespawnObjUi.activeSelf);
		Assert.False(level.Breaking);
		Engine.RunFrames(1);
		Assert.True(level.Scon.engineRb.angularVelocity.x < 0);
		Engine.RunFrames(19, 1);
		Assert.Equal(1, PlayerPrefs.GetInt("CanGoReverseNow"));
		Engine.RunFrames(2, 1);
		Assert.Equal(0, PlayerPrefs.GetInt("CanGoReverseNow"));
		Assert.True(level.Breaking);
		GameObject hit = respawn.TotalAiTrains[1];
		Assert.False(hit.GetComponent<DummyAITrainMove>().CanMove);
		Assert.Equal(new Vector3(0, 0, 500), hit.transform.position);
		Assert.True(hit.GetComponent<BoxCollider>().enabled);
		Assert.True(respawn.TotalCanvasUi.activeSelf);

		// Declining the offer fails the level.
		respawn.ButtonActions("Close");
		Engine.RunFrames(1);
		Assert.Equal("LevelFail", Application.loadedLevelName);
	}

	[Fact]
	public void CrashOnAHoldTrainGivesItsColliderBackAfterTheResume()
	{
		TrainController level = StartLevel(3);
		Ads();
		Collider engine = EngineCollider(level);
		engine.gameObject.AddComponent<CheckCollisions>();
		RespawnAitrains respawn = Add<RespawnAitrains>(2);
		BoxCollider hold = respawn.TotalHoldTrains[1].AddComponent<BoxCollider>();
		Engine.RunFrames(1);

		// A hold train saves 2 as the kind hit. Its collider stays off through 14 one-second
		// frames of the resume and is back after two more.
		engine.gameObject.SendMessage("OnTriggerEnter", hold);
		Assert.Equal(2, PlayerPrefs.GetInt("WhichTrainHitted"));
		Assert.False(hold.enabled);
		respawn.ButtonActions("RespawnAiTrain");
		Engine.RunFrames(14, 1);
		Assert.False(hold.enabled);
		Engine.RunFrames(2, 1);
		Assert.True(hold.enabled);
		Assert.True(level.Breaking);
	}

	[Fact]
	public void CrashWithoutAResumeOfferFailsTheLevel()
	{
		TrainController level = StartLevel(3);
		Collider engine = EngineCollider(level);
		engine.gameObject.AddComponent<CheckCollisions>();
		Engine.RunFrames(1);
		// A collider without an AI train script leaves the level running.
		engine.gameObject.SendMessage("OnTriggerEnter", new GameObject("Signal").AddComponent<BoxCollider>());
		Engine.RunFrames(1);
		Assert.Equal("Level3", Application.loadedLevelName);

		GameObject aiTrain = new GameObject("AiTrain");
		aiTrain.AddComponent<DummyAITrainMove>();
		// With no RespawnAitrains in the scene, hitting an AI train fails the level as crashed on
		// the next frame.
		engine.gameObject.SendMessage("OnTriggerEnter", aiTrain.AddComponent<BoxCollider>());
		Engine.RunFrames(1);
		Assert.Equal(FailType.Crashed, level.failTyepe);
		Assert.Equal("LevelFail", Application.loadedLevelName);
	}

	[Fact]
	public void CrashWithASavePointRestartsThereWithAFreshTrain()
	{
		TrainController level = StartLevel(1);
		GameObject oldTrain = level.TrainOnTrack;
		level.SavePoint = new GameObject("SavePoint").transform;
		level.SavePoint.position = new Vector3(5, 0, 100);
		// With a save point set, a crash stops time and offers the save panel instead of failing.
		level.Crashed();
		Assert.True(level.SavePannel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		// Restarting from the save point hides the old train, makes a new one at the save point
		// and restarts time. A frame later, the controller's Scon is the new train's
		// TrainSelfControll.
		level.StartFromSavePoint();
		Assert.False(oldTrain.activeSelf);
		Assert.NotSame(oldTrain, level.TrainOnTrack);
		Assert.Equal(new Vector3(5, 0, 100), level.TrainOnTrack.transform.position);
		Assert.Equal(1, Time.timeScale);
		Assert.False(level.SavePannel.activeSelf);
		Engine.RunFrames(1);
		Assert.Same(level.Scon, TrainSelfControll.instance);
		Assert.Same(level.TrainOnTrack, level.Scon.engineRb.transform.parent.gameObject);

		// Taking the wrong station fails the level with the WrongStation reason.
		level.WrongStation();
		Engine.RunFrames(1);
		Assert.Equal(FailType.WrongStation, level.failTyepe);
		Assert.Equal("LevelFail", Application.loadedLevelName);
	}
}

// The start: plays Level1 from the first start to LevelComplete, doing the host's part that Unity
// does in the game (the scenes' objects, the player's input and the physics) and no more. What it
// prints is what the game shows, computed by the game's scripts.
using System;
using UnityEngine;

TrainController level = null;
LevelCompleteScript complete = null;
GameObject zone = null, spot = null;
Engine.Scenes["Level1"] = () =>
{
	level = Scene.Level(1);
	zone = new GameObject("SpeedZone");
	zone.AddComponent<SpeedZone>().Limit = 40;
	spot = new GameObject("ParkingSpot");
	spot.AddComponent<ParkingSpot>();
};
Engine.Scenes["LevelComplete"] = () => complete = Scene.Fill(new GameObject("LevelComplete").AddComponent<LevelCompleteScript>());

new GameObject("PreMenu").AddComponent<PreMenu>();
Engine.RunFrames(1);
Application.LoadLevel("Level1");
Engine.RunFrames(2);
Rigidbody engine = level.Scon.engineRb;
Collider engineCollider = engine.GetComponent<Collider>();

// Physics' part: the wheels' spin, less the drag, rolls the train on.
void Drive(float accelerator, int frames)
{
	level.AccelSlider.value = accelerator;
	for (int i = 0; i < frames; i++)
	{
		Engine.RunFrames(1);
		engine.angularVelocity = engine.angularVelocity * Math.Max(0, 1 - engine.drag * Time.fixedDeltaTime);
		engine.velocity = new Vector3(0, 0, engine.angularVelocity.x * 0.4f);
	}
	Show();
}

void Show()
{
	Console.WriteLine("speed " + level.SpeedText.text + (level.SpeedText.color.Equals(Color.red) ? " (over the limit)" : "")
		+ ", limit " + level.SpeedLimitText.text + ", XP " + level.XPText.text + ", time " + level.TimerText.text);
}

Console.WriteLine("Level " + level.CurLevel + ", train " + PlayerPrefs.GetInt("SelTrain") + ", " + level.TotalStations + " station");
Show();
Console.WriteLine("Full throttle:");
Drive(1, 25);
Console.WriteLine("Into a speed zone:");
zone.SendMessage("OnTriggerEnter", engineCollider);
Drive(1, 1);
Console.WriteLine("Easing off under the limit:");
Drive(0.6f, 100);
Console.WriteLine("A signal passed under the limit gives XP:");
level.updateXP(250);
Drive(0.6f, 1);
Console.WriteLine("Into the station:");
spot.SendMessage("OnTriggerEnter", engineCollider);
Drive(0, 1);
Engine.RunFrames(30);
Console.WriteLine("Level complete: " + complete.XPText.text + " XP, " + level.LevelStars + " stars, TotalScore "
	+ PlayerPrefs.GetInt("TotalScore") + ", UnlockedLevels " + PlayerPrefs.GetInt("UnlockedLevels"));

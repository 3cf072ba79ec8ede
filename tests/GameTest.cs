using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static instances, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine: no objects, preferences or timers, time running.
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		Loading.LevelToLoad = null;
		GirlGameConfigs.no4Popups = false;
	}

	// A script on a new object, its engine-object fields filled as the editor would.
	protected static T Add<T>(int count = 3) where T : MonoBehaviour
	{
		return Scene.Fill(new GameObject(typeof(T).Name).AddComponent<T>(), count);
	}

	// The ads manager and the "Notifier" that its videos and the billing report to.
	protected static CallBAcksVideoInapps Ads()
	{
		new GameObject("GirlGameConfigs").AddComponent<GirlGameConfigs>();
		return new GameObject("Notifier").AddComponent<CallBAcksVideoInapps>();
	}

	// Loads level N, built as its scene would be, and runs its Awake and Start.
	protected static TrainController StartLevel(int number, int stations = 1)
	{
		TrainController level = null;
		Engine.Scenes["Level" + number] = () => level = Scene.Level(stations);
		Application.LoadLevel("Level" + number);
		Engine.RunFrames(2);
		return level;
	}

	protected static Collider EngineCollider(TrainController level)
	{
		return level.Scon.engineRb.GetComponent<Collider>();
	}

	// A press at one x and a release at another, one frame each.
	protected static void Swipe(float fromX, float toX)
	{
		Input.mousePosition = new Vector3(fromX, 300, 0);
		Input.mouseDown = true;
		Engine.RunFrames(1);
		Input.mousePosition = new Vector3(toX, 300, 0);
		Input.mouseUp = true;
		Engine.RunFrames(1);
	}

	// What the game logged while the action ran.
	protected static string Logs(Action action)
	{
		TextWriter error = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetError(error);
		}
		return log.ToString();
	}
}

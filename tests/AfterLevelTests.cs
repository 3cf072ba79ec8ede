/*
 * Checks the screens that follow a level. Played registers the LevelComplete and LevelFail scenes
 * as builders that also make the ads objects, starts the level with 1000 points in TotalScore, and
 * adds XP. Each test then ends the level, runs frames so the end scene loads, and reads its texts,
 * buttons and preferences. The complete and fail fields stay null until that scene has loaded.
 */
using UnityEngine;
using Xunit;

// Jobs 30 to 34 of JOBS.md: the level's end scenes, the added time and the kept objects.
public class AfterLevelTests : GameTest
{
	LevelCompleteScript complete;
	LevelFailScript fail;

	// Level N played to the given XP, with the end scenes and the ads service ready.
	TrainController Played(int number, int xp)
	{
		Engine.Scenes["LevelComplete"] = () => { Ads(); complete = Add<LevelCompleteScript>(); };
		Engine.Scenes["LevelFail"] = () => { Ads(); fail = Add<LevelFailScript>(); };
		// Starting from 1000 lets each payout be read as the rise: 250 XP leaves 1250.
		PlayerPrefs.SetInt("TotalScore", 1000);
		TrainController level = StartLevel(number);
		level.updateXP(xp);
		return level;
	}

	[Fact]
	public void LevelCompleteShowsStarsPaysXpAndUnlocksTheNextLevel()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 5);
		Played(5, 250).LevelCompleted();
		Engine.RunFrames(2);
		Assert.Equal("250", complete.XPText.text);
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(complete.Stars, s => s.activeSelf));
		Assert.Equal(1250, PlayerPrefs.GetInt("TotalScore"));
		// Completing level 5 with 5 levels unlocked raises the count to 6.
		Assert.Equal(6, PlayerPrefs.GetInt("UnlockedLevels"));

		complete.ButtonActions("WatchVideo");
		// The video pays the 250 XP a second time and hides its own button.
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalScore"));
		Assert.False(complete.WatchVideoBtn.activeSelf);
		complete.ButtonActions("Menu");
		Engine.RunFrames(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheNewestLevelUnlocksAnotherAndNeverPast18()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 9);
		Played(4, 0).LevelCompleted();
		Engine.RunFrames(2);
		// Level 4 is below the 9 unlocked, so the count stays at 9.
		Assert.Equal(9, PlayerPrefs.GetInt("UnlockedLevels"));

		PlayerPrefs.SetInt("UnlockedLevels", 18);
		Played(18, 300).LevelCompleted();
		Engine.RunFrames(2);
		Assert.Equal(18, PlayerPrefs.GetInt("UnlockedLevels"));
	}

	[Fact]
	public void LevelFailShowsWhyPaysXpAndRetries()
	{
		Played(2, 40).TimeOut();
		// Retry goes through the Loading scene, which reads this level name.
		Loading.LevelToLoad = "Level2";
		Engine.RunFrames(2);
		Assert.Equal("Time Out", fail.ReasonText.text);
		// A failed level still pays its 40 XP, and the video pays 40 more, giving 1080.
		Assert.Equal(1040, PlayerPrefs.GetInt("TotalScore"));
		fail.ButtonActions("WatchVideo");
		Assert.Equal(1080, PlayerPrefs.GetInt("TotalScore"));
		Assert.False(fail.WatchVideoBtn.activeSelf);

		fail.ButtonActions("Retry");
		Engine.RunFrames(1);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void AddTimeVideoAddsSecondsToTheTimer()
	{
		TrainController level = Played(1, 0);
		// Played makes the ads objects only inside the end scenes, so the add-time screen needs
		// its own.
		Ads();
		AddTime addTime = Add<AddTime>();
		Engine.RunFrames(1);
		level.time = 10;
		addTime.ButtonActions("WatchVideo");
		// One video adds 30 seconds: 10 becomes 40.
		Assert.Equal(40, level.time);
	}

	[Fact]
	public void WatchToUnlockShowsTheVideosNeeded()
	{
		WatchToUnlockWeapon watch = Add<WatchToUnlockWeapon>();
		watch.TotalViews = 3;
		Engine.RunFrames(1);
		Assert.Equal("Watch 3\nvideos\nto unlock", watch.WatchText.text);
	}

	[Fact]
	public void KeptObjectsSurviveSceneLoads()
	{
		GameObject kept = new GameObject("Kept");
		kept.AddComponent<DontDestroyOnLoad>();
		GameObject other = new GameObject("Other");
		Engine.RunFrames(1);
		Application.LoadLevel("Menu");
		Engine.RunFrames(1);
		// The bool conversion of a Unity object is false once the object is destroyed.
		Assert.True(kept);
		Assert.False(other);
	}
}

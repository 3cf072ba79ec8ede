/*
 * Drives the menu-side scripts through xUnit facts. Most facts build the components they need,
 * advance the engine a set number of frames, and then check PlayerPrefs values, the active flags
 * of UI objects, logged text or opened URLs. Saved preferences are the state shared between the
 * scripts and the assertions: facts seed keys such as UnlockedLevels, TotalScore or SelTrain
 * before the first frame and read them back afterwards. Purchase buttons are checked only by the
 * sku they log, and grants are driven by calling the notifier callbacks directly.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

// Jobs 1 to 13 of JOBS.md: the menus, the store, the ads and the billing callbacks.
public class MenuTests : GameTest
{
	/// <summary>
	/// Order matters: the first-start fact compares against this array position by position, so
	/// MusicBool pairs with the first expected value and TotalScore with the last.
	/// </summary>
	static readonly string[] FirstStartKeys = { "MusicBool", "SoundBool", "IsSelectedLevel", "SelTrain", "IsTutorialCompled", "UnlockedLevels", "Train1Unlocked", "Train2Unlocked", "Train6Unlocked", "TotalScore" };

	[Fact]
	public void FirstStartSetsDefaultsAndKeepsSavedProgress()
	{
		new GameObject("PreMenu").AddComponent<PreMenu>();
		Engine.RunFrames(1);
		// By position, a fresh start sets music and sound on, train 1 selected and unlocked, one
		// level unlocked, trains 2 and 6 locked and a score of 0.
		Assert.Equal(new[] { 1, 1, 0, 1, 0, 1, 1, 0, 0, 0 }, FirstStartKeys.Select(k => PlayerPrefs.GetInt(k)));
		// The HasKey check proves the zeros were written, not just read back as defaults from
		// absent keys.
		Assert.True(FirstStartKeys.All(PlayerPrefs.HasKey));

		PlayerPrefs.SetInt("MusicBool", 0);
		PlayerPrefs.SetInt("UnlockedLevels", 5);
		PlayerPrefs.SetInt("TotalScore", 900);
		// A second start keeps UnlockedLevels 5 and TotalScore 900 but sets MusicBool back to 1,
		// so music is switched on again at start while progress survives.
		new GameObject("PreMenu").AddComponent<PreMenu>();
		Engine.RunFrames(1);
		Assert.Equal(new[] { 1, 5, 900 }, new[] { "MusicBool", "UnlockedLevels", "TotalScore" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	[Fact]
	public void SoundControllerKeepsOneInstanceAndFollowsTheSwitches()
	{
		SoundController sound = Add<SoundController>();
		SoundController copy = Add<SoundController>();
		Engine.RunFrames(1);
		Assert.Same(sound, SoundController.Static);
		// A destroyed Unity object compares as false, so this asserts that the second controller
		// removed itself.
		Assert.False(copy);

		PlayerPrefs.SetInt("MusicBool", 1);
		sound.PlayMenuSoundFun();
		Assert.Same(sound.MenuSound, sound.audiosource.clip);
		Assert.True(sound.audiosource.isPlaying);
		sound.Stopsound();
		Assert.Null(sound.audiosource.clip);
		// With MusicBool 0 the area sound must not start.
		PlayerPrefs.SetInt("MusicBool", 0);
		sound.PlayAreaSoundFun();
		Assert.False(sound.audiosource.isPlaying);

		// SoundBool has not been set yet and reads as 0, so the button sound plays nothing. Once
		// it is 1, the crash sound goes out as a one-shot.
		sound.ButtonSound1Fun();
		Assert.Null(sound.audiosource.lastOneShot);
		PlayerPrefs.SetInt("SoundBool", 1);
		sound.CrashSoundFun();
		Assert.Same(sound.crashsound, sound.audiosource.lastOneShot);

		// The controller must outlive a scene load.
		Application.LoadLevel("Menu");
		Engine.RunFrames(1);
		Assert.True(sound);
	}

	[Fact]
	public void SettingsToggleMusicAndSoundAndStartPurchases()
	{
		SoundController sound = Add<SoundController>();
		SettingsScript settings = Add<SettingsScript>(2);
		Ads();
		PlayerPrefs.SetInt("MusicBool", 1);
		PlayerPrefs.SetInt("SoundBool", 1);
		Engine.RunFrames(1);

		// Turning music off clears the clip at once. The icons are checked only after 30 frames.
		settings.ButtonActions("MusicBtn");
		Assert.Equal(0, PlayerPrefs.GetInt("MusicBool"));
		Assert.Null(sound.audiosource.clip);
		Engine.RunFrames(30);
		Assert.True(settings.MusicOff.activeSelf);
		Assert.False(settings.MusicOn.activeSelf);
		settings.ButtonActions("MusicBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicBool"));
		Assert.True(sound.audiosource.isPlaying);

		settings.ButtonActions("SoundBtn");
		Engine.RunFrames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundBool"));
		Assert.True(settings.SoundOff.activeSelf);

		// After Home, TotalObjects[0] is still active at frame 20 and gone by frame 30.
		settings.ButtonActions("Home");
		Engine.RunFrames(20);
		Assert.True(settings.TotalObjects[0].activeSelf);
		Engine.RunFrames(10);
		Assert.False(settings.TotalObjects[0].activeSelf);

		// Purchase buttons are verified by the sku they log: NoAds uses sku 0 and UnLockAllLevels
		// sku 5.
		Assert.Contains(GirlGameConfigs.mee.skus[0], Logs(() => settings.ButtonActions("NoAds")));
		Assert.Contains(GirlGameConfigs.mee.skus[5], Logs(() => settings.ButtonActions("UnLockAllLevels")));
		settings.ButtonActions("FeatureGame");
		Assert.StartsWith("market://details?id=", Application.openedURL);
	}

	[Fact]
	public void ModeSelectOpensOnlyUnlockedModes()
	{
		Add<SoundController>();
		Ads();
		// Seven unlocked levels open mode 2 but keep mode 3 locked.
		PlayerPrefs.SetInt("UnlockedLevels", 7);
		SelectModeScript modes = Add<SelectModeScript>(6);
		modes.TotalObjects[2].SetActive(false);
		Engine.RunFrames(1);
		Assert.False(modes.Lock2.activeSelf);
		Assert.True(modes.Lock3.activeSelf);

		// The locked mode shows TotalObjects[0]. The open mode then hides it and activates
		// TotalObjects[2].
		modes.ButtonActions("Mode3");
		Engine.RunFrames(30);
		Assert.True(modes.TotalObjects[0].activeSelf);
		modes.ButtonActions("Mode2");
		Engine.RunFrames(30);
		Assert.False(modes.TotalObjects[0].activeSelf);
		Assert.True(modes.TotalObjects[2].activeSelf);

		modes.ButtonActions("RateMe");
		Assert.StartsWith("market://details?id=", Application.openedURL);
		Assert.Contains(GirlGameConfigs.mee.skus[5], Logs(() => modes.ButtonActions("UnLockAllLevels")));
	}

	[Fact]
	public void LevelSelectSwipesAndContinuesOnlyOnUnlockedLevels()
	{
		Add<SoundController>();
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		Mode1LevelsScript levels = Add<Mode1LevelsScript>(18);
		levels.TotalObjects[2].SetActive(false);
		Engine.RunFrames(1);
		// With UnlockedLevels 3, exactly three locks are hidden, including index 2 for level 3.
		Assert.Equal(3, levels.Locks.Count(l => !l.activeSelf));
		Assert.False(levels.Locks[2].activeSelf);

		// A one-pixel drag leaves ClickedLevel at 3. A drag from 800 to 300 moves forward one
		// level, to 4.
		Swipe(301, 300);
		Assert.Equal(3, PlayerPrefs.GetInt("ClickedLevel"));
		Swipe(800, 300);
		Assert.Equal(4, PlayerPrefs.GetInt("ClickedLevel"));
		// Continue on a locked level sets no scene to load and shows TotalObjects[0] instead.
		levels.ButtonActions("Continue");
		Engine.RunFrames(30);
		Assert.Null(Loading.LevelToLoad);
		Assert.True(levels.TotalObjects[0].activeSelf);

		// Dragging from 300 to 800 goes back to level 3, where Continue queues "Level3".
		Swipe(300, 800);
		levels.ButtonActions("Continue");
		Assert.Equal("Level3", Loading.LevelToLoad);
		Engine.RunFrames(30);
		Assert.False(levels.TotalObjects[0].activeSelf);
		Assert.True(levels.TotalObjects[2].activeSelf);
	}

	[Fact]
	public void ModeTwoAndThreeSwipeWithinTheirLevels()
	{
		Add<SoundController>();
		PlayerPrefs.SetInt("UnlockedLevels", 18);
		Mode2LevelsScript mode2 = Add<Mode2LevelsScript>(18);
		Mode3LevelsScript mode3 = Add<Mode3LevelsScript>(18);
		Engine.RunFrames(1);
		// The counters start at 12 and 18. Each 300-to-800 swipe lowers both by one, so six swipes
		// give 7 and 13.
		Assert.Equal(new[] { 12, 18 }, new[] { mode2.CurrentCountForLevelsel1, mode3.CurrentCountForLevelsel1 });
		for (int i = 0; i < 6; i++)
		{
			Swipe(300, 800);
		}
		Assert.Equal(new[] { 7, 13 }, new[] { mode2.CurrentCountForLevelsel1, mode3.CurrentCountForLevelsel1 });
		// Dot index 12 is zero-based and so matches level 13.
		Assert.Same(mode3.SelectedDot, mode3.Dots[12].sprite);
		Swipe(800, 300);
		Assert.Equal(new[] { 8, 14 }, new[] { mode2.CurrentCountForLevelsel1, mode3.CurrentCountForLevelsel1 });
		// The small time step over 60 frames lets the slide settle before the image position is
		// read to one decimal place.
		Engine.RunFrames(60, 0.1f);
		Swipe(300, 800);
		Engine.RunFrames(60, 0.1f);
		Assert.Equal(2550, mode2.Level4Image.rectTransform.localPosition.x, 1);
	}

	[Fact]
	public void TrainSelectBuysATrainOnlyWithEnoughCoins()
	{
		Add<SoundController>();
		PlayerPrefs.SetInt("SelTrain", 1);
		PlayerPrefs.SetInt("TotalScore", 20000);
		TrainSelectionScript trains = Add<TrainSelectionScript>(6);
		Engine.RunFrames(2);
		// Train 1 is unlocked, so it shows Available rather than a price.
		Assert.Equal("Available", trains.TrainCostText.text);

		trains.ButtonActions("Next");
		Engine.RunFrames(1);
		Assert.Equal("25000", trains.TrainCostText.text);
		Assert.Equal(1, trains.AlLTrains.Count(t => t.activeSelf));
		Assert.True(trains.AlLTrains[1].activeSelf);
		// Buying the next train at 25000 with only 20000 coins changes neither the unlock flag nor
		// the balance.
		trains.ButtonActions("BuyBtn");
		Engine.RunFrames(30);
		Assert.Equal(0, PlayerPrefs.GetInt("Train2Unlocked"));
		Assert.Equal(20000, PlayerPrefs.GetInt("TotalScore"));

		// With 30000 coins the buy succeeds: 30000 - 25000 leaves 5000, and the Continue button
		// appears.
		PlayerPrefs.SetInt("TotalScore", 30000);
		trains.ButtonActions("BuyBtn");
		Engine.RunFrames(30);
		Assert.Equal(1, PlayerPrefs.GetInt("Train2Unlocked"));
		Assert.Equal("5000", trains.TotalCoins.text);
		Assert.Equal("Available", trains.TrainCostText.text);
		Assert.True(trains.ContinueBtn.activeSelf);
	}

	[Fact]
	public void TrainSelectEarnsCoinsGoesBackAndContinues()
	{
		Add<SoundController>();
		Ads();
		PlayerPrefs.SetInt("SelTrain", 2);
		PlayerPrefs.SetInt("ClickedLevel", 8);
		TrainSelectionScript trains = Add<TrainSelectionScript>(6);
		trains.TotalObjects[2].SetActive(false);
		Engine.RunFrames(1);

		// AddCoins grants 500 right away, starting from an empty balance.
		trains.ButtonActions("AddCoins");
		Assert.Equal(500, PlayerPrefs.GetInt("TotalScore"));
		Assert.Contains(GirlGameConfigs.mee.skus[6], Logs(() => trains.ButtonActions("UnLockAllTrains")));

		trains.ButtonActions("BackBtn");
		Engine.RunFrames(30);
		Assert.True(trains.TotalObjects[2].activeSelf);
		Assert.False(trains.TotalObjects[0].activeSelf);

		// Train 3 is preset as unlocked, so Next from train 2 lands on a train that Continue
		// accepts. Continue then stores SelTrain 3 and loads the Loading scene.
		PlayerPrefs.SetInt("Train3Unlocked", 1);
		trains.ButtonActions("Next");
		trains.ButtonActions("ContinueBtn");
		Engine.RunFrames(30);
		Assert.Equal(3, PlayerPrefs.GetInt("SelTrain"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void StoreShowsCachedPricesAndGrantsNothingUnpaid()
	{
		Add<SoundController>();
		Ads();
		Engine.RunFrames(1);
		// A price cached under a sku's key replaces BUY on that pack's button. Packs with nothing
		// cached keep BUY.
		PlayerPrefs.SetString(GirlGameConfigs.mee.skus[2], "$1.99");
		StoreScript store = Add<StoreScript>(7);
		Engine.RunFrames(1);
		Assert.Equal(new[] { "BUY", "BUY", "$1.99" }, store.BuyPrices.Take(3).Select(p => p.text));

		Assert.Contains(GirlGameConfigs.mee.skus[3], Logs(() => store.ButtonActions("Pack3")));
		Assert.Contains(GirlGameConfigs.mee.skus[0], Logs(() => store.ButtonActions("NoAds")));
		// Starting a purchase grants nothing: no coins and no NoAdsDone key until a success
		// callback arrives.
		Engine.RunFrames(10);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
		Assert.False(PlayerPrefs.HasKey(GirlGameConfigs.NoAdsDone));

		store.ButtonActions("BackBtn");
		Engine.RunFrames(30);
		Assert.False(store.TotalObjects[0].activeSelf);
	}

	[Fact]
	public void PromoPanelTogglesOnTheChainAndPagesThroughAds()
	{
		TopPullerManager promo = Add<TopPullerManager>();
		Engine.RunFrames(1);
		// The first click pulls the panel down. A second click straight away does not retract it,
		// so IsPulled stays true.
		promo.ButtonActions("Clicking");
		Assert.True(promo.BlackImage.activeSelf);
		Assert.False(promo.MenuObj.activeSelf);
		Assert.Equal(1, promo.ChainAnimator.GetInteger("PulledValue"));
		promo.ButtonActions("Clicking");
		Assert.True(promo.IsPulled);

		// Three Nexts and one Prev end on the second of the three ads.
		promo.ButtonActions("Next");
		promo.ButtonActions("Next");
		promo.ButtonActions("Next");
		promo.ButtonActions("Prev");
		Assert.Equal(new[] { false, true, false }, promo.OtherGameAdds.Select(a => a.activeSelf));
		promo.ButtonActions("Ad2");
		Assert.StartsWith("market://details?id=", Application.openedURL);

		// After 30 frames PulledValue is back to 0, and the next click retracts the panel. Close
		// also hides the black overlay and brings TopObj back.
		Engine.RunFrames(30);
		Assert.Equal(0, promo.ChainAnimator.GetInteger("PulledValue"));
		promo.ButtonActions("Clicking");
		Assert.False(promo.BlackImage.activeSelf);
		Engine.RunFrames(30);
		promo.ButtonActions("Clicking");
		promo.ButtonActions("Close");
		Assert.True(promo.TopObj.activeSelf);
		Assert.False(promo.BlackImage.activeSelf);
		Engine.RunFrames(30);
		promo.ButtonActions("Clicking");
		Assert.True(promo.BlackImage.activeSelf);
	}

	[Fact]
	public void MoreGamesButtonsOpenThePromoPanel()
	{
		Add<SoundController>();
		TopPullerManager promo = Add<TopPullerManager>();
		// The level screen's MoreGames reaches the promo panel through NewUI.TopPuller, so that
		// link must be set first.
		new GameObject("NewUI").AddComponent<NewUI>().TopPuller = promo;
		Mode2LevelsScript levels = Add<Mode2LevelsScript>(18);
		PlayerPrefs.SetInt("UnlockedLevels", 7);
		Engine.RunFrames(1);
		levels.ButtonActions("MoreGames");
		Assert.True(promo.IsPulled);
		Assert.True(promo.BlackImage.activeSelf);
	}

	[Fact]
	public void GrantedPurchasesGiveWhatEachSkuSells()
	{
		CallBAcksVideoInapps notifier = Ads();
		Engine.RunFrames(1);
		foreach (string sku in GirlGameConfigs.mee.skus)
		{
			// Granting every sku together yields 325000 coins, all 18 levels, no ads, and trains 2
			// through 6, which is Range(2, 5).
			notifier.InappSuccessCallBacks(new GooglePurchase { productId = sku });
		}
		Assert.Equal("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
		Assert.True(GirlGameConfigs.no4Popups);
		Assert.Equal(325000, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(18, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.True(Enumerable.Range(2, 5).All(n => PlayerPrefs.GetInt("Train" + n + "Unlocked") == 1));
	}

	[Fact]
	public void CoinVideosPayOnlyWhenWatchedFully()
	{
		CallBAcksVideoInapps notifier = Ads();
		Engine.RunFrames(1);
		GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoinsnormal;
		// An unfinished video (false) pays nothing. A normal and a double coin video together pay
		// 1500.
		notifier.VideoWatchedCallBacks(false);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));

		GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoinsnormal);
		GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoinsDouble);
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void PromoCodeWorksOnce()
	{
		CallBAcksVideoInapps notifier = Ads();
		// "yes" grants 5000 once. A repeat logs "already used", "no" logs "Invalid", and the
		// balance stays at 5000.
		Assert.Contains("Successfully", Logs(() => notifier.onPromoCodeCallBack("yes")));
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalScore"));
		Assert.Contains("already used", Logs(() => notifier.onPromoCodeCallBack("yes")));
		Assert.Contains("Invalid", Logs(() => notifier.onPromoCodeCallBack("no")));
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void LoadingSceneLoadsTheChosenLevel()
	{
		Loading.LevelToLoad = "Level3";
		// Registering a factory for the scene lets LoadLevel build a Loading component. Within two
		// frames it loads LevelToLoad.
		Engine.Scenes["Loading"] = () => new GameObject("Loading").AddComponent<Loading>();
		Application.LoadLevel("Loading");
		Engine.RunFrames(2);
		Assert.Equal("Level3", Application.loadedLevelName);
	}
}

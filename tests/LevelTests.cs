/*
 * Plays arcade levels through commands and checks the objective dialog, coins, checkpoints,
 * crashes, the finish reward, the countdown, pausing and the control choices. Most tests go
 * through Play, which saves mode, vehicle and level before opening that level's scene and
 * confirming the objective. Tests that need the ads go through PlayFromTheMenu instead.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	// Arcade level N with the first vehicle, the objective confirmed.
	void Play(int level, params string[] commands)
	{
		Set("SelectedMode", 1);
		Set("SelectedBus", 1);
		Set("CurrentEnv", level);
		Open("Level" + level, "click OK");
		Run(commands);
	}

	// The way a player gets there, with the ads initialized.
	void PlayFromTheMenu(params string[] commands)
	{
		Open("MainMenu", "click Play", "click Arcade", "click Skip", "click Select", "click Level1", "wait 1", "click OK");
		Run(commands);
	}

	[Fact]
	public void TheLevelAndVehicleAppearAndOkStartsTheRun()
	{
		Set("SelectedMode", 1);
		Set("SelectedBus", 2);
		Set("CurrentEnv", 6);
		// No OK here, so the first checks see the objective dialog up and the controls hidden.
		Open("Level6");
		Assert.True(Shown("level1(Clone)"));
		Assert.True(Shown("Bicycle2"));
		Assert.False(Shown("Bicycle1"));
		Assert.True(Shown("ObjectiveDialog"));
		Assert.False(Shown("AllControls"));
		Run("click OK", "wait 10");
		Assert.False(Shown("ObjectiveDialog"));
		Assert.True(Shown("Controls"));
		Assert.True(GameplayScript.isGameStarted);
		// The countdown's readings agree. After 10 seconds, 89 − 10 = 79 shows as 1 : 19, and in
		// the timer test 89 − 85 = 4 shows as 0 : 04.
		Assert.Equal("1 : 19", Text("Timer"));
	}

	[Fact]
	public void ACoinAddsTenWithItsSoundAndPopup()
	{
		Set("Coin", 20);
		// A coin adds 10, so 20 becomes 30. The coin text stays empty until a second later.
		Play(1, "enter Coin");
		Assert.Equal(30, Pref("Coin"));
		Assert.False(Shown("Coin"));
		Assert.True(Shown("CoinPopup"));
		Assert.Contains("[sound] coinSound", Output);
		Assert.Equal("", Text("CoinText"));
		Run("wait 1");
		Assert.Equal("30", Text("CoinText"));
	}

	[Fact]
	public void ACheckpointSoundsOnce()
	{
		Play(1, "enter Checkpoint", "enter Checkpoint");
		Assert.Equal(1, Count("[sound] chkPoint"));
	}

	[Fact]
	public void ACrashBanksTheCoinsAndEndsInTheFailDialog()
	{
		Set("UserCash", 100);
		Set("Coin", 30);
		// A crash moves the collected coins into the cash, 100 + 30 = 130, and sets Coin back to
		// 0. The level-failed image shows within a second and the fail dialog 3.5 seconds after
		// that.
		Play(1, "hit Obstacle");
		Assert.Contains("[sound] enemy", Output);
		// The crash hides the Bicycles object and shows a copy of Bicycle1.
		Assert.True(Shown("Bicycle1(Clone)"));
		Assert.False(Shown("Bicycles"));
		Run("wait 1");
		Assert.Equal(130, Pref("UserCash"));
		Assert.Equal(0, Pref("Coin"));
		Assert.True(ImageShown("LevelFailed"));
		Run("wait 3.5");
		Assert.True(Shown("GameFailDialog"));
		Assert.Contains("[ad] interstitial", Output);
		Assert.Equal(0f, Time.timeScale);
		Run("click Restart");
		Assert.Equal("Level1", Scene);
		Assert.True(Shown("ObjectiveDialog"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void FailDialogHomeShowsAnAdAndLoadsTheMainMenu()
	{
		PlayFromTheMenu("hit Obstacle", "wait 5", "click Home");
		Assert.Contains("[ad] video", Output);
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void TheFinishPaysTheRewardUnlocksTheNextLevelAndShowsTheCompleteDialog()
	{
		Set("UserCash", 100);
		Set("Coin", 30);
		Set("totalLevels1", 3);
		Play(3, "enter Finish");
		Assert.True(Shown("FinishCamera"));
		Assert.False(Shown("Main Camera"));
		Assert.True(Shown("Fireworks"));
		Assert.Contains("[particles] Finish", Output);
		Run("wait 5");
		// The finish pays 3000 on top of the cash and the banked coins: 100 + 30 + 3000 = 3130.
		// Level 3 was the last open one, so the count rises to 4.
		Assert.Equal(3130, Pref("UserCash"));
		Assert.Equal(0, Pref("Coin"));
		Assert.Equal(4, Pref("totalLevels1"));
		Assert.True(Shown("GameCompleteDialog"));
		Assert.Equal("3000", Text("RewardText"));
		Assert.False(Shown("Controls"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing()
	{
		Set("totalLevels1", 5);
		Play(3, "enter Finish", "wait 5");
		// Cash starts unset, so the result is 0 + 3000. With 5 levels open, finishing level 3
		// leaves the count at 5.
		Assert.Equal(3000, Pref("UserCash"));
		Assert.Equal(5, Pref("totalLevels1"));
	}

	[Fact]
	public void NextLoadsTheNextLevel()
	{
		Play(1, "enter Finish", "wait 5", "click Next");
		Assert.Equal("Level2", Scene);
		Assert.Equal(2, Pref("CurrentEnv"));
		Assert.True(Shown("level2(Clone)"));
	}

	[Fact]
	public void NextAfterTheTenthLoadsTheMainMenu()
	{
		Set("totalLevels1", 10);
		Set("CurrentLevel1", 10);
		Play(10, "enter Finish", "wait 5", "click Next");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void CompleteDialogRestartsAndGoesHome()
	{
		Play(2, "enter Finish", "wait 5", "click Restart");
		Assert.Equal("Level2", Scene);
		Assert.Equal(1f, Time.timeScale);
		Run("click OK", "enter Finish", "wait 5", "click Home");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void TheTimerRunningOutEndsInTheFailDialog()
	{
		Play(1, "wait 85");
		Assert.Equal("0 : 04", Text("Timer"));
		Run("wait 9");
		Assert.True(Shown("GameFailDialog"));
	}

	[Fact]
	public void PauseShowsAnAdAndTheDialogThenFreezesAndResumeCloses()
	{
		PlayFromTheMenu("click Pause", "wait 0.5");
		Assert.Contains("[ad] video", Output);
		Assert.True(Shown("PauseDialog"));
		Assert.False(Shown("AllControls"));
		// Half a second after Pause the dialog is up but time still runs. By a full second it is
		// frozen.
		Assert.Equal(1f, Time.timeScale);
		Run("wait 0.5");
		Assert.Equal(0f, Time.timeScale);
		Run("click Resume", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("PauseDialog"));
		Assert.True(Shown("AllControls"));
		Assert.False(PauseMenuScript.isGamePaused);
	}

	[Fact]
	public void PauseRestartsAndGoesHome()
	{
		Play(1, "click Pause", "wait 1", "click Restart");
		Assert.Equal("Level1", Scene);
		Assert.Equal(1f, Time.timeScale);
		Run("click OK", "click Pause", "wait 1", "click Home");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void PauseControlChoicesSwitchTheControlsShown()
	{
		Play(1, "click Pause", "wait 1", "click SteeringOption", "click Resume");
		// Controls are saved as 1 for steering, 2 for buttons and 3 for tilt.
		Assert.Equal(1, Pref("Controls"));
		Assert.True(Shown("Steering"));
		Assert.False(Shown("LeftButton"));
		Run("wait 1", "click Pause", "wait 1", "click TiltOption");
		Assert.Equal(3, Pref("Controls"));
		Assert.True(Shown("TiltTick"));
		Assert.False(Shown("SteeringTick"));
		Run("click Resume", "wait 1", "click Pause", "wait 1", "click ButtonsOption", "click Resume");
		Assert.Equal(2, Pref("Controls"));
		Assert.True(Shown("LeftButton"));
		Assert.False(Shown("Steering"));
	}

	[Fact]
	public void NitroSoundsWhilePressed()
	{
		Play(1, "click Nitro");
		// EndsWith requires the nitro sound's start and stop to be the last two printed lines.
		// Removing carriage returns lets the check pass where lines end in \r\n.
		Assert.EndsWith("[sound] NitroSound\n[sound stop] NitroSound\n", Output.Replace("\r", ""));
	}
}

/*
 * Drives the time-trial endless run through commands and checks the screen, PlayerPrefs and the
 * open scene afterwards. Every test enters through Ride, which saves the mode and vehicle, opens
 * the scene and confirms its opening dialog before running the test's own commands.
 */
using UnityEngine;
using Xunit;

public class EndLessTests : GameTest
{
	void Ride(params string[] commands)
	{
		// Mode 2 is time trial, and vehicle 3 is what makes Bicycle3 appear in the first test.
		Set("SelectedMode", 2);
		Set("SelectedBus", 3);
		Open("EndLess", "click OK");
		Run(commands);
	}

	[Fact]
	public void EndLessOpensWithTheVehicleAndNoTimer()
	{
		Ride("wait 100");
		Assert.True(Shown("Bicycle3"));
		Assert.False(Shown("TimerPanel"));
		Assert.False(Shown("GameFailDialog"));
	}

	[Fact]
	public void DistanceFollowsTheRigInWholeUnits()
	{
		// Distance is cut to whole units, not rounded. 7.9 shows 7, and 5 more makes 12.9, shown
		// and saved as 12.
		Ride("drive 7.9");
		Assert.Equal("7", Text("DistanceText"));
		Assert.Equal(7, Pref("Score"));
		Run("drive 5");
		Assert.Equal("12", Text("DistanceText"));
		Assert.Equal(12, Pref("Score"));
	}

	[Fact]
	public void ANewBestShowsTheBadgeAndIsSavedAndResetClearsIt()
	{
		Set("High", 5);
		// The wait lets the crash reach the fail dialog. 12 beats the stored best of 5, so both
		// scores read 12.
		Ride("drive 12", "hit Obstacle", "wait 5");
		Assert.True(Shown("GameFailDialog"));
		Assert.Equal(":  12", Text("CurrentScore"));
		Assert.Equal(":  12", Text("BestScore"));
		Assert.True(ImageShown("NewBest"));
		Assert.Equal(12, Pref("High"));
		Run("click Reset");
		Assert.Equal(":  0", Text("CurrentScore"));
		Assert.Equal(":  0", Text("BestScore"));
		Assert.Equal(0, Pref("High"));
	}

	[Fact]
	public void ALowerScoreKeepsTheBest()
	{
		Set("High", 50);
		Ride("drive 12", "hit Obstacle", "wait 5");
		Assert.Equal(":  12", Text("CurrentScore"));
		Assert.Equal(":  50", Text("BestScore"));
		Assert.False(ImageShown("NewBest"));
		Assert.Equal(50, Pref("High"));
	}

	[Fact]
	public void FailDialogRestartsAndGoesHome()
	{
		Ride("hit Obstacle", "wait 5", "click Restart");
		Assert.Equal("EndLess", Scene);
		Assert.Equal(1f, Time.timeScale);
		Run("hit Obstacle", "wait 5", "click Home");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void TheCrashPlaneFreezesPlayAndShowsTheVideoButton()
	{
		Ride("enter CrashPlane");
		Assert.False(Shown("AllControls"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("VideoButton"));
	}

	[Fact]
	public void EscapeReturnsToTheMainMenu()
	{
		Ride("key Escape");
		Assert.Equal("MainMenu", Scene);
	}
}

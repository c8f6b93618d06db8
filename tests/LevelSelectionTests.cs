/*
 * Checks the level-selection screen: which levels the saved count opens, which mode image shows,
 * and what a click on an open level, a locked level or Back leads to.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : GameTest
{
	static bool Enabled(string name) => GameObject.Find(name).GetComponent<Button>().enabled;

	[Fact]
	public void OnAFirstRunOnlyLevelOneIsOpen()
	{
		Set("SelectedMode", 1);
		Open("LevelSelection");
		Assert.False(Shown("Lock1"));
		Assert.True(Enabled("Level1"));
		Assert.True(Shown("Lock2"));
		Assert.False(Enabled("Level2"));
	}

	[Fact]
	public void LocksHideAndButtonsEnableUpToTheStoredCount()
	{
		Set("SelectedMode", 1);
		// totalLevels1 is the number of open levels. With 3, Lock3 is hidden and Level4 stays
		// locked.
		Set("totalLevels1", 3);
		Open("LevelSelection");
		Assert.False(Shown("Lock3"));
		Assert.True(Enabled("Level3"));
		Assert.True(Shown("Lock4"));
		Assert.False(Enabled("Level4"));
		Assert.True(Shown("TimeModeImage"));
		Assert.False(Shown("ArcadeModeImage"));
	}

	[Fact]
	public void TimeTrialShowsTheOtherModeImageAndTheArcadeUnlocks()
	{
		Set("SelectedMode", 2);
		// Time trial reads the same totalLevels1 count as arcade.
		Set("totalLevels1", 3);
		Open("LevelSelection");
		Assert.True(Shown("ArcadeModeImage"));
		Assert.False(Shown("TimeModeImage"));
		Assert.False(Shown("Lock3"));
		Assert.True(Enabled("Level3"));
		Assert.True(Shown("Lock4"));
	}

	[Fact]
	public void AnOpenLevelSavesItsNumberShowsAnAdAndLoads()
	{
		Set("SelectedMode", 1);
		Set("SelectedBus", 1);
		Set("totalLevels1", 3);
		Open("LevelSelection", "click Level3");
		Assert.Equal(3, Pref("CurrentEnv"));
		Assert.True(ImageShown("Loading"));
		// The interstitial comes between 0.4 and 0.6 seconds after the click, and the level loads
		// within half a second more.
		Run("wait 0.4");
		Assert.DoesNotContain("[ad] interstitial", Output);
		Run("wait 0.2");
		Assert.Contains("[ad] interstitial", Output);
		Assert.Equal("LevelSelection", Scene);
		Run("wait 0.5");
		Assert.Equal("Level3", Scene);
	}

	[Fact]
	public void ALockedLevelDoesNothing()
	{
		Set("SelectedMode", 1);
		Open("LevelSelection", "click Level2", "wait 1");
		// CurrentEnv reads 0, what GetInt gives for a key never saved, because the locked click
		// stored nothing.
		Assert.Equal(0, Pref("CurrentEnv"));
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void BackShowsAnAdAndLoadsVehicleSelection()
	{
		Open("MainMenu", "click Play", "click Arcade", "click Skip", "click Select", "click Back");
		Assert.Contains("[ad] video", Output);
		Assert.Equal("VehicleSelection", Scene);
	}
}

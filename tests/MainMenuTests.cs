/*
 * Checks the main menu: the saved cash and the music on opening, panels that swap on Play and
 * Settings, the sound and music toggles, the saved control and mode choices, rewarded videos, the
 * exit dialog, the rate dialog and the store links.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void OpensWithSavedCashAndMusic()
	{
		Set("UserCash", 1200);
		Open("MainMenu");
		Assert.Equal("1200", Text("CashText"));
		Assert.Contains("[sound] MUSIC", Output);
	}

	[Fact]
	public void PlayShowsModeChoiceAndBackReturns()
	{
		Open("MainMenu", "click Play");
		Assert.True(Shown("ModeSelection"));
		Assert.False(Shown("MainMenuButtons"));
		Run("click ModeBack");
		Assert.True(Shown("MainMenuButtons"));
		Assert.False(Shown("ModeSelection"));
	}

	[Fact]
	public void SettingsOpenAndClose()
	{
		Open("MainMenu", "click Settings");
		Assert.True(Shown("SettingDialog"));
		Assert.False(Shown("MainMenuButtons"));
		Run("click SettingBack");
		Assert.False(Shown("SettingDialog"));
		Assert.True(Shown("MainMenuButtons"));
	}

	[Fact]
	public void SoundToggleSwitchesSettingAndIndicator()
	{
		Open("MainMenu", "click Settings", "click Sound");
		// Sound set to 1 hides the SoundOn indicator, so 1 stands for off and 0 for on. Music
		// below works the same way.
		Assert.Equal(1, Pref("Sound"));
		Assert.False(Shown("SoundOn"));
		Run("click Sound");
		Assert.Equal(0, Pref("Sound"));
		Assert.True(Shown("SoundOn"));
	}

	[Fact]
	public void MusicToggleStopsAndStartsTheMusic()
	{
		Open("MainMenu", "click Settings", "click Music");
		Assert.Equal(1, Pref("Music"));
		Assert.False(Shown("MusicOn"));
		Assert.Contains("[sound stop] MUSIC", Output);
		Run("click Music");
		Assert.Equal(0, Pref("Music"));
		Assert.True(Shown("MusicOn"));
		// MUSIC was started once on opening and once more when switched back on.
		Assert.Equal(2, Count("[sound] MUSIC"));
	}

	[Fact]
	public void ControlChoiceIsSaved()
	{
		Open("MainMenu", "click Settings", "click TiltControls");
		Assert.Equal("Tilt", PlayerPrefs.GetString("UserControls"));
	}

	[Theory]
	[InlineData("Arcade", 1)]
	[InlineData("TimeTrial", 2)]
	public void ModeChoiceIsSavedAndLoadsVehicleSelection(string button, int mode)
	{
		// Arcade is saved as mode 1 and time trial as 2, and either choice loads the vehicle
		// screen at once.
		Open("MainMenu", "click Play", "click " + button);
		Assert.Equal(mode, Pref("SelectedMode"));
		Assert.Equal("VehicleSelection", Scene);
	}

	[Fact]
	public void AWatchedVideoAddsCash()
	{
		Set("UserCash", 100);
		// A skipped video leaves the cash as it was. Only a finished one adds 500, so 100 becomes
		// 600.
		Open("MainMenu", "click VideoButton", "ad Skipped");
		Assert.Equal(100, Pref("UserCash"));
		Run("click VideoButton", "ad Finished");
		Assert.Equal("600", Text("CashText"));
		Assert.Equal(600, Pref("UserCash"));
		Assert.Contains("[ad] video", Output);
	}

	[Theory]
	[InlineData("key Escape")]
	[InlineData("click Quit")]
	public void ExitShowsAdAndDialogThatNoCloses(string command)
	{
		Open("MainMenu", command);
		Assert.Contains("[ad] video", Output);
		Assert.True(Shown("ExitDialog"));
		Run("click No", "wait 1");
		Assert.False(Shown("ExitDialog"));
		Assert.False(Host.Quitted);
	}

	[Fact]
	public void YesQuits()
	{
		Open("MainMenu", "click Quit", "click Yes");
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void RateDialogComesUpOnTheThirdOpening()
	{
		// The openings are counted, so the dialog stays away on the first two and appears on the
		// third. The later tests set ShowRateDialog to 3 to get it on a single opening.
		Open("MainMenu");
		Open("MainMenu");
		Assert.False(Shown("RateUsDialog"));
		Open("MainMenu");
		Assert.True(Shown("RateUsDialog"));
	}

	[Fact]
	public void LikeSavesTheRatingAndOpensTheStorePage()
	{
		Set("ShowRateDialog", 3);
		Open("MainMenu", "click Like", "wait 1");
		// Like saves AlreadyRated as 1, and with it the dialog stays closed at a later opening,
		// even with the count at 6.
		Assert.Equal(1, Pref("AlreadyRated"));
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.bike.parkour.simulator", Output);
		Assert.False(Shown("RateUsDialog"));
		Set("ShowRateDialog", 6);
		Open("MainMenu");
		Assert.False(Shown("RateUsDialog"));
	}

	[Fact]
	public void LaterClosesTheRateDialog()
	{
		Set("ShowRateDialog", 3);
		Open("MainMenu", "click Later", "wait 1");
		Assert.False(Shown("RateUsDialog"));
		// Later closes the dialog but saves no rating.
		Assert.Equal(0, Pref("AlreadyRated"));
	}

	[Fact]
	public void MoreAppsAndGameIconsOpenStorePages()
	{
		Open("MainMenu", "click MoreApps", "click Icon1", "click Icon2");
		Assert.Contains("[url] https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID", Output);
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.insane.monster.car.stunts", Output);
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.atv.quad.pro.racing.simulator", Output);
	}
}

using System;
using UnityEngine;
using UnityEngine.UI;

// The scenes in build order, each with just the objects its scripts name, in the state they expect
// at start, and a button for each handler; and the Resources prefabs as blank placeholders.
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("MainMenu", MainMenu);
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
		Make(name, parent, active).AddComponent<T>();

	static GameObject Button(string name, GameObject parent, params Action[] onClick)
	{
		var button = Add<Button>(name, parent);
		foreach (var call in onClick) button.onClick.AddListener(call);
		return button.gameObject;
	}

	// A dialog's two animated halves, the top and the bottom.
	static (Animator, Animator) Halves(GameObject dialog) =>
		(Add<Animator>(dialog.name + "Top", dialog), Add<Animator>(dialog.name + "Bottom", dialog));

	static void MainMenu()
	{
		Add<AudioSource>("MUSIC");
		Add<AudioSource>("buttonclick");
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAds");
		var menu = Add<MainMenuScript>("_MainMenu");
		var canvas = Make("Canvas");
		menu.CashText = Add<Text>("CashText", canvas);
		menu.MainMenuButtons = Make("MainMenuButtons", canvas);
		Button("Play", menu.MainMenuButtons, menu.PlayButtonClicked);
		Button("Settings", menu.MainMenuButtons, menu.OnSettingClicked);
		Button("Quit", menu.MainMenuButtons, menu.QuitButtonClicked);
		Button("MoreApps", menu.MainMenuButtons, menu.MoreAppsButtonClicked);
		Button("Icon1", menu.MainMenuButtons, menu.icon1);
		Button("Icon2", menu.MainMenuButtons, menu.icon2);
		menu.VideoButton = Button("VideoButton", canvas, menu.VideoButtonClicked);
		menu.ModeSelection = Make("ModeSelection", canvas, false);
		Button("Arcade", menu.ModeSelection, menu.ArcadeModeClicked);
		Button("TimeTrial", menu.ModeSelection, menu.TimeTrialModeClicked);
		Button("ModeBack", menu.ModeSelection, menu.OnModeSelectionBack);
		menu.SettingDialog = Make("SettingDialog", canvas, false);
		Make("SoundOn", Button("Sound", menu.SettingDialog, menu.OnSoundToggleButtonClick));
		Make("MusicOn", Button("Music", menu.SettingDialog, menu.OnMusicToggleButtonClick));
		foreach (var controls in new[] { "Buttons", "Steering", "Tilt" })
			Button(controls + "Controls", menu.SettingDialog, () => menu.UserControlsSelection(controls));
		Button("SettingBack", menu.SettingDialog, menu.OnSettingBackButtonClicked);
		menu.RateUsDialog = Make("RateUsDialog", canvas, false);
		(menu.Up1, menu.down1) = Halves(menu.RateUsDialog);
		Button("Like", menu.RateUsDialog, menu.LikeButtonClicked);
		Button("Later", menu.RateUsDialog, menu.LaterButtonClicked);
		menu.ExitDialog = Make("ExitDialog", canvas, false);
		(menu.Up, menu.down) = Halves(menu.ExitDialog);
		Button("Yes", menu.ExitDialog, menu.YesButtonClicked);
		Button("No", menu.ExitDialog, menu.NoButtonClicked);
	}
}

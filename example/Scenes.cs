/*
 * Builds each scene as a tree of GameObjects when Host opens it. Register hands Host one builder
 * per scene in build order, plus the prefab names that Resources.Load can return. Each builder
 * creates objects with Make and Add, fills the scripts' fields with those objects, and binds each
 * button's onClick listeners to script methods, so Game's click command reaches a handler through
 * the button's name. Builders run inside Host.Open while building is set, so no Awake runs until
 * the whole scene exists and its fields are filled. Objects made inactive are skipped for Awake,
 * Start and Update while they stay inactive.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The scenes in build order, each with just the objects its scripts name, in the state they expect
// at start, and a button for each handler; and the Resources prefabs as blank placeholders.
public static class Scenes
{
	/// <summary>
	/// Build indices follow call order: MainMenu is 0, VehicleSelection 1, LevelSelection 2, Level1
	/// to Level10 are 3 to 12 and EndLess is 13, so Level5 is index 7; Application.LoadLevel(int)
	/// and loadedLevel use these numbers.
	/// </summary>
	public static void Register()
	{
		Host.AddScene("MainMenu", MainMenu);
		Host.AddScene("VehicleSelection", VehicleSelection);
		Host.AddScene("LevelSelection", LevelSelection);
		// The lambda ignores n, so all ten level scenes are built the same way, as arcade levels.
		for (int n = 1; n <= 10; n++) Host.AddScene("Level" + n, () => Level(false));
		Host.AddScene("EndLess", () => Level(true));
		// Each prefab is a blank object kept out of the scene; Resources.Load gives null for any
		// name not listed, level6 and level8 included.
		foreach (var prefab in new[] { "level1", "level2", "level3", "level4", "level5", "level7", "level9", "level10", "bicycle" })
			Host.AddPrefab(prefab);
		for (int n = 1; n <= 6; n++) Host.AddPrefab("Bicycle" + n);
	}

	/// <summary>
	/// Parenting comes before SetActive; an inactive object hides itself and its whole subtree from
	/// Host.ActiveObjects, so scripts on it or below get no Start or Update.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Creates the object and adds one component of type T, returning the component; callers reach
	/// the object through its gameObject.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
		Make(name, parent, active).AddComponent<T>();

	/// <summary>
	/// The listeners run in the order given on each click, so a button with two actions runs both,
	/// first to last.
	/// </summary>
	static GameObject Button(string name, GameObject parent, params Action[] onClick)
	{
		var button = Add<Button>(name, parent);
		foreach (var call in onClick) button.onClick.AddListener(call);
		return button.gameObject;
	}

	// A dialog's two animated halves, the top and the bottom.
	static (Animator, Animator) Halves(GameObject dialog) =>
		(Add<Animator>(dialog.name + "Top", dialog), Add<Animator>(dialog.name + "Bottom", dialog));

	/// <summary>
	/// ModeSelection, SettingDialog, RateUsDialog and ExitDialog start inactive; the menu buttons
	/// and VideoButton start shown.
	/// </summary>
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
		// SoundOn and MusicOn start active as children of their toggle buttons.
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

	// "_Manager" waits disabled until "Skip" shows the camera and the selection screen.
	static void VehicleSelection()
	{
		Add<AudioSource>("buttonclick");
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAds");
		Add<Image>("Loading").enabled = false;
		var shop = Add<BusSelectionScriptNew>("_Manager");
		// Though disabled, the script still gets Awake after the build, because AwakeTree ignores
		// enabled, but Host.Frame gives it no Start or Update while it stays disabled.
		shop.enabled = false;
		shop.busPrices = new[] { 1000, 2000, 3000, 4000, 5000 };
		var camera = Make("Main Camera");
		// Only Bus5 starts active; Bus6 to Bus10 are hidden children of the camera.
		GameObject Bus(int n) => Make("Bus" + n, camera, n == 5);
		(shop.Bus5, shop.Bus6, shop.Bus7, shop.Bus8, shop.Bus9, shop.Bus10) = (Bus(5), Bus(6), Bus(7), Bus(8), Bus(9), Bus(10));
		shop.engineUpgradeParticle = Make("EngineUpgradeParticle", camera, false);
		var screen = Make("Selection");
		// Skip gets its Button by hand because the Button helper would make a new object; its
		// field named Button holds the Selection screen.
		var skip = Add<skipButtonScript>("Skip");
		(skip.maincmra, skip.Button) = (camera, screen);
		skip.gameObject.AddComponent<Button>().onClick.AddListener(skip.skipButton);
		shop.cashText = Add<Text>("CashText", screen);
		Button("Back", screen, shop.BackButtonClicked);
		shop.leftButton = Button("Left", screen, shop.LeftButtonClicked);
		shop.rightButton = Button("Right", screen, shop.RightButtonClicked);
		Button("Select", screen, shop.SelectButtonClicked);
		shop.Locked = Make("locked", screen, false);
		shop.BuyButton = Button("Buy", screen, shop.BuyButtonClicked);
		// The Button helper has no active flag, so Buy is hidden after its listener is attached.
		shop.BuyButton.SetActive(false);
		shop.BusPriceText = Add<Text>("BusPrice", screen);
		shop.VideoButton = Button("VideoButton", screen, shop.VideoButtonClicked);
		shop.videoButtonForBus = Button("VehicleVideo", screen, shop.VideoButtonClicked1);
		// VideosLeft is a child of the VehicleVideo button, so it shows and hides with that
		// button.
		shop.NoOfButtonClick = Add<Text>("VideosLeft", shop.videoButtonForBus);
		shop.unlockAll = Button("unlockall", screen, shop.unlockAllButtonClicked);
		Button("EngineUpgrade", screen, shop.EngineUpgradeButtonClicked);
		// Both dialogs are top-level objects, not children of Selection, and both start inactive.
		shop.BuyDialog = Make("BuyDialog", null, false);
		(shop.Up, shop.down) = Halves(shop.BuyDialog);
		Button("Yes", shop.BuyDialog, shop.YesButtonClickedBuyDialog);
		Button("No", shop.BuyDialog, shop.NoButtonClickedBuyDialog);
		shop.NotEnoughCashDialog = Make("NotEnoughCashDialog", null, false);
		(shop.Up1, shop.down1) = Halves(shop.NotEnoughCashDialog);
		Button("OK", shop.NotEnoughCashDialog, shop.OkButtonNotEnoughCash);
	}

	// Ten level buttons, each with its lock, passing their index 0 to 9.
	static void LevelSelection()
	{
		Add<AudioSource>("MUSIC");
		Add<AudioSource>("buttonclick");
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAds");
		Add<Image>("Loading").enabled = false;
		var levels = Add<LevelSelectionScript>("_LevelSelection");
		levels.timemodeImage = Make("TimeModeImage");
		levels.AracdeModeImage = Make("ArcadeModeImage");
		// Both arrays hold ten entries, which the loop below fills at indices 0 to 9.
		levels.levels = new GameObject[10];
		levels.locks = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// A copy per pass: without it each lambda would capture the shared loop variable i and
			// every button would pass 10; with it, Level3 passes 2.
			int index = i;
			// Each level button runs SelectButtonClicked, then LevelButtonClicked(index); the
			// level buttons and Back are top-level objects.
			levels.levels[i] = Button("Level" + (i + 1), null, levels.SelectButtonClicked, () => levels.LevelButtonClicked(index));
			// Each lock starts active under its level button.
			levels.locks[i] = Make("Lock" + (i + 1), levels.levels[i]);
		}
		Button("Back", null, levels.BackButtonClicked);
	}

	// A track object that the player's vehicle can meet.
	static GameObject Track(string name, string tag)
	{
		var go = Make(name);
		go.tag = tag;
		// On a trigger, Host.Touch hands each side the other's Collider, so each track object
		// carries one for the vehicle's scripts to receive.
		go.AddComponent<Collider>();
		return go;
	}

	// The ten levels (arcade) and, endless, the EndLess scene (time trial, scored by distance).
	static void Level(bool endless)
	{
		foreach (var sound in new[] { "buttonclick", "GPSound", "LevelFailsound", "LevelCompleteSound", "enemy", "chkPoint", "coinSound" })
			Add<AudioSource>(sound);
		Add<GoogleMobileAdsDemoScript>("GoogleMobileAds");
		var level = Make("_Level");
		// GameplayScript, PauseMenuScript and ObjectiveDialogScript share the one _Level object.
		var game = level.AddComponent<GameplayScript>();
		var pause = level.AddComponent<PauseMenuScript>();
		var objective = level.AddComponent<ObjectiveDialogScript>();
		game.nitrobuttonsound = Add<AudioSource>("NitroSound");
		var camera = Make("Main Camera");
		Add<Image>("Loading").enabled = false;
		Add<Image>("LevelFailed").enabled = false;
		Add<Image>("LevelComplete").enabled = false;
		game.waitImg = Make("WaitImage", null, false);
		var coinText = Add<Text>("CoinText");
		var coinPopup = Make("CoinPopup", null, false);
		coinPopup.AddComponent<coinScript>().coin = coinPopup;
		var coinParticles = Make("CoinParticles", null, false);
		var videoButton = Make("VideoButton", null, false);
		// Game's drive command moves this rig, and its enter and hit commands use the rig's active
		// child, so until a script activates one of the six hidden vehicles, those two commands
		// report no vehicle.
		var rig = Make("Bicycles");
		for (int n = 1; n <= 6; n++)
		{
			var vehicle = Make("Bicycle" + n, rig, false);
			vehicle.tag = "bicycle";
			vehicle.AddComponent<Collider>();
			vehicle.AddComponent<CollisionDetection>();
			var coins = vehicle.AddComponent<coinGetScript>();
			(coins.coinText, coins.coin, coins.pS) = (coinText, coinPopup, coinParticles);
			// Only the endless scene gives each vehicle a videoBtnOn, all pointing at the one
			// hidden VideoButton.
			if (endless) vehicle.AddComponent<videoBtnOn>().videoBtn = videoButton;
		}
		Track("Coin", "coin");
		Track("Checkpoint", "checkpoint");
		Track("Obstacle", "enemy");
		var finish = Track("Finish", "FinishPoint");
		finish.AddComponent<ParticleSystem>();
		finish.AddComponent<particlesScript>();
		var fireworks = finish.AddComponent<prticlesScript>();
		(fireworks.firew, fireworks.cmra, fireworks.main) = (new[] { Make("Fireworks", null, false) }, Make("FinishCamera", null, false), camera);
		// The timer sits under TimerPanel with its Text on the same object, and every level sets
		// its leveltime to 90.
		var timer = Add<TimeTrialScript>("Timer", Make("TimerPanel"));
		timer.gameObject.AddComponent<Text>();
		timer.leveltime = 90;
		game.allcontrols = Make("AllControls");
		// One click on Pause runs game.pausebuttonclicked, then pause.PauseButtonClicked.
		Button("Pause", game.allcontrols, game.pausebuttonclicked, pause.PauseButtonClicked);
		game.Controls = Make("Controls", game.allcontrols);
		// Steering starts hidden while LeftButton and RightButton start shown, and of the three
		// ticks only ButtonsTick starts shown.
		pause.Steering = Make("Steering", game.Controls, false);
		pause.LeftButton = Make("LeftButton", game.Controls);
		pause.RightButton = Make("RightButton", game.Controls);
		// Game's click only invokes onClick, so one click on Nitro runs the press handler, then
		// the release handler, in the same frame.
		Button("Nitro", game.Controls, game.NitroButtonClickedDown, game.NitroButtonClickedUp);
		objective.ObjectiveDialog = Make("ObjectiveDialog");
		Button("OK", objective.ObjectiveDialog, objective.OkButtonClicked);
		// game.pausedialouge and pause.PauseDialog both hold this same hidden object.
		var paused = game.pausedialouge = pause.PauseDialog = Make("PauseDialog", null, false);
		(pause.Up, pause.down) = Halves(paused);
		Button("Resume", paused, pause.ResumeButtonClicked);
		Button("Restart", paused, pause.RestartButtonClicked);
		Button("Home", paused, pause.HomeButtonClicked);
		pause.buttonsTick = Make("ButtonsTick", Button("ButtonsOption", paused, pause.ButtonsOptionClicked));
		pause.steeringTick = Make("SteeringTick", Button("SteeringOption", paused, pause.SteeringOptionClicked), false);
		pause.TiltTick = Make("TiltTick", Button("TiltOption", paused, pause.TiltOptionClicked), false);
		// Add makes the complete dialog inactive, so its GameCompleteScript gets no Awake or Start
		// while it stays inactive.
		var complete = Add<GameCompleteScript>("GameCompleteDialog", null, false);
		game.GameCompleteDialog = complete.gameObject;
		game.RewardText = Add<Text>("RewardText", complete.gameObject);
		Button("Next", complete.gameObject, complete.NextButtonClicked);
		Button("Home", complete.gameObject, complete.HomeButtonClicked);
		Button("Restart", complete.gameObject, complete.RestartButtonClicked);
		// Restart and Home buttons appear under the pause, complete and fail dialogs, and all
		// three dialogs start inactive.
		var failed = game.GameFailDialog = Make("GameFailDialog", null, false);
		// The endless fail dialog shows the current and best score, a hidden NewBest image and a
		// Reset button; arcade levels get GameFailScript with only Restart and Home.
		if (endless)
		{
			var fail = failed.AddComponent<GameFailScript1>();
			fail.CurrentScore = Add<Text>("CurrentScore", failed);
			fail.HighScore1 = Add<Text>("BestScore", failed);
			fail.High = Add<Image>("NewBest", failed);
			fail.High.enabled = false;
			Button("Reset", failed, fail.Reset);
			Button("Restart", failed, fail.RestartButtonClicked);
			Button("Home", failed, fail.HomeButtonClicked);
			// CrashPlane exists only in the endless scene.
			Track("CrashPlane", "CrashPlane");
			var distance = Add<DistanceScript>("DistanceText");
			distance.DistanceText = distance.gameObject.AddComponent<Text>();
			(distance.Startp, distance.PlayerP) = (Make("StartPoint"), rig);
			// The BackKey object with toMainMenu is added only in the endless scene.
			Add<toMainMenu>("BackKey");
		}
		else
		{
			var fail = failed.AddComponent<GameFailScript>();
			Button("Restart", failed, fail.RestartButtonClicked);
			Button("Home", failed, fail.HomeButtonClicked);
		}
	}
}

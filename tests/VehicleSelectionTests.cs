/*
 * Checks the vehicle shop: the Skip step, browsing with the arrows, locks and prices, buying with
 * or without enough cash, selecting in each mode, the engine upgrade, rewarded videos and the
 * unlock-all purchase. Tests needing ads come in through Shop, from the main menu. The others open
 * the scene directly.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class VehicleSelectionTests : GameTest
{
	// Through the main menu, where the ads are initialized.
	void Shop(params string[] commands)
	{
		Open("MainMenu", "click Play", "click Arcade", "click Skip");
		Run(commands);
	}

	[Fact]
	public void SkipShowsTheScreenWithTheFirstVehicleUnlocked()
	{
		Set("UserCash", 700);
		Open("VehicleSelection");
		Assert.False(Shown("Selection"));
		Run("click Skip");
		Assert.False(Shown("Skip"));
		Assert.True(Shown("Selection"));
		Assert.Equal(" 700", Text("CashText"));
		Assert.True(Shown("Bus5"));
		Assert.False(Shown("locked"));
		Assert.False(Shown("Buy"));
	}

	[Fact]
	public void ArrowsBrowseSixVehiclesWithLockAndPrice()
	{
		Open("VehicleSelection", "click Skip");
		Assert.False(Shown("Left"));
		Run("click Right");
		Assert.True(Shown("Bus6"));
		Assert.False(Shown("Bus5"));
		Assert.True(Shown("locked"));
		Assert.True(Shown("Buy"));
		// Prices rise by 1000 per step to the right: Bus6 costs 1000, Bus9 4000 and Bus10 5000.
		// Bus10 is the last, where Right hides, and Left hides on the first.
		Assert.Equal("1000Xps", Text("BusPrice"));
		Assert.True(Shown("Left"));
		Run("click Right", "click Right", "click Right", "click Right");
		Assert.True(Shown("Bus10"));
		Assert.Equal("5000Xps", Text("BusPrice"));
		Assert.False(Shown("Right"));
		Run("click Left");
		Assert.True(Shown("Bus9"));
		Assert.Equal("4000Xps", Text("BusPrice"));
	}

	[Fact]
	public void AnUnlockedVehicleShowsNoLockNorPrice()
	{
		// Shown vehicle BusK reads Bus(K-4)Status, so with Bus3Status set, two steps right reach
		// an unlocked Bus7. The same offset links Bus2Status to Bus6 and Bus5Status to Bus9.
		Set("Bus3Status", 1);
		Open("VehicleSelection", "click Skip", "click Right", "click Right");
		Assert.True(Shown("Bus7"));
		Assert.False(Shown("locked"));
		Assert.False(Shown("Buy"));
		Assert.Equal("", Text("BusPrice"));
	}

	[Fact]
	public void ArrowHandlersWrapAtTheEnds()
	{
		// Left is hidden on the first vehicle, so the handlers are called on the script itself.
		// Left there wraps to the last vehicle (5000, no Right), and Right there wraps back to the
		// first (no price, no Left).
		Open("VehicleSelection", "click Skip");
		var shop = Object.FindObjectOfType<BusSelectionScriptNew>();
		shop.LeftButtonClicked();
		Host.Frame();
		Assert.Equal("5000Xps", Text("BusPrice"));
		Assert.False(Shown("Right"));
		shop.RightButtonClicked();
		Host.Frame();
		Assert.Equal("", Text("BusPrice"));
		Assert.False(Shown("Left"));
	}

	[Fact]
	public void BuyWithTooLittleCashShowsNotEnoughCashUntilOk()
	{
		// Bus6 costs 1000 and the cash is unset, so Buy opens the not-enough-cash dialog instead
		// of the buy dialog.
		Open("VehicleSelection", "click Skip", "click Right", "click Buy");
		Assert.True(Shown("NotEnoughCashDialog"));
		Assert.False(Shown("BuyDialog"));
		Run("click OK", "wait 1");
		Assert.False(Shown("NotEnoughCashDialog"));
		Assert.True(Shown("locked"));
	}

	[Fact]
	public void BuyWithEnoughCashAsksAndYesPaysAndUnlocks()
	{
		Set("UserCash", 1500);
		Shop("click Right", "click Buy");
		Assert.True(Shown("BuyDialog"));
		Run("click No", "wait 1");
		Assert.False(Shown("BuyDialog"));
		Assert.Equal(0, Pref("Bus2Status"));
		// While the dialog asks, the arrows stay hidden: Yes buys the vehicle it was opened for.
		Run("click Buy", "wait 0.5");
		Assert.False(Shown("Left") || Shown("Right"));
		Run("click Yes", "wait 1");
		Assert.False(Shown("BuyDialog"));
		Assert.Equal(1, Pref("Bus2Status"));
		// 1500 − 1000 = 500 left after buying Bus6.
		Assert.Equal(500, Pref("UserCash"));
		Assert.Equal("500", Text("CashText"));
		Assert.False(Shown("locked"));
	}

	[Fact]
	public void SelectInArcadeSavesTheVehicleAndLoadsLevelSelection()
	{
		Set("SelectedMode", 1);
		Set("Bus2Status", 1);
		Open("VehicleSelection", "click Skip", "click Right");
		// The reference is taken before Select so that it still points at this screen's Loading
		// image once LevelSelection, which has its own, is open.
		var loading = GameObject.Find("Loading").GetComponent<UnityEngine.UI.Image>();
		Run("click Select");
		Assert.Equal(2, Pref("SelectedBus"));
		Assert.True(loading.enabled);
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void SelectInTimeTrialShowsAnInterstitialThenLoadsEndLess()
	{
		Set("SelectedMode", 2);
		// In time trial, Select keeps vehicle 1, shows the ad between 0.4 and 0.6 seconds, and
		// loads EndLess about half a second later rather than at once.
		Open("VehicleSelection", "click Skip", "click Select", "wait 0.4");
		Assert.Equal(1, Pref("SelectedBus"));
		Assert.True(ImageShown("Loading"));
		Assert.DoesNotContain("[ad] interstitial", Output);
		Run("wait 0.2");
		Assert.Contains("[ad] interstitial", Output);
		Assert.Equal("VehicleSelection", Scene);
		Run("wait 0.5");
		Assert.Equal("EndLess", Scene);
	}

	[Fact]
	public void SelectOnALockedVehicleStartsBuying()
	{
		Open("VehicleSelection", "click Skip", "click Right", "click Select");
		Assert.True(Shown("NotEnoughCashDialog"));
		Assert.Equal("VehicleSelection", Scene);
	}

	[Fact]
	public void EngineUpgradeCosts500AndShowsItsParticleForThreeSeconds()
	{
		Set("UserCash", 900);
		Open("VehicleSelection", "click Skip", "click EngineUpgrade", "wait 2.8");
		// The upgrade takes 500, so 900 becomes 400, and its particle lasts between 2.8 and 3.1
		// seconds. Upgrading the same vehicle again costs nothing, and 400 is too little for the
		// next vehicle.
		Assert.Equal(400, Pref("UserCash"));
		Assert.Equal("400", Text("CashText"));
		Assert.Equal(1, Pref("Car1EngineStatus"));
		Assert.True(Shown("EngineUpgradeParticle"));
		Run("wait 0.3");
		Assert.False(Shown("EngineUpgradeParticle"));
		Set("UserCash", 1000);
		Run("click EngineUpgrade");
		Assert.Equal(1000, Pref("UserCash"));
		Set("UserCash", 400);
		Run("click Right", "click EngineUpgrade");
		Assert.True(Shown("NotEnoughCashDialog"));
		Assert.Equal(400, Pref("UserCash"));
	}

	[Fact]
	public void AWatchedVideoAddsCash()
	{
		Shop("click VideoButton", "ad Skipped");
		Assert.Equal(0, Pref("UserCash"));
		Run("click VideoButton", "ad Finished");
		Assert.Equal(500, Pref("UserCash"));
		Assert.Equal("500", Text("CashText"));
		Assert.Contains("[ad] video", Output);
	}

	[Fact]
	public void TheThirdVehicleVideoUnlocksTheVehicleShown()
	{
		Shop("click Right", "click Right", "click Right", "click Right", "click VehicleVideo", "ad Failed");
		// A failed video leaves all 3 still needed. Each finished one takes one off, and the third
		// unlocks the vehicle shown, Bus9, saved as Bus5Status.
		Assert.Equal("3", Text("VideosLeft"));
		Run("click VehicleVideo", "ad Finished");
		Assert.Equal("2", Text("VideosLeft"));
		Run("click VehicleVideo", "ad Finished");
		Assert.Equal("1", Text("VideosLeft"));
		Assert.Equal(0, Pref("Bus5Status"));
		Run("click VehicleVideo", "ad Finished");
		Assert.Equal(1, Pref("Bus5Status"));
		Assert.False(Shown("locked"));
	}

	[Fact]
	public void UnpaidUnlockAllChangesNothing()
	{
		Open("VehicleSelection", "click Skip", "click unlockall");
		Assert.Contains("[store] no_ads: purchase not completed", Output);
		Assert.Equal(0, Pref("Bus2Status"));
		Assert.True(Shown("unlockall"));
	}

	[Fact]
	public void PaidUnlockAllUnlocksEverythingAndIsRestoredOnALaterStart()
	{
		Open("VehicleSelection", "click Skip", "click Right", "click unlockall");
		// As in the previous test, the click alone completes nothing. The statuses are read right
		// after this call with no further command, so the unlock follows from the payment.
		StoreInventory.SetPaidForTest(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID, true);
		for (int n = 2; n <= 6; n++)
		{
			Assert.Equal(1, Pref("Bus" + n + "Status"));
			Assert.Equal(1, Pref("Car" + n + "EngineStatus"));
		}
		Assert.False(Shown("locked"));
		Assert.False(Shown("unlockall"));
		// Game.Start here does not run GameTest's constructor, so the product stays paid and the
		// new start still shows everything unlocked.
		Game.Start();
		Open("VehicleSelection", "click Skip");
		Assert.Equal(1, Pref("Bus6Status"));
		Assert.False(Shown("unlockall"));
	}

	[Fact]
	public void BackReturnsToTheMainMenu()
	{
		Open("VehicleSelection", "click Skip", "click Back");
		Assert.Equal("MainMenu", Scene);
	}
}

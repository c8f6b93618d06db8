/*
 * Runs the vehicle selection screen: the player pages through six vehicles with the arrow buttons,
 * and each vehicle is shown as unlocked or locked with a price. Locked vehicles can be bought with
 * saved points, unlocked by watching rewarded ads, or unlocked all at once through a Soomla in-app
 * purchase. The current index lives in currentBus (1 to 6), and ownership, engine upgrades and
 * cash are kept in PlayerPrefs keys. Every change to currentBus or to ownership calls BusStatus,
 * which syncs the lock, buy button and price text. Buying is a two-step flow: BuyButtonClicked
 * opens a dialog, and the Yes, No or Ok handler closes it.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class BusSelectionScriptNew : MonoBehaviour {

	public Text cashText;

	/// <summary>
	/// Animators for the closing animation: Up and down belong to the buy dialog, Up1 and down1 to
	/// the not-enough-cash dialog.
	/// </summary>
	public Animator Up,down,Up1,down1;
	public GameObject BuyButton,Locked;
	/// <summary>
	/// Counts finished ads from the per-vehicle video button over this component's lifetime; the
	/// third one unlocks the current vehicle.
	/// </summary>
	int ButtonClick;
	public Text NoOfButtonClick;
	public GameObject videoButtonForBus;
	/// <summary>
	/// Prices for vehicles 2 to 6, indexed by vehicle number minus 2, so at least five entries are
	/// needed; vehicle 1 has no price.
	/// </summary>
	public int [] busPrices ;
	public Text BusPriceText;
	public GameObject BuyDialog;
	public GameObject NotEnoughCashDialog;
	public GameObject leftButton,rightButton;
	public GameObject VideoButton;
	/// <summary>
	/// The scene objects for vehicles 1 to 6, in that order: vehicle n is Bus(n+4), so vehicle 1 is
	/// Bus5 and vehicle 6 is Bus10.
	/// </summary>
	public GameObject Bus5,Bus6,Bus7,Bus8,Bus9,Bus10;
	private int currentBus;
	public GameObject unlockAll;
	public GameObject EngineUpgradeButton;
	public GameObject engineUpgradeParticle;

	public Text upgradetext;

	void Awake(){
	
		// Subscribed here and removed in OnDestroy, so the static store events never call into a
		// destroyed screen.
		Soomla.Store.StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		Soomla.Store.StoreEvents.OnItemPurchased += onItemPurchased;
	}

	void OnDestroy(){
		Soomla.Store.StoreEvents.OnSoomlaStoreInitialized -= onSoomlaStoreInitialized;
		Soomla.Store.StoreEvents.OnItemPurchased -= onItemPurchased;
	}

	public void onItemPurchased(Soomla.Store.PurchasableVirtualItem pvi, string payload)
	{
		// Buying the lifetime product unlocks every vehicle and engine; purchases of other items
		// are ignored here.
		if (pvi.ItemId.Equals(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID))
		{
			Debug.Log(" On Item Purchased : ");
			UnlockAllEverything();
		}
	}
	// Use this for initialization
	void Start () {

		NoOfButtonClick.text="3";
		currentBus = 1;
		// The static flag persists across scene loads, so the store is initialized only once per
		// run even though this screen can be opened many times.
		if(!GameConstants.soomlaInit)
		{
			GameConstants.soomlaInit = true;
			Soomla.Store.SoomlaStore.Initialize(new SoomlaIAPScript());

		}
		// A player who already owns the lifetime product gets everything unlocked again each time
		// the screen opens.
		if(Soomla.Store.StoreInventory.GetItemBalance(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID) > 0 && Soomla.Store.SoomlaStore.Initialized)
		{
			UnlockAllEverything();
		}
		// Restores normal time, because other screens pause the game (the fail screen sets
		// timeScale to 0).
		Time.timeScale = 1;
		HideAllBuses();
		Bus5.SetActive(true);
		cashText.text=" " + PlayerPrefs.GetInt("UserCash");
	}
	public void unlockAllButtonClicked()
	{
		Soomla.Store.StoreInventory.BuyItem(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID);
		Debug.Log("Inapp Test button clicked : ");
	}
	public void onSoomlaStoreInitialized()
	{
	}
	public void UnlockAllEverything()
	{
		// Marks vehicles 2 to 6 and their engines as owned; vehicle 1 needs no flag because
		// BusStatus and SelectButtonClicked treat it as always unlocked.
		PlayerPrefs.SetInt("Bus2Status",1);
		PlayerPrefs.SetInt("Bus3Status",1);
		PlayerPrefs.SetInt("Bus4Status",1);
		PlayerPrefs.SetInt("Bus5Status",1);
		PlayerPrefs.SetInt("Bus6Status",1);
		
		PlayerPrefs.SetInt("Car2EngineStatus",1);
		PlayerPrefs.SetInt("Car3EngineStatus",1);
		PlayerPrefs.SetInt("Car4EngineStatus",1);
		PlayerPrefs.SetInt("Car5EngineStatus",1);
		PlayerPrefs.SetInt("Car6EngineStatus",1);
	
		
		// Refreshes the current vehicle's lock display so the purchase shows at once.
		BusStatus(currentBus);
		if(unlockAll)
		{
			unlockAll.SetActive(false);
		}
		else if(unlockAll != null){
			GameObject.Find("unlockall").SetActive(false);			
		}

	}

	// Update is called once per frame
	void Update () {
		
		// The arrows are re-evaluated every frame and hidden at the ends (1 and 6) and while the buy
		// dialog is open. As a result, the wrap-around branches in the click handlers are not reached
		// from the arrows, and Yes buys the vehicle the dialog was opened for.
		if(currentBus == 1 || BuyDialog.activeSelf)
		{
			leftButton.SetActive(false);
		}
		else
		{
			leftButton.SetActive(true);
		}
		
		if(currentBus == 6 || BuyDialog.activeSelf)
		{
			rightButton.SetActive(false);
		}
		else
		{
			rightButton.SetActive(true);
		}
		if(Advertisement.IsReady ()){
			VideoButton.SetActive(true);
		}else{
			VideoButton.SetActive(false);
		}

	}
	
	public void BackButtonClicked()
	{
		PlayClickSound();
		Application.LoadLevel("MainMenu");
	}
	
	public void LeftButtonClicked()
	{
		PlayClickSound();
		
		if(currentBus == 1)
		{
		}


		// Each branch shows the vehicle one step lower than the current one, then the index is
		// decremented. For example, at 3, Bus6 (vehicle 2) is shown and currentBus becomes 2.
		if(currentBus == 2)
		{
			HideAllBuses();
			Bus5.SetActive(true);
		}
		else if (currentBus == 3)
		{
			HideAllBuses();
			Bus6.SetActive(true);
		}
		else if (currentBus == 4)
		{
			HideAllBuses();
			Bus7.SetActive(true);
		}
		else if (currentBus == 5)
		{
			HideAllBuses();
			Bus8.SetActive(true);
		}
		else if (currentBus == 6)
		{
			HideAllBuses();
			// The per-vehicle ad unlock button is offered only on vehicle 5 (Bus9), and only when
			// an ad is ready.
			if(Advertisement.IsReady ()){
				videoButtonForBus.SetActive(true);

			}else{
				videoButtonForBus.SetActive(false);
			}
			Bus9.SetActive(true);
		}

		if(currentBus == 1)
		{
			currentBus = 6;
		}
		else
		{
			currentBus--;
		}
		
		BusStatus(currentBus);
		
	}

	void HideAllBuses()
	{
		// Also hides the per-vehicle ad button, so it only stays visible when the vehicle-5
		// branches turn it back on.
		videoButtonForBus.SetActive(false);
		Bus5.SetActive(false);
		Bus6.SetActive(false);
		Bus7.SetActive(false);
		Bus8.SetActive(false);
		Bus9.SetActive(false);
		Bus10.SetActive(false);
	}
	
	public void RightButtonClicked()
	{
		
		PlayClickSound();
		
		// Mirrors LeftButtonClicked: for example, at 5, Bus10 (vehicle 6) is shown and currentBus
		// becomes 6.
		if(currentBus == 1)
		{
			HideAllBuses();
			Bus6.SetActive(true);
		}
		else if (currentBus == 2)
		{
			HideAllBuses();
			Bus7.SetActive(true);

		}
		else if (currentBus == 3)
		{
			HideAllBuses();
			Bus8.SetActive(true);

		}
		else if (currentBus == 4)
		{
			HideAllBuses();
			if(Advertisement.IsReady ()){
				videoButtonForBus.SetActive(true);
				
			}else{
				videoButtonForBus.SetActive(false);
			}
			Bus9.SetActive(true);
		}
		else if (currentBus == 5)
		{
			HideAllBuses();
			Bus10.SetActive(true);
		}
		else if (currentBus == 6)
		{
		}
		
		if(currentBus == 6)
		{
			currentBus = 1;
		}
		else
		{
			currentBus++;
		}
		
		BusStatus(currentBus);
	}

	void Cheat()
	{
		for (int i = 1; i <= 6; i++) {
			PlayerPrefs.SetInt("Bus"+i+"Status",1);
		}
	}
	
	void BusStatus(int busNumber)
	{
		// Vehicle 1 is always unlocked and never reads its status key; for other vehicles a
		// missing key reads as 0, meaning locked.
		if(busNumber != 1)
		{
			int busStatus = PlayerPrefs.GetInt("Bus"+busNumber+"Status");
			
			if(busStatus == 0)
			{
				Locked.SetActive(true);
				BuyButton.SetActive(true);
				// For example, vehicle 4 reads busPrices[2] and the text shows that number
				// followed by "Xps".
				BusPriceText.text = busPrices[busNumber- 2]+"Xps";
			}
			else if (busStatus == 1) 
			{
				int busEngineStatus = PlayerPrefs.GetInt("Car"+currentBus+"EngineStatus");
				HideLockAndResetPriceAfterInApp();
				
			}
		} else if(busNumber == 1)
		{
			HideLockAndResetPriceAfterInApp();
		}
	}
	
	public void BuyButtonClicked()
	{
		PlayClickSound();
		int currentUserCash = PlayerPrefs.GetInt("UserCash");
		// Only compares cash with the price; the deduction happens later in
		// YesButtonClickedBuyDialog.
		if(currentUserCash >= busPrices[currentBus - 2])
		{
			BuyDialog.SetActive(true);
			// Hiding the arrows and lock while a dialog is up keeps the player from paging away
			// mid-purchase.
			HideLockedButtons();
		}
		else
		{
			NotEnoughCashDialog.SetActive(true);
			HideLockedButtons();
		}
		
	}
	
	void HideLockedButtons()
	{
		BuyButton.SetActive(false);
		Locked.SetActive(false);
		leftButton.SetActive(false);
		rightButton.SetActive(false);
	}
	
	void ShowLockedButtons()
	{
		BuyButton.SetActive(true);
		Locked.SetActive(true);
		leftButton.SetActive(true);
		rightButton.SetActive(true);
	}
	
	
	
	public void OkButtonNotEnoughCash()
	{
		PlayClickSound();
		Up1.SetBool("Close",true);
		down1.SetBool("Close",true);				
		// The dialogs are deactivated 0.8 seconds later by ExitDia, which gives the Close
		// animation time to play.
		Invoke("ExitDia",0.8f);
		ShowLockedButtons();
		// Re-evaluates the lock, because ShowLockedButtons shows it even for an owned vehicle
		// (this dialog can also come from a failed engine upgrade).
		BusStatus(currentBus);
		
	}
	
	public void NoButtonClickedBuyDialog()
	{
		PlayClickSound();
		Up.SetBool("Close",true);
		down.SetBool("Close",true);		
		Invoke("ExitDia",0.8f);
		ShowLockedButtons();
	}
	
	public void YesButtonClickedBuyDialog()
	{
		PlayClickSound();
		Up.SetBool("Close",true);
		down.SetBool("Close",true);		
		Invoke("ExitDia",0.8f);
		leftButton.SetActive(true);
		rightButton.SetActive(true);
		// Cash is not checked again here; it relies on the check BuyButtonClicked made before
		// opening the dialog. For example, 3000 points and a price of 2000 leave 1000.
		PlayerPrefs.SetInt("Bus"+currentBus+"Status",1);
		
		int cash = PlayerPrefs.GetInt("UserCash");
		cash -= busPrices[currentBus - 2];
		PlayerPrefs.SetInt("UserCash",cash);
		cashText.text =  cash+"";
		BusPriceText.text = string.Empty;
	}
	
	public void SelectButtonClicked()
	{
		PlayClickSound();
		
		int isBusEnabled = PlayerPrefs.GetInt("Bus"+currentBus+"Status");
		
		// Vehicle 1 is selectable without a status flag; any other locked vehicle starts the
		// purchase flow instead.
		if(isBusEnabled == 1 || currentBus == 1)
		{
			PlayerPrefs.SetInt("SelectedBus",currentBus);
			int GameMode = PlayerPrefs.GetInt("SelectedMode");
			GameObject.Find("Loading").GetComponent<Image>().enabled = true;
			
			// Mode 1 goes to level selection; any other mode shows an interstitial after 0.5
			// seconds and loads the endless scene after 1 second.
			if(GameMode == 1)
			{
				Application.LoadLevel("LevelSelection");
			}
			else
			{
				Invoke("AdsCalling",0.5f);
				Invoke("nextLevelCalling",1);
			}
		}
		else
		{
			BuyButtonClicked();
		}
		
	}

	void nextLevelCalling()
	{
		Application.LoadLevel("EndLess");
	}

	void AdsCalling(){

		FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
	
	/// <summary>
	/// An engine upgrade costs a fixed 500 points. For example, 1200 leaves 700. A vehicle whose
	/// engine is already upgraded is not charged again.
	/// </summary>
	public void EngineUpgradeButtonClicked()
	{
		int cash = PlayerPrefs.GetInt("UserCash");
		print (cash);
		// Upgrades are tracked per vehicle under the Car{n}EngineStatus key for the current index.
		if(PlayerPrefs.GetInt("Car"+currentBus+"EngineStatus") == 1)
		{
		}
		else if(cash >= 500)
		{
			cash = cash - 500;
			 cashText.text = cash.ToString();
			PlayerPrefs.SetInt("UserCash",cash);
			PlayerPrefs.SetInt("Car"+currentBus+"EngineStatus",1);
			engineUpgradeParticle.SetActive(true);
			
			// Turns the upgrade effect off after 3 seconds.
			StartCoroutine(DisableParticle());
		}
		else
		{
			NotEnoughCashDialog.SetActive(true);
		}
	}

	IEnumerator DisableParticle()
	{
		yield return new WaitForSeconds(3);
		
		engineUpgradeParticle.SetActive(false);
	}
	
	
	/// <summary>
	/// Grants 500 points when the ad has been watched to the end.
	/// </summary>
	public void VideoButtonClicked()
	{
		if(Advertisement.IsReady()){
			Advertisement.Show(null, new ShowOptions { resultCallback = result =>
			{
				if(result != ShowResult.Finished) return;
				int cash = PlayerPrefs.GetInt("UserCash");
				cash += 500;
				PlayerPrefs.SetInt ("UserCash",cash);
				cashText.text = "" + cash;
			}});
		}
		PlayClickSound();
	}
	public void VideoButtonClicked1()
	{
		
		if(Advertisement.IsReady()){
			Advertisement.Show(null, new ShowOptions { resultCallback = result =>
			{
				if(result != ShowResult.Finished) return;
				// Each finished ad lowers the remaining-count text from 3 to 2 to 1; further ads
				// after the third change nothing.
				ButtonClick = ButtonClick+1;
				if(ButtonClick == 1)
				{
					NoOfButtonClick.text = "2";
				}
				else if( ButtonClick == 2)
				{
					NoOfButtonClick.text = "1";
				}
				else if( ButtonClick == 3)
				{
					PlayerPrefs.SetInt("Bus" + currentBus + "Status",1);
					BusStatus(currentBus);
				}
			}});
		}
		PlayClickSound();
		
	}

	void PlayClickSound()
	{
		// Sound plays only when the Sound preference is 0, which includes when the key has never
		// been set.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		}
		else
		{
		}
	}

	/// <summary>
	/// Clears every purchase cue for an owned vehicle: it hides the lock and the buy button and
	/// empties the price text.
	/// </summary>
	void HideLockAndResetPriceAfterInApp()
	{
		if(Locked)
		{
			Locked.SetActive(false);
		}
		else if(Locked != null){
			GameObject.Find("locked").SetActive(false);			
		}

		if(BuyButton)
		{
			BuyButton.SetActive(false);
		}
		else if(BuyButton != null){
			GameObject.Find("Buy").SetActive(false);			
		}

		if(BusPriceText)
		{
			BusPriceText.text = string.Empty;
		}
		else if(BusPriceText != null){
			GameObject.Find("BusPrice").GetComponent<Text>().text =  string.Empty;			
		}

	}

	public void ExitDia()
	{
		// Deactivates both dialogs, whichever one was open.
		BuyDialog.SetActive(false);
		NotEnoughCashDialog.SetActive(false);
	}
}

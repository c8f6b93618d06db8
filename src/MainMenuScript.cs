using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using UnityEngine.UI;
/// <summary>
/// Main menu: cash display, settings toggles, mode choice, rate and exit prompts, and
/// rewarded-video cash.
/// </summary>
public class MainMenuScript : MonoBehaviour 
{
	//Show hide menu Bar
	public GameObject MainMenuButtons;

    //To Setting dialouge part on bottom of main menu dialoug
	public GameObject SettingDialog; 

	//To show mode selection dialoug
	public GameObject ModeSelection; 


    //To show rate us dialouge
	public GameObject RateUsDialog;
	
    //To show exit dialouge
	public GameObject ExitDialog;


	public GameObject VideoButton;

	//used animations

	public Animator Up;
	
	public Animator down;



	public Animator Up1;
	
	public Animator down1;


    //To show Coint which a player can spend for upgratiion
	public Text CashText;

    //Variable sound and Music used for to ON OF

	private Texture orignal;
	
	private bool sound = true;
	
	private void Start()
	{
		Time.timeScale = 1f;

        int cash = PlayerPrefs.GetInt("UserCash");

        CashText.text = cash + string.Empty;

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);


		RateUsDialog.SetActive(false);
		
		ExitDialog.SetActive(false);

		int showRateDialog = PlayerPrefs.GetInt ("ShowRateDialog", 1);

		int alreadyRated = PlayerPrefs.GetInt ("AlreadyRated");

		// The launch counter starts at 1 and increments after this check. The prompt therefore
		// shows on launches 3, 6, 9 and so on, until the player chooses to rate.
		if (alreadyRated == 0 && showRateDialog % 3 == 0) 
		{

			ShowRateDialog();
			
			
		}
		
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("MUSIC").GetComponent<AudioSource>().Play();
			
		}

		
		showRateDialog = showRateDialog + 1;

		PlayerPrefs.SetInt ("ShowRateDialog", showRateDialog);
	}

	private void Update()
	{
		if (Advertisement.IsReady())
		{
			VideoButton.SetActive(true);
			
		}else
		{
			
			VideoButton.SetActive(false);	
		}
		
		//To show Exit Dialoug on back key
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			// Escape is the Android back key. Holding it reopens the dialog and retries the ad on
			// every press.
			ShowExitDialog();
			
		}

	}
	
    //To call Play button ClickMethod
	public void PlayButtonClicked()
	{
		PlayClickSound();
		MainMenuButtons.SetActive(false);
		ModeSelection.SetActive(true);
	}

    //To call Setting Button ClickMethod

	public void OnSettingClicked()
	{
		PlayClickSound();
		SettingDialog.SetActive(true);
		MainMenuButtons.SetActive(false);
	}

    //To call Setting back BUTTON FOR TO BACK PREVIOOUS MENU
	public void OnSettingBackButtonClicked()
	{
		PlayClickSound();
		SettingDialog.SetActive(false);
		MainMenuButtons.SetActive(true);
	}

   
	public void UserControlsSelection(string controlsactive)
	{
		PlayClickSound();

		PlayerPrefs.SetString("UserControls",controlsactive);

	}

    //To Setmode Selection Back
	public void OnModeSelectionBack()
	{
		PlayClickSound();
		MainMenuButtons.SetActive(true);
		ModeSelection.SetActive(false);
	}

    //time trial mode clicked play sound
	public void TimeTrialModeClicked()
	{
		PlayClickSound();
		// Mode numbers are shared with other scenes: 1 is arcade, 2 is time trial. GameplayScript
		// and LevelSelectionScript branch on these values.
		PlayerPrefs.SetInt("SelectedMode", 2);
		Application.LoadLevel("VehicleSelection");
	}

    //arcade mode selcted
	public void ArcadeModeClicked()
	{
		PlayClickSound();

		PlayerPrefs.SetInt("SelectedMode", 1);
		Application.LoadLevel("VehicleSelection");
	}

	//To Show Pop up for to give rate
	public void ShowRateDialog()
	{
		PlayClickSound();
		RateUsDialog.SetActive(true);
	}

    //give reate to google play when play is clicked
	public void LikeButtonClicked()
	{

		PlayerPrefs.SetInt ("AlreadyRated", 1);


		PlayClickSound();
		
		Up1.SetBool ("Close", true);
		
		down1.SetBool ("Close", true);
		
		// The delay lets the "Close" animations finish before the dialog objects are deactivated.
		Invoke ("ExitDia", 0.8f);
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bike.parkour.simulator");
	}

    //to hide rate us dialouge when later button is cliked
	public void LaterButtonClicked()
	{
		PlayClickSound();
		
		Up1.SetBool ("Close", true);
		
		down1.SetBool ("Close", true);
		
		Invoke ("ExitDia", 0.8f);
	}

    //To show ads add exit
	public void ShowExitDialog()
	{
		if (Advertisement.IsReady())
		{
            Advertisement.Show();
		}
		else
		{
			FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();	
		}
		
		
		ExitDialog.SetActive(true);
	}

    //when yes button is clieked to exit game
	public void YesButtonClicked()
	{
		PlayClickSound();
	
		Application.Quit();
	}

    //when no button is cliked
	public void NoButtonClicked()
	{
		Up.SetBool ("Close", true);

		down.SetBool ("Close", true);
		PlayClickSound();
		
		
		Invoke ("ExitDia", 0.8f);
	}

    //to Quit button
	public void QuitButtonClicked()
	{
		PlayClickSound();

		ShowExitDialog();
	}

    //to open more apps page

	public void MoreAppsButtonClicked()
	{
		PlayClickSound();
		
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}

    //To Ples Click sound
	private void PlayClickSound()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		}else
		{
			
		}
	}

    //To On Off sound when any button is clicked
	public void OnSoundToggleButtonClick()
	{
		PlayClickSound();
		
		// For "Sound" and "Music", 0 means on and a missing key counts as on. The child 0 of the
		// clicked button is the on indicator.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			PlayerPrefs.SetInt("Sound",1);
			Debug.Log("Sound Off");
			
			// This relies on the clicked button still being the EventSystem's current selection.
			// If nothing is selected, it throws.
			EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(false);
		}else
		{
			PlayerPrefs.SetInt("Sound",0);
			Debug.Log("Sound On");
			
			EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
	}

    //To ON/OFF  MUSIC WHEN A button  IS CLICKED

	public void OnMusicToggleButtonClick()
	{
		PlayClickSound();
		
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			PlayerPrefs.SetInt("Music",1);
			Debug.Log("music Off");
			EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(false);

			GameObject.Find("MUSIC").GetComponent<AudioSource>().Stop();

		}else
		{
			GameObject.Find("MUSIC").GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("Music",0);
			Debug.Log("music On");
			EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
	}

    //To Video Button wen you get dollars or coins
	public void VideoButtonClicked()
	{
		
		if (Advertisement.IsReady())
		{
			
			// Cash is granted when the ad has been watched to the end.
			Advertisement.Show(null, new ShowOptions { resultCallback = result =>
			{
				if (result != ShowResult.Finished) return;
				int cash = PlayerPrefs.GetInt ("UserCash");
				
				cash = cash + 500;
				
				PlayerPrefs.SetInt ("UserCash", cash);

				
				CashText.text = cash + string.Empty;		
			}});
		}

		PlayClickSound();

	}

    //This Method is used for to deative Sure want to Exit
	public void ExitDia()
	{
		// This closes both dialogs, so it is shared by the exit, rate and later buttons.
		ExitDialog.SetActive(false);

		RateUsDialog.SetActive(false);
		
		
	}

    //When you press  first icon before open website for other game
	public void icon1()
	{
		PlayClickSound();
		
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.insane.monster.car.stunts");
	}

    // when you press second icon before open website for other game
	public void icon2()
	{
		PlayClickSound();
		
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.atv.quad.pro.racing.simulator");
	}
	
}

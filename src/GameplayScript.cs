using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
/// <summary>
/// Drives one gameplay scene: spawns the level and bike, banks coins into cash on fail or complete,
/// and shows the ad and dialog sequence after each.
/// </summary>
public class GameplayScript : MonoBehaviour {

    //show hide game controls
	public GameObject[] GameButtons;
	
	public GameObject allcontrols;	

    //Game start , game complete flags
	public static bool isGameStarted;
	public static bool isGameComplete;
	
	//Time text and level time to show in Lsit view text "How much time level  has"
	public Text TimeText;
	public float LevelTime;

	private float currentTime;


	//levels dialouges which appears after completion of level
	public GameObject GameCompleteDialog;
	
	public GameObject GameFailDialog;
    //Rewardtext which appears in dialouges "how much reward he can get"
	public Text RewardText;
    
    //To pauseDialouge
	public GameObject pausedialouge;

    //NItro controls Button which activates player nitro turbo
	public GameObject nitrobutton;

    //Reset buttne in controls which allow to reset vehicel
	public GameObject resetbutton;

	//Audio sounds
	public AudioSource nitrobuttonsound;


	public GameObject Controls;


    //To show loading screen
	public GameObject waitImg;


	private int selectedmode;
    public static int mycash;

	/// <summary>
	/// Runs before Start, so the level prefab and the selected bike exist before any other script's
	/// Start looks for them.
	/// </summary>
	void Awake()
	{

		int selectedmode1 = PlayerPrefs.GetInt ("SelectedMode");


		if(selectedmode1 == 1)
		{
            // Several environments share a prefab: 1 and 6 load "level1", 3 and 8 load "level3".
            // Values 1 to 10 are covered; any other value loads no prefab.
            int currenEnv = PlayerPrefs.GetInt("CurrentEnv");
            print(currenEnv);

            if (currenEnv == 1 || currenEnv == 6)
            {
               Instantiate(Resources.Load("level1"));

            }
            else   if (currenEnv == 2)
            {
                Instantiate(Resources.Load("level2"));

            }
            else if (currenEnv == 7)
            {
                Instantiate(Resources.Load("level7"));

            }
            else if (currenEnv == 3 || currenEnv == 8)
            {
                Instantiate(Resources.Load("level3"));

            }
            else if (currenEnv == 4)
            {
                Instantiate(Resources.Load("level4"));

            }
            else if (currenEnv == 9)
            {
                Instantiate(Resources.Load("level9"));

            }
            else if (currenEnv == 5)
            {
                Instantiate(Resources.Load("level5"));

            }
            else if (currenEnv == 10)
            {

                Instantiate(Resources.Load("level10"));
            }
		}

		int selectedBike = PlayerPrefs.GetInt ("SelectedBus");
		Debug.Log (" Vehicle Selected " + (selectedBike-1));

		// "SelectedBus" is 1-based, so value 1 enables child 0 of "Bicycles". A stored 0 or a
		// missing key gives index -1, and GetChild throws.
		GameObject.Find ("Bicycles").transform.GetChild (selectedBike - 1).gameObject.SetActive (true);

	}


    //to hide player controls buttons
	public void HideControls()
	{
		Controls.SetActive (false);
	}


    //to show player controls buttons
	public void ShowControls()
	{
		Controls.SetActive (true);
	}

	private void Start () 
	{
		// These flags are static, so they outlive scene reloads and must be reset here on every
		// load.
		isGameStarted = false;
		isGameComplete = false;
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("GPSound").GetComponent<AudioSource>().Play();
		}

		selectedmode = PlayerPrefs.GetInt ("SelectedMode",0);

		if (selectedmode == 1) 
		{


		}
		if (selectedmode == 2) 
		{
			// Mode 2 hides the TimeTrialScript's parent object. Time trial is therefore active
			// only in the other modes.
			FindObjectOfType<TimeTrialScript>().transform.parent.gameObject.SetActive(false);


		}
		if (selectedmode == 3)
		{

		}

		HideGameButtons ();

		// This is a separate countdown from TimeTrialScript.currenttime. Update never decrements
		// it.
		currentTime = LevelTime;
	}


    //hide game controls
	public void HideGameButtons()
	{
		allcontrols.SetActive (false);
	}


    //show game controls
	public void ShowGameButtons()
	{
		allcontrols.SetActive (true);

		// The control type is read but never applied.
		int controllType =  PlayerPrefs.GetInt("Controls",2);
		
	}

	private void Update ()
	{
		// Both branches are empty, so this check has no effect. Time trial expiry is handled by
		// TimeTrialScript.
		if (isGameStarted && currentTime > 0 && !PauseMenuScript.isGamePaused)
		{
		} 
		else if(isGameStarted && !isGameComplete && currentTime <= 0 && !PauseMenuScript.isGamePaused)
		{

		}

	}

    //to show level failed dialoug
	public void ShowGameOver()
	{


		// Set first so nothing else treats the level as still running while the fail sequence
		// plays.
		isGameComplete = true;

		HideGameButtons ();
        HideControls();

		int coin = PlayerPrefs.GetInt ("Coin");

		int cash = PlayerPrefs.GetInt ("UserCash");

		// Coins gathered this run are moved into "UserCash" and "Coin" is zeroed. Failing still
		// pays out the collected coins.
		cash = cash + coin;
        
        print("Cash" + cash);
       

		PlayerPrefs.SetInt ("UserCash", cash);

		coin = 0;
		
		PlayerPrefs.SetInt ("Coin", coin);
		

		GameObject.Find ("LevelFailed").GetComponent<Image>().enabled = true;

		if (PlayerPrefs.GetInt ("Music") == 0) 
		{
			GameObject.Find("GPSound").GetComponent<AudioSource>().Stop();
			
		}

		if (PlayerPrefs.GetInt ("Music") == 0) 
		{
			GameObject.Find("LevelFailsound").GetComponent<AudioSource>().Play();
		}

		// Sequence: banner for 1 s, wait image, then the ad 2 s later, then the dialog 0.7 s after
		// that. Invoke runs on scaled time, so timeScale must still be 1 until the final step.
		Invoke ("Wait_Img_Fail", 1f);

	}

    //after showing complete dialog
	public void ShowGameComplete()
	{

		int coin = PlayerPrefs.GetInt ("Coin");
		
		int cash = PlayerPrefs.GetInt ("UserCash");
		
		cash = cash + coin;

        print("Cash" + cash);
		
		PlayerPrefs.SetInt ("UserCash", cash);

		coin = 0;
		
		PlayerPrefs.SetInt ("Coin", coin);



		int selectedmode1 = PlayerPrefs.GetInt ("SelectedMode");

		// Read but unused. Unlocking below tracks only "totalLevels1", whatever the mode.
		int totalLevel = PlayerPrefs.GetInt ("totalLevels"+selectedmode1,1);

		int totalLevel_temp = PlayerPrefs.GetInt ("totalLevels1",1);

		int currentLevel = PlayerPrefs.GetInt("CurrentLevel"+selectedmode1,1);

		Debug.Log ("Curren Level " + (currentLevel));

		GameObject.Find ("LevelComplete").GetComponent<Image>().enabled = true;
		GameObject.Find ("Controls" ).SetActive (false);	//Off Controls after Level completion 

		 cash = PlayerPrefs.GetInt ("UserCash");

        mycash = PlayerPrefs.GetInt("mycash");

         int currenEnv = PlayerPrefs.GetInt("CurrentEnv");


            // The reward grows with the environment number. For example, env 3 gives 1000 × 3 =
            // 3000 cash on top of the banked coins.
            cash = cash + (1000 * currenEnv);
            RewardText.text = (1000 * currenEnv).ToString();
       

		PlayerPrefs.SetInt ("UserCash", cash);
		

		// A level is unlocked only when the highest unlocked environment is beaten. Replaying an
		// earlier one (env 2 while "totalLevels1" is 4) unlocks nothing.
		if (currenEnv  == totalLevel_temp) {
			
			totalLevel_temp = totalLevel_temp  + 1;
			
			PlayerPrefs.SetInt("totalLevels1",totalLevel_temp);
			

			// This logs the key "totalLevels" with no suffix, which differs from the key written
			// just above.
			Debug.Log ("Total Level unlocked Inside " + PlayerPrefs.GetInt ("totalLevels") + "selected Mode" + selectedmode);
		}


		if(PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("GPSound").GetComponent<AudioSource>().Stop();

		}
		if (PlayerPrefs.GetInt ("Music") == 0) 
		{
			GameObject.Find("LevelCompleteSound").GetComponent<AudioSource>().Play();
		}
		

		Invoke ("Wait_Img_Comp", 1f);

	}
	void Wait_Img_Fail()
	{
		waitImg.SetActive (true);

		Invoke ("ShowAdGameOver", 2f);

	}

    //it is show the Ad Game failed
	void ShowAdGameOver()
	{
		FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
		GameObject.Find ("LevelFailed").GetComponent<Image>().enabled = false;



		Invoke ("GameOVER_Dialouge", 0.7f);
	}

    //to show faild Dialouge
	void GameOVER_Dialouge()
	{
		waitImg.SetActive (false);
		
		GameFailDialog.SetActive (true);
		
		// Freezing time comes last, because any Invoke still pending would never fire once
		// timeScale is 0.
		Time.timeScale = 0f;
	}
	void Wait_Img_Comp()
	{
		waitImg.SetActive (true);

		Invoke ("ShowAdGameComplete", 2f);

	}

    //to show complete level Add
	void ShowAdGameComplete()
	{
		FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
		GameObject.Find ("LevelComplete").GetComponent<Image>().enabled = false;



		Invoke ("GameComplete_Dialouge", 0.7f);
	}

    //to show complete level dialouge
	void GameComplete_Dialouge()
	{
		waitImg.SetActive (false);

		GameCompleteDialog.SetActive (true);
		
		Time.timeScale = 0f;
	}
	/// <summary>
	/// Truncates to whole seconds. For example, 75.9 becomes "1 : 15" and 5 becomes "0 : 05".
	/// </summary>
	private string ToMinuteSeconds (float time)
	{
		int min = (int)time / 60;
		
		int sec = (int)time % 60;
		
		if(sec < 10)
		{
			return min + " : 0" + sec;
			
		}else
		{
			return min + " : " + sec;
		}
	}

    //Pause Button can pause gameplay and show a video ad

	public void pausebuttonclicked()
	{
		PlayClickSound ();
		HideGameButtons ();

		int adCallno = PlayerPrefs.GetInt ("AdCallNo",0);

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

		pausedialouge.SetActive (true);

		// Invoke is delayed by scaled time. This gives the ad and dialog one second to appear
		// before the game freezes.
		Invoke("time",1f);

	}

    //after pausong game put time scale to 0
	public void time()
	{
		Time.timeScale = 0f;

	}

    //This is Nitro button part two method do nitro button touch
	public void NitroButtonClickedDown()
	{
		nitrobuttonsound.Play ();
	}

    //This is Nitro button part two method do nitro button touch again on up to nitrostop
	public void NitroButtonClickedUp()
	{
		nitrobuttonsound.Stop ();
	}

    //to Play click sound
	private void PlayClickSound()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		}else
		{
			
		}
	}
}

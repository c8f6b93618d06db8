/*
 * Drives the level selection screen. On start it reads the saved mode from PlayerPrefs, shows that
 * mode's banner and unlocks the lock overlays and level buttons up to the saved unlock count. A
 * click stores the chosen environment and loads its scene after an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class LevelSelectionScript : MonoBehaviour 
{
	public GameObject[] locks;
	
	public GameObject[] levels;

	private int selectedLevel;

	public GameObject timemodeImage;
	
	public GameObject AracdeModeImage;
 	private void Start () 
	{

		int selectedmode = PlayerPrefs.GetInt ("SelectedMode");

		

		if(PlayerPrefs.GetInt("Music") == 0)
		{
			GameObject.Find("MUSIC").GetComponent<AudioSource>().Play();			
		}



		if(selectedmode == 1)
		{
			timemodeImage.SetActive(true);
			AracdeModeImage.SetActive(false);
			
		}else
		{
			
			AracdeModeImage.SetActive(true);
			timemodeImage.SetActive(false);
		}



		Time.timeScale = 1f;

		// Both modes end up gated by "totalLevels1", which GameplayScript.ShowGameComplete raises
		// when the finished environment equals it; mode 2 uses totalLevel_temp for that.
		int totalLevel = PlayerPrefs.GetInt ("totalLevels"+selectedmode,1);

		int totalLevel_temp = PlayerPrefs.GetInt ("totalLevels1",1);

		
		
		Debug.Log ("Total Levels " + totalLevel);
		
		selectedLevel = totalLevel - 1;

		// Stores the unlock count as the current level, e.g. totalLevels1 = 3 saves CurrentLevel1
		// = 3.
		PlayerPrefs.SetInt("CurrentLevel"+selectedmode, (selectedLevel + 1));

		Debug.Log ("Current Mode " + selectedmode);

		if(selectedmode == 1)	
		{


			// locks must hold at least totalLevel entries.
			for (int i = 0; i < totalLevel; i++) 
			{
				
				locks [i].SetActive (false);
				
			}

			// All ten buttons are disabled first and the unlocked ones re-enabled, so with
			// totalLevel 3 buttons 0 to 2 work and 3 to 9 don't; levels needs ten entries.
			for (int i = 0; i < 10; i++) 
			{
				
				levels [i].GetComponent<Button> ().enabled = false;
				
				print("buttons false");
				
			}
			for (int i = 0; i < (totalLevel); i++) 
			{
				
				levels [i].GetComponent<Button> ().enabled = true;
				print("buttons true");
				
			}


			
		} else if(selectedmode == 2){

			for (int i = 0; i < totalLevel_temp; i++) 
			{
				
				locks [i].SetActive (false);
				
			}
			
			for (int i = 0; i < 10; i++) 
			{
				
				levels [i].GetComponent<Button> ().enabled = false;
				
				print("buttons false");
				
			}
			for (int i = 0; i < (totalLevel_temp); i++) 
			{
				
				levels [i].GetComponent<Button> ().enabled = true;
				print("buttons true");
				
			}
			

		} else{

			Debug.Log ("No Levelselect");
		}




	}

    //to load the selected level
	public void LevelButtonClicked(int level)
	{

		// The button passes a zero-based index, so index 0 saves CurrentEnv 1 and later loads
		// scene "Level1".
		int envri = level + 1;
		
		PlayerPrefs.SetInt ("CurrentEnv", envri);

		GameObject.Find ("Loading").GetComponent<Image>().enabled = true;



		// The ad fires at 0.5 s and the scene load at 1 s, so the interstitial is requested before
		// the scene changes.
		Invoke ("AdsCalling", 0.5f);

		Invoke  ("nextLevelCalling", 1f);

	}
    //Next Level call to load next level
	private void nextLevelCalling()
	{

		int currentenvironment = PlayerPrefs.GetInt ("CurrentEnv");

		Application.LoadLevel("Level"+currentenvironment);
	}

    //to Ples button click sound when button clicked
	public void SelectButtonClicked()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
	}
	//To show interstitial ad with google mobile ads
	private void AdsCalling()
	{
		FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}


    //To go back to vehicle selection
	public void BackButtonClicked()
	{
		PlayClickSound();



        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
		
		// The scene loads right away, without waiting for the ad to finish.
		Application.LoadLevel("VehicleSelection");
	}

	//To Play click sound
	private void PlayClickSound()
	{
		// A Sound value of 0 means sound is on; the main menu toggle stores 1 for off.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		}else
		{
			
		}
	}
}

using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Pause dialog, control-scheme choice, and restart and home navigation.
/// </summary>
public class PauseMenuScript : MonoBehaviour 
{

    //For to show pause Dailouge when any level pause called
	public GameObject PauseDialog;

    //Game Pause flag
	public static bool isGamePaused;

    //Button options controls tick object
	public GameObject buttonsTick;
	
    //Steering Options Controls tick object
	public GameObject steeringTick;

    //For tilt options controls tick object
	public GameObject TiltTick;
	

    //Left and right control buttons
	public GameObject LeftButton;

	public GameObject RightButton;



	public GameObject buttonopotionimage;
	
	public GameObject steeringoptionimage;
	
	public GameObject Tiltoptionimage;
	
	
	
	public GameObject Steering;


    //To call animation when dialogue comes from bottom to top and vice versa
	public Animator Up;
	
	public Animator down;

	private bool isplayeractive;

	void Start ()
	{
		int controlType = PlayerPrefs.GetInt ("Controls", 2);

	}

    //To call Button option
	public void ButtonsOptionClicked()
	{
		PlayClickSound ();
		
		steeringTick.SetActive (false);
		
		buttonsTick.SetActive (true);
		
		TiltTick.SetActive (false);

		Steering.SetActive (false);
		
		LeftButton.SetActive (true);
		
		RightButton.SetActive (true);

		// Control codes stored in "Controls": 1 is steering, 2 is buttons (the default when
		// unset), 3 is tilt.
		PlayerPrefs.SetInt ("Controls", 2);
	}

    //Called when steering options is clicked
	public void SteeringOptionClicked()
	{
		PlayClickSound ();
		
		steeringTick.SetActive (true);

		buttonsTick.SetActive (false);
		
		TiltTick.SetActive (false);

		Steering.SetActive (true);
		
		LeftButton.SetActive (false);
		
		RightButton.SetActive (false);

		PlayerPrefs.SetInt ("Controls", 1);
	}

    //continue For tiltButton
	public void TiltOptionClicked()
	{
		PlayClickSound ();
		
		steeringTick.SetActive (false);

		buttonsTick.SetActive (false);
		
		TiltTick.SetActive (true);
		
		Steering.SetActive (false);
		
		LeftButton.SetActive (false);
		
		RightButton.SetActive (false);

		PlayerPrefs.SetInt ("Controls", 3);
	}

    //It use to Show pause Dialouge when pause Button is CLicked
	public void ShowPauseDailog()
	{
		PauseDialog.SetActive (true);
	}

    // It USE TO DE ACTIVE PAUSE DIALOUGE WHEN RESUME
	public void HidePauseDialog()
	{
		PauseDialog.SetActive (false);

	
		Time.timeScale = 1f;
	}

    //To Call pause Button InGame
	public void PauseButtonClicked()
	{
		
		PlayClickSound ();

		isGamePaused = true;
		
		ShowPauseDailog();
		
	}

    // To Compy resume button
	public void ResumeButtonClicked()
	{
		// timeScale is restored before the 0.8 s Invoke, otherwise HidePauseDialog would never run
		// while the game is frozen.
		Time.timeScale = 1f;

		Up.SetBool ("Close", true);
		
		down.SetBool ("Close", true);

		Invoke ("HidePauseDialog", 0.8f);

		PlayClickSound ();

		FindObjectOfType<GameplayScript> ().ShowGameButtons ();
		isGamePaused = false;

	}

    //To load current level Whenver restart button is clicked
	public void RestartButtonClicked()
	{
		PlayClickSound ();
		// isGamePaused is static and survives the reload, so it is cleared before loading.
		isGamePaused = false;

		Time.timeScale = 1f;

		GameObject.Find ("Loading").GetComponent<Image>().enabled = true;

		Application.LoadLevel (Application.loadedLevel);
	}

    //To call main menu no matter whenver level Called whenever home button is Clicked
	public void HomeButtonClicked()
	{
		PlayClickSound ();
		isGamePaused = false;
		
		Time.timeScale = 1f;

		GameObject.Find ("Loading").GetComponent<Image>().enabled = true;
		
		Application.LoadLevel ("MainMenu");
	}

	public void playerisactive()
	{
		
	}

    //To Play Click Sound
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

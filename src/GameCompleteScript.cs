/*
 * Handles the level-complete screen buttons; each restores timeScale to 1 and shows the Loading
 * image before changing scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompleteScript : MonoBehaviour {

	int currentLevel;
	int currentMode;
	void OnStart()
	{
		
	}


	public void NextButtonClicked()
	{
		PlayClickSound();

		Time.timeScale = 1;

		GameObject.Find("Loading").GetComponent<Image>().enabled = true;

		currentMode = PlayerPrefs.GetInt("SelectedMode");


		// The level counter is stored per mode under "CurrentLevel" plus the mode number and
		// defaults to 1.
		currentLevel= PlayerPrefs.GetInt("CurrentLevel"+currentMode,1);

		currentLevel++;

		int CurrentEnv = PlayerPrefs.GetInt("CurrentEnv");
		// The scene to load comes from CurrentEnv, not from the level counter. For example, with
		// CurrentEnv 2 and a counter of 3, the counter becomes 4, CurrentEnv is stored as 3, and
		// "Level3" loads.
		PlayerPrefs.SetInt("CurrentEnv",CurrentEnv+1);
		
		PlayerPrefs.SetInt("CurrentLevel"+currentMode,currentLevel);
		// After level 10 of a mode, play returns to the main menu.
		if(currentLevel <= 10)
		{
			Application.LoadLevel("Level"+(CurrentEnv+1));
		}
		else
		{
			Application.LoadLevel("MainMenu");
		}
		Debug.Log("Going to call level "+currentLevel);
	}

	public void HomeButtonClicked()
	{
		PlayClickSound();

		Time.timeScale = 1;

		GameObject.Find("Loading").GetComponent<Image>().enabled = true;
		Application.LoadLevel("MainMenu");
	}

	public void RestartButtonClicked()
	{
		Time.timeScale = 1;
		GameObject.Find("Loading").GetComponent<Image>().enabled = true;
		PlayClickSound();
		Application.LoadLevel(Application.loadedLevel);
	}

	void PlayClickSound()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		}
		else
		{
		}
	}
}

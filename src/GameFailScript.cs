/*
 * Handles the game-over screen's Restart and Home buttons. Both reset timeScale to 1 and show the
 * Loading image; Home also shows an ad when one is ready before returning to the main menu.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameFailScript : MonoBehaviour {

	public void RestartButtonClicked()
	{
		Time.timeScale = 1;
		PlayClickSound();
		GameObject.Find("Loading").GetComponent<Image>().enabled = true;


		// Reloads the current scene.
		Application.LoadLevel(Application.loadedLevel);
	}


	
	public void HomeButtonClicked()
	{
		PlayClickSound();
		Time.timeScale = 1;
		GameObject.Find("Loading").GetComponent<Image>().enabled = true;
		if(Advertisement.IsReady ()){

			Advertisement.Show();
		}
		Application.LoadLevel("MainMenu");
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

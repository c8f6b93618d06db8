/*
 * Shows the score on the endless-mode game-over screen. Start compares the saved Score with High,
 * saves a new high and shows the badge when it is beaten, shows both values and pauses the game.
 * Restart and Home restore timeScale to 1 before loading. For example, a score of 120 against a
 * high of 90 stores 120 and shows both as 120.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameFailScript1 : MonoBehaviour {

	public Text CurrentScore;
	public Text HighScore1;
	public Image High;

	string H;

	void Start () {


		int score = PlayerPrefs.GetInt ("Score");
		int high = PlayerPrefs.GetInt ("High");
		if (score > high) {
			PlayerPrefs.SetInt("High",score);
			High.enabled=true;
		} 
		print ("High"+score);



		int  high1 = PlayerPrefs.GetInt ("High");
		CurrentScore.text=":  "+score;
		HighScore1.text=":  "+high1;

		// Pauses the game behind the screen; both buttons set timeScale back to 1 before loading a
		// scene.
		Time.timeScale = 0;
		
	}
		
	
	
	public void Reset()
	{
		// Clears only the stored high score; the displayed current score is also shown as 0.
		PlayerPrefs.SetInt ("High", 0);
		CurrentScore.text=":  "+0;
		HighScore1.text=":  "+0;
		
		
	}

	public void RestartButtonClicked()
	{
		Time.timeScale = 1;
		GameObject.Find("Loading").GetComponent<Image>().enabled = true;
		PlayClickSound();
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

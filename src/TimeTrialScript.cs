/*
 * Counts leveltime down each frame into this object's Text as "m : ss", and once time reaches zero
 * calls GameplayScript.ShowGameOver; the flag stops further countdown and calls.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeTrialScript : MonoBehaviour 
{
	
	public float leveltime;
	public static float currenttime;
	private Text mytext;
	private bool iscurrenttime;
	void Start () 
	{
		iscurrenttime = true;
		mytext = this.transform.GetComponent<Text> ();
		currenttime = leveltime;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (currenttime >= 0 && iscurrenttime) 
		{
			currenttime = currenttime - Time.deltaTime;
			mytext.text = ToMinuteSeconds (currenttime);
		}
		if (currenttime <= 0 && iscurrenttime) 
		{
			showgameover();
			
			
		}
	}
	private string ToMinuteSeconds (float time)
	{
		// Truncates to whole seconds, e.g. 125.7 gives "2 : 05" and a small negative value gives
		// "0 : 00".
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
	public void showgameover()
	{
		iscurrenttime = false;
		FindObjectOfType<GameplayScript> ().ShowGameOver ();

	}
}

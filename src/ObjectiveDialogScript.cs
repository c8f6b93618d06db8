using UnityEngine;

/// <summary>
/// Shows the level objective. Confirming it starts the run.
/// </summary>
public class ObjectiveDialogScript : MonoBehaviour {

	public GameObject ObjectiveDialog;
	
	private int selectedmode;
	
	private void Start () 
	{
		Time.timeScale = 1f;
	}

    //Which you get when you play game
	public void ShowObjectiveDialog()
	{
		Debug.Log ("Show");
		ObjectiveDialog.SetActive (true);
	}
	
    // When you click Ok button
	public void HideObjectiveDialog()
	{
		ObjectiveDialog.SetActive (false);
	}

    //when you click ok button put level to all ready to play
	public void OkButtonClicked()
	{
		Time.timeScale = 1f;
		
		PlayClickSound ();
		
		// The Ok button is what starts gameplay. Until then, isGameStarted stays false, as
		// GameplayScript.Start set it.
		GameplayScript.isGameStarted = true;

		HideObjectiveDialog ();

		FindObjectOfType<GameplayScript> ().ShowGameButtons ();

	}

    //To play Click Sound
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

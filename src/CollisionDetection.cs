/*
 * Ends a run when the player's object hits something tagged enemy or reaches the finish trigger.
 * The shared static GameplayScript.isGameComplete is reset in Start and set by whichever event
 * comes first, so a crash after finishing, or a finish after crashing, is ignored. On a crash, the
 * replacement prefabs from Resources are spawned in place, the parent object is hidden, and the
 * game-over screen is requested 0.8 seconds later.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameplayScript.isGameComplete = false;
	}

	void OnCollisionEnter(Collision collider)
	{
		if(collider.gameObject.tag == "enemy" && !GameplayScript.isGameComplete)
		{

			GameObject.Find("enemy").GetComponent<AudioSource>().Play();

			Debug.Log("Collide "+collider.gameObject.name); 

			// Loads a prefab from Resources whose name matches this object's name, plus a
			// "bicycle" prefab, both at the current position and rotation; these stand in for the
			// hidden parent.
			Instantiate(Resources.Load(transform.name)as GameObject,transform.position,transform.rotation);
			Instantiate(Resources.Load("bicycle")as GameObject,transform.position,transform.rotation);
			// The parent is deactivated rather than this object, so the whole vehicle disappears.
			gameObject.transform.parent.gameObject.SetActive(false);
			GameplayScript.isGameComplete = true;
			Invoke("GameFail",0.8f);
		}
	}

	void OnTriggerEnter(Collider collider)
	{
			if(collider.tag == "FinishPoint" && !GameplayScript.isGameComplete)
			{
				GameplayScript.isGameComplete = true;
				Invoke("GameComplete",0.8f);
			}

		if(collider.tag == "checkpoint"){

			GameObject.Find("chkPoint").GetComponent<AudioSource>().Play();
			// The checkpoint is deactivated after its sound plays, so each one fires only once.
			collider.gameObject.SetActive(false);

		}
		 
		// The same crash handling as OnCollisionEnter, for enemies set up as triggers.
		if(collider.tag == "enemy" && !GameplayScript.isGameComplete)
		{
			GameObject.Find("enemy").GetComponent<AudioSource>().Play();
				Debug.Log("Called over "+collider.gameObject.name); 
				
				Instantiate(Resources.Load(transform.name)as GameObject,transform.position,transform.rotation);
				Instantiate(Resources.Load("bicycle")as GameObject,transform.position,transform.rotation);
				gameObject.transform.parent.gameObject.SetActive(false);
				GameplayScript.isGameComplete = true;
				Invoke("GameFail",0.8f);
		}
	}

	public void GameComplete()
	{
		FindObjectOfType<GameplayScript>().ShowGameComplete();
	}

	void ShowCompleteDialog()
	{
		FindObjectOfType<GameplayScript>().ShowGameComplete();
		GameObject.Find("LevelComplete").GetComponent<UnityEngine.UI.Image>().enabled = false;
	}

	public void GameFail()
	{
		FindObjectOfType<GameplayScript>().ShowGameOver();
	}
	void ShowGameFailDialog()
	{
		FindObjectOfType<GameplayScript>().ShowGameOver();
		GameObject.Find("LevelFailed").GetComponent<UnityEngine.UI.Image>().enabled = false;
	}


	void AdsCalling(){
		
		FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
}

/*
 * Start hides maincmra and Button. skipButton enables BusSelectionScriptNew on "_Manager", shows
 * both again and deactivates "Skip" and itself.
 */
using UnityEngine;

public class skipButtonScript : MonoBehaviour {

    public GameObject maincmra;

    public GameObject Button;

    GameObject st;
	
	void Start () 
    {
        maincmra.SetActive(false);
        Button.SetActive(false);
        st = gameObject;
	}
	
	public void skipButton () 
    {
        GameObject.Find("_Manager").GetComponent<BusSelectionScriptNew>().enabled = true;
        maincmra.SetActive(true);
        Button.SetActive(true);
        // GameObject.Find returns only active objects, so "Skip" must still be active when this
        // runs.
        GameObject.Find("Skip").SetActive(false);
        st.SetActive(false);
	}
}

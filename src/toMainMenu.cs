/*
 * Loads the "MainMenu" scene when Escape, which is the Android back button, is pressed.
 */
using UnityEngine;

public class toMainMenu : MonoBehaviour {

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Application.LoadLevel("MainMenu");

        }
    }
}

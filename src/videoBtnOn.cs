/*
 * On the first CrashPlane trigger it hides the gameplay buttons, pauses time and shows videoBtn.
 */
using UnityEngine;

public class videoBtnOn : MonoBehaviour {

    /// <summary>
    /// Set to false after the first crash and never reset here, so any later crashes are ignored.
    /// </summary>
    bool iscomplete = true;
   
    public GameObject videoBtn;

    public void OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.tag == "CrashPlane") && (iscomplete))
        {
            FindObjectOfType<GameplayScript>().HideGameButtons();
            Time.timeScale = 0;
            iscomplete = false;
           videoBtn.SetActive(true);
        }
    }


}

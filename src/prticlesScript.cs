/*
 * When a bicycle-tagged collider enters, the script switches from main to cmra and turns on every
 * object in firew.
 */
using UnityEngine;

public class prticlesScript : MonoBehaviour
{
    public GameObject[] firew;
    public GameObject cmra;
    public GameObject main;

    void OnTriggerEnter(Collider othr)
    {
        if (othr.gameObject.tag == "bicycle")
        {
            cmra.SetActive(true);
            main.SetActive(false);
            // Assumes firew holds no null entries.
            foreach (GameObject go in firew)
            {
                go.SetActive(true);
            }

        }
    }
}

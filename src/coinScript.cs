/*
 * AnimClose deactivates the assigned coin object whenever it is called.
 */
using UnityEngine;

public class coinScript : MonoBehaviour {

    public GameObject coin;

    public void AnimClose()
    {
        coin.SetActive(false);
    }
}

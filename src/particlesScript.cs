/*
 * Plays this object's ParticleSystem whenever a collider tagged "bicycle" enters its trigger.
 */
using UnityEngine;

public class particlesScript : MonoBehaviour {

    void OnTriggerEnter(Collider othr)
    {
        if (othr.gameObject.tag == "bicycle")
        {
            gameObject.GetComponent<ParticleSystem>().Play(); 
        }
    }
}

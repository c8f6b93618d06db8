using UnityEngine;
using UnityEngine.UI;

public class DistanceScript : MonoBehaviour
{
    public GameObject Startp;
    public GameObject PlayerP;
    public int distancep;
    public UnityEngine.UI.Text DistanceText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The cast truncates toward zero, so 7.9 units shows as 7; distance is straight-line 3D,
        // not path travelled.
        distancep = (int)Vector3.Distance(Startp.transform.position, PlayerP.transform.position);
        DistanceText.text = distancep.ToString();
        // Overwritten every frame with the current distance, so it can go down if the player moves
        // back toward the start.
        PlayerPrefs.SetInt("Score", distancep);
    }
}

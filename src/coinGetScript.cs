/*
 * Collecting a coin-tagged trigger adds 10 to the saved "Coin" count in PlayerPrefs, plays the
 * coinSound audio and hides the collected coin. It also shows the coin and pS objects, then uses
 * delayed calls to hide pS and refresh the on-screen count.
 */
using UnityEngine;
using UnityEngine.UI;

public class coinGetScript : MonoBehaviour {

    public Text coinText;
    /// <summary>
    /// Holds the latest saved total, so the delayed text update shows the value from the most
    /// recent pickup.
    /// </summary>
    int coinV;
    public GameObject coin;
    public GameObject pS;

    public float duration = 0.5f;

    void OnTriggerEnter(Collider othr)
    {
        if (othr.gameObject.tag == "coin")
        {
            print("Coin");
            coinV = PlayerPrefs.GetInt("Coin");
            coinV += 10;
            PlayerPrefs.SetInt("Coin", coinV);

            GameObject.Find("coinSound").GetComponent<AudioSource>().Play();

            othr.gameObject.SetActive(false);
            coin.SetActive(true);
            pS.SetActive(true);

            // These calls are looked up by method name: pS is hidden after 0.5 s, and the text is
            // updated after 1 s.
            Invoke("CoinPs", 0.5f);
            Invoke("CoinAnim", 1);
        }
    }

    public void CoinAnim()
    {
        coinText.text = "" + coinV;
        pS.SetActive(false);

    }


    public void CoinPs()
    {
        pS.SetActive(false);
    }
}

using UnityEngine;
using UnityEngine.UI;


public class ScoreDisplay : MonoBehaviour {
	public Text texScore;
    public Text Coins;

    // Use this for initialization
    void Start () {
        // Restores normal time, because Timer sets timeScale to 0 at game over.
        Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {


		Coins.text = ScoreManager.Instance.Coins.ToString();
		texScore.text = ScoreManager.Instance.MaxHits.ToString();
    }
}

/*
 * Counts timeLeft down each frame and updates the time, hit and coin labels. When time runs out it
 * shows the game-over panel, freezes time and keeps the best carScore in PlayerScore. The high
 * score and ad run only once per round, guarded by a flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	private static Timer instance;
    public float timeLeft;
    public Text ShowTime;
	public GameObject GameOverPanel;
	public GameObject Player;
	public GameObject PanelWorking;
	public GameObject CompletePanel;
	public static int carScore;
	public Text scoreText;
	public Text coinsTxt;
    public bool isGameOver=true;
    public bool Missioncomplete = true;

    public static Timer Instance
	{
		get
		{ 
			return instance;
		}
	}

	// Use this for initialization
	void Start ()
	{
      // The static instance is set in Start, so Instance returns null until this Start has run.
      instance = this;
      Time.timeScale = 1;
	  Player.SetActive(true);
	  GameOverPanel.SetActive(false);
	  PanelWorking.SetActive(true);
      isGameOver = true;
      Missioncomplete = true;
	  CompletePanel.SetActive(false);
	}

	// Update is called once per frame
	void Update ()
	{
		timeLeft -= Time.deltaTime;

        if (timeLeft <= 0.0f)
        {
           GameOverPanel.SetActive (true);
		   PanelWorking.SetActive(false);
           // Update keeps being called at timeScale 0, but deltaTime becomes 0, so timeLeft stays
           // at or below zero and this branch runs again every frame.
           Time.timeScale = 0;
		   if(PlayerPrefs.GetInt("PlayerScore") < carScore)
		   {
			   PlayerPrefs.SetInt("PlayerScore", carScore);
		   }
		   Player.SetActive(false);
		    
			// True means the end-of-round work has not run yet; clearing it keeps the high-score
			// update and the ad to one call per round.
			if(isGameOver)
			{
                ScoreManager.Instance.UpdateHighScore(ScoreManager.Instance.MaxHits);
                isGameOver = false;
				AdsManager.Instance.ShowUnityAdmobHeyzap();
			}
				  
           
        }

		// The "0" format rounds to a whole number, so 2.6 seconds shows as 3.
		ShowTime.text = timeLeft.ToString("0");
		scoreText.text = ScoreManager.Instance.MaxHits.ToString();

		coinsTxt.text = ScoreManager.Instance.Coins.ToString();
    
	}
}

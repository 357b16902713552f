using UnityEngine;

/// <summary>
/// Holds the coin balance that purchases check and deduct, read from the saved "TotalCoins" when
/// the scene starts, and the hits of the current round.
/// </summary>
public class ScoreManager : MonoBehaviour
{
	private static ScoreManager instance;
	public int Coins;
	public int MaxHits;

	public static ScoreManager Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake ()
	{
		instance = this;
		Coins = PlayerPrefs.GetInt("TotalCoins");
	}

	// Keeps the best round under "PlayerScore", the key Timer keeps the best score in, only where
	// score beats it.
	public void UpdateHighScore(int score)
	{
		if (PlayerPrefs.GetInt("PlayerScore") < score)
		{
			PlayerPrefs.SetInt("PlayerScore", score);
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton set in Start. Shows the score, spawns the balls and ends the round.
/// </summary>
public class UIManager : MonoBehaviour {

	public static UIManager instance;

	public Text currentScoreText;
	public GameObject gameOverPanel;
	public GameObject[] ballPrefabs;


	void Start () {
		instance = this;
	}



	public void GenerateBall(){
		Instantiate(ballPrefabs[Random.Range(0, ballPrefabs.Length)]);
	}



	/// <summary>
	/// Saves what the share, the leaderboard and the ads' parity read.
	/// </summary>
	public void DisplayGameOverPanel(){
		gameOverPanel.SetActive(true);
		SoundManager.instance.GameoverPlaySound();

		ScreenShot_Sharing_Manager.instance.currentScoreForShare = GLOBALS.score;

		if(GLOBALS.score > PlayerPrefs.GetInt("HighScore")){
			PlayerPrefs.SetInt("HighScore", GLOBALS.score);
		}
		PlayerPrefs.SetInt("TotalPlayedGameCounter", PlayerPrefs.GetInt("TotalPlayedGameCounter") + 1);
		PlayerPrefs.Save();
	}

}

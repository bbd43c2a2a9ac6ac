/*
 * Submits the stored high score to a Google Play leaderboard and opens the board, connecting to
 * Google Play first when needed. OnShowLeaderBoard drives the flow. If a connection already
 * exists, it submits and shows at once. Otherwise it hooks OnPlayerConnected, which finishes the
 * submit and the show once the connection is made.
 */
using UnityEngine;

public class LeaderBoard_Manager : MonoBehaviour {

	public static LeaderBoard_Manager instance;

	string LEADERBOARD_NAME = "HighScore";
	string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";



	void Start () {
		instance = this;
	}




	void FixedUpdate() {

	}
	
	
	void OnDestroy() {

	}


	void OnPlayerDisconnected() {
	}
	
	void OnPlayerConnected()  {
		// Unhooks itself first so that a later reconnect does not submit the score and reopen the
		// board again.
		GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
		SubmitScore();
		SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById (LEADERBOARD_ID);
	}




	void ConncetButtonPress()  {
		Debug.Log("GooglePlayManager State  -> " + GooglePlayConnection.state.ToString());
		
		// When already connected, submits right away. Otherwise the submit and the board wait until
		// OnPlayerConnected.
		if(GooglePlayConnection.state  == GPConnectionState.STATE_CONNECTED) {
			SubmitScore();
		} else {
			GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
			SA_Singleton<GooglePlayConnection>.Instance.connect();
		}
	}




	
	public void SubmitScore() {
		
		
		// A missing HighScore key reads as 0, so 0 is submitted.
		int HighScore = PlayerPrefs.GetInt("HighScore");
		SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById (LEADERBOARD_ID, HighScore);
		
	}

	public void OnShowLeaderBoard(){

		ConncetButtonPress();
		if(GooglePlayConnection.state  == GPConnectionState.STATE_CONNECTED) {
			SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById (LEADERBOARD_ID);
		}

	}

}

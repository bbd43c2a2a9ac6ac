// Stand-in for the Google Play games plug-in: no sign-in service is reached. connect succeeds on a
// later frame; the leaderboards live in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Here connect never fails: when its answer runs it sets state, raises the result with code 0,
/// then the player event.
/// </summary>
public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnectionResult {

	public int code;

	public bool IsSuccess {
		get { return code == 0; }
	}
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {

	public static GPConnectionState state;
	public static event Action ActionPlayerConnected;
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	public void connect () {
		Engine.Log("Google Play connecting");
		Later(() => {
			state = GPConnectionState.STATE_CONNECTED;
			ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult());
			ActionPlayerConnected?.Invoke();
		});
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager> {

	Dictionary<string, long> best = new Dictionary<string, long>();

	public void SubmitScoreById (string leaderboardId, long score) {
		best[leaderboardId] = Math.Max(score, best.GetValueOrDefault(leaderboardId));
		Engine.Log("leaderboard " + leaderboardId + " got score " + score);
	}

	public void ShowLeaderBoardById (string leaderboardId) {
		Engine.Log("leaderboard " + leaderboardId + " shown, best score " + best.GetValueOrDefault(leaderboardId));
	}
}

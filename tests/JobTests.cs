// One test per job of shared/JOBS.md, then the error paths that the jobs rest on. The scripts keep
// static state, so all tests share the example's scene, built once, and run one after another.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class JobTests {

	static StringWriter output = new StringWriter();
	static Dictionary<string, GameObject> scene;
	static string startup;

	/// <summary>
	/// SetOut comes first so that writes made while the scene is built and started reach the
	/// buffer.
	/// </summary>
	static JobTests () {
		Console.SetOut(output);
		scene = Program.BuildScene();
		// One second is 50 frames of Step 0.02, so every script's Start and any answers queued
		// through Later have run before startup is taken.
		Engine.Run(1);
		startup = Take();
	}

	/// <summary>
	/// Returns everything written since the last Take and empties the buffer by clearing the
	/// writer's builder.
	/// </summary>
	static string Take () {
		string written = output.ToString();
		output.GetStringBuilder().Clear();
		return written;
	}

	/// <summary>Plays typed lines as the example does, a second of frames after each; returns what was written.</summary>
	static string Play (params string[] lines) {
		// Drops what earlier direct calls left, so the result holds only these lines' output.
		Take();
		foreach (string line in lines) {
			Program.Play(scene, line);
			// A second after each line lets one-frame answers and shorter Invoke delays fire
			// before the next line.
			Engine.Run(1);
		}
		return Take();
	}

	[Fact]
	public void EvenCounterShowsAdMobInterstitial () {
		// Counter 4 is even, so the interstitial is expected from AdMob; the odd-counter test sets
		// 5 to send it to StartApp.
		PlayerPrefs.SetInt("TotalPlayedGameCounter", 4);
		Assert.Equal("AdMob interstitial loaded\nAdMob interstitial shown\n", Play("AdMob_Manager Show_Interstisial_AdMob"));
	}

	[Fact]
	public void AdMobBannersShowAndHide () {
		// Counter 0 is even, so both banners stay on AdMob, top at UpperCenter and bottom at
		// LowerCenter.
		PlayerPrefs.SetInt("TotalPlayedGameCounter", 0);
		Assert.Equal("AdMob banner at UpperCenter shown\nAdMob banner at UpperCenter hidden\nAdMob banner at LowerCenter shown\nAdMob banner at LowerCenter hidden\n",
			Play("AdMob_Manager Show_AdMobBanner_Top", "AdMob_Manager Hide_AdMobBanner_Top", "AdMob_Manager Show_AdMobBanner_Bottom", "AdMob_Manager Hide_AdMobBanner_Bottom"));
	}

	[Fact]
	public void OddCounterSendsInterstitialAndBottomBannerToStartApp () {
		// With 5, the same AdMob_Manager lines must reach StartApp instead, including a second
		// load right after the show.
		PlayerPrefs.SetInt("TotalPlayedGameCounter", 5);
		Assert.Equal("Show StarApp Insterstitial Ad...\nStartApp interstitial loaded\nStartApp interstitial shown\nStartApp interstitial loaded\n"
			+ "Show StarApp Banner At Bottom...\nStartApp THREED banner added at BOTTOM\nHide StarApp Banner At Bottom...\nStartApp banner removed at BOTTOM\n",
			Play("AdMob_Manager Show_Interstisial_AdMob", "AdMob_Manager Show_AdMobBanner_Bottom", "AdMob_Manager Hide_AdMobBanner_Bottom"));
	}

	[Fact]
	public void StartAppTopBannerAddedAndRemoved () {
		Assert.Equal("Show StarApp Banner At Top...\nStartApp THREED banner added at TOP\nHide StarApp Banner At Top...\nStartApp banner removed at TOP\n",
			Play("StartApp_Manager ShowBanner_Top_StartApp", "StartApp_Manager HideBanner_Top_StartApp"));
	}

	[Fact]
	public void ChartboostCachesEachLocationAtStartThenShowsIt () {
		// ads and locations pair by index with the six lines played; index 4 pairs more apps with
		// Default.
		string[] ads = { "interstitial", "interstitial", "interstitial", "interstitial", "more apps", "rewarded video" };
		string[] locations = { "Startup", "MainMenu", "GameOver", "Pause", "Default", "Default" };
		string shown = Play("ChartBoost_Manager ShowInterstital_StartUp", "ChartBoost_Manager ShowInterstital_MainMenu", "ChartBoost_Manager ShowInterstital_GameOver",
			"ChartBoost_Manager ShowInterstital_Pause", "ChartBoost_Manager ShowMoreApps", "ChartBoost_Manager ShowVideoInterstital");
		for (int i = 0; i < ads.Length; i++) {
			// Caching is looked for in startup, so it must happen in the first second, before any
			// show.
			Assert.Contains("Chartboost " + ads[i] + " cached at " + locations[i] + "\n", startup);
			Assert.Contains("Chartboost " + ads[i] + " shown at " + locations[i] + "\n", shown);
		}
	}

	[Fact]
	public void PaidRemoveAdsHidesBottomBannerAndConsumeTakesItBack () {
		// Counter 0 keeps the bottom banner on AdMob, and its hiding is the expected sign that ads
		// were removed.
		Assert.Contains("Connection Responce: 0", startup);
		PlayerPrefs.SetInt("TotalPlayedGameCounter", 0);
		AndroidInAppPurchaseManager.takesPayment = true;
		Assert.Contains("AdMob banner at LowerCenter hidden\n", Play("Android_IAP_Manager NoAdClick"));
		AndroidInAppPurchaseManager.takesPayment = false;
		// The paid purchase must record 1 here; the consume must put it back to 0 and drop NO_AD
		// from the in-memory inventory.
		Assert.Equal(1, PlayerPrefs.GetInt("isRemoveAdScucess"));

		Assert.Contains("Cousume Responce: 0", Play("Android_IAP_Manager ConsumeProduct"));
		Assert.Equal(0, PlayerPrefs.GetInt("isRemoveAdScucess"));
		Assert.False(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(Android_IAP_Manager.NO_AD));
	}

	[Fact]
	public void UnpaidPurchaseFailsAndConsumingUnownedProductIsRefused () {
		// With takesPayment false the stub answers response 1, which must reach a failure dialog
		// and leave the banner shown.
		string bought = Play("Android_IAP_Manager NoAdClick");
		Assert.Contains("dialog Product Purchase Failed: 1 Payment not taken\n", bought);
		Assert.DoesNotContain("hidden", bought);
		Assert.Equal(0, PlayerPrefs.GetInt("isRemoveAdScucess"));
		// NO_AD is not in the inventory here, so the stub answers 8 and only the error dialog is
		// expected.
		Assert.Equal("dialog Error: You do not own product to consume it\n", Play("Android_IAP_Manager ConsumeProduct"));
	}

	[Fact]
	public void SignInShowsConnectingThenConnected () {
		// IndexOf gives -1 for a missing line, which fails the range either way; Connecting....
		// must come first.
		int connecting = startup.IndexOf("LBConnectMsg text: Connecting....\n");
		Assert.InRange(connecting, 0, startup.IndexOf("LBConnectMsg text: Connected!\n"));

		// Destroy takes the script out of the frame loop and calls its OnDestroy, after which a
		// new connection must not touch its text.
		UnityEngine.Object.Destroy(scene["LBConnect"]);
		GooglePlayConnection.instance.connect();
		Engine.Run(1);
		Assert.DoesNotContain("LBConnectMsg", Take());
	}

	[Fact]
	public void LeaderboardShowsHighScoreReachedInPlay () {
		// From 1000, the red ball while Nothing scores 1001 and the blue ball ends the round,
		// which must submit that score exactly once.
		GLOBALS.score = 1000;
		string shown = Play("swipe Nothing", "hit Red_Ball", "hit Blue_Ball", "LeaderBoard_Manager OnShowLeaderBoard");
		Assert.EndsWith("leaderboard YOUR_LEADERBOARD_ID shown, best score 1001\n", shown);
		Assert.Single(Regex.Matches(shown, "got score"));

		// Disconnected, the show must connect first; the score and leaderboard follow only once
		// the stub's connection answer runs.
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		Take();
		Program.Play(scene, "LeaderBoard_Manager OnShowLeaderBoard");
		Assert.EndsWith("Google Play connecting\n", Take());
		Engine.Run(1);
		Assert.EndsWith("got score 1001\nleaderboard YOUR_LEADERBOARD_ID shown, best score 1001\n", Take());
	}

	[Fact]
	public void NotificationsScheduledAndCancelled () {
		Assert.Equal("notification 1 in 1 s: Come back: Your best is waiting\n"
			+ "notification 3 in 86400 s, every 86400 s: SWIPE SWIPE: Swipe Swipe Invites You, Make Your HighScore, Share With Your Friends.\nnotification 3 cancelled\n",
			Play("LocalNotification_Manager SendLocalNotification_My Come back|Your best is waiting",
				"LocalNotification_Manager SendLocalNotificationEveryDay_My", "LocalNotification_Manager StopLocalNotification_My"));
	}

	[Fact]
	public void ShareWritesScreenPngAndSendsRoundScore () {
		// The blue ball ends the round, which copies 12 into currentScoreForShare before the share
		// reads it.
		GLOBALS.score = 12;
		string shared = Play("hit Blue_Ball", "ScreenShot_Sharing_Manager OnSocialShare");
		Match intent = Regex.Match(shared, @"currentActivity startActivity: android.content.Intent setAction\(ACTION_SEND\) putExtra\(EXTRA_STREAM, file://(\S+\.png)\)");
		Assert.True(intent.Success, shared);
		Assert.Contains("I have scored just 12 in", shared);
		byte[] png = File.ReadAllBytes(intent.Groups[1].Value);
		Assert.Equal(Application.persistentDataPath, Path.GetDirectoryName(intent.Groups[1].Value));
		// A PNG's IHDR holds width in bytes 16-19 and height in 20-23, big-endian; the low two
		// bytes suffice for 720 and 1280.
		Assert.Equal((Screen.width, Screen.height), (png[18] << 8 | png[19], png[22] << 8 | png[23]));
	}

	[Fact]
	public void SoundsPlayAndStop () {
		Assert.Equal("MainMenuSoundRef plays\nGameoverSoundRef stopped\nGameoverSoundRef plays\nSwipeSoundRef plays\nMainMenuSoundRef stopped\n",
			Play("SoundManager MainMenuPlaySound", "SoundManager GameoverPlaySound", "SoundManager SwipePlaySound", "SoundManager MainMenuStopSound"));
	}

	[Fact]
	public void NothingSoundsWhileSoundIsOff () {
		// The flag is static and restored before the assertion, so a mismatch cannot leave later
		// tests silent.
		SoundManager.isSoundOn = false;
		string heard = Play("SoundManager MainMenuPlaySound", "SoundManager GameoverPlaySound", "SoundManager SwipePlaySound", "SoundManager GameoverStopSound");
		SoundManager.isSoundOn = true;
		Assert.Equal("", heard);
	}

	[Fact]
	public void RedBallWhileNothingScoresAndSpawnsBall () {
		GLOBALS.score = 3;
		// 3 plus one point gives 4; Random.Range(0, 2) picks either prefab, so the pattern takes
		// both clones.
		Assert.Matches("^SwipeSoundRef plays\nScoreText text: 4\nRed_Ball destroyed\n(Red|Blue)_Ball\\(Clone\\) instantiated\n$", Play("swipe Nothing", "hit Red_Ball"));
	}

	[Fact]
	public void RedBallWhileSwipingAndOtherBallEndTheRound () {
		// 6 is below the round's 7, so the first end raises it; 9 is above 7 and stays, and two
		// ends take the counter from 2 to 4.
		PlayerPrefs.SetInt("HighScore", 6);
		PlayerPrefs.SetInt("TotalPlayedGameCounter", 2);
		EndsRoundAfterAFifthOfASecond("Up", "Red_Ball");
		Assert.Equal(7, PlayerPrefs.GetInt("HighScore"));
		PlayerPrefs.SetInt("HighScore", 9);
		EndsRoundAfterAFifthOfASecond("Nothing", "Blue_Ball");
		Assert.Equal(9, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(4, PlayerPrefs.GetInt("TotalPlayedGameCounter"));
	}

	/// <summary>
	/// Plays both lines without Play's second of frames, so the delay can be timed: 5 frames show
	/// nothing, 15 in all bring the panel and sound.
	/// </summary>
	static void EndsRoundAfterAFifthOfASecond (string input, string tag) {
		GLOBALS.score = 7;
		Take();
		Program.Play(scene, "swipe " + input);
		Program.Play(scene, "hit " + tag);
		// Only the destruction is written at once; no score, swipe sound or new ball is expected
		// on this path.
		Assert.Equal(tag + " destroyed\n", Take());
		Engine.Run(0.1f);
		Assert.Equal("", Take());
		Engine.Run(0.2f);
		Assert.Equal("GameOverPanel turned on\nGameoverSoundRef plays\n", Take());
		// DisplayGameOverPanel copies GLOBALS.score, 7, into the share's score.
		Assert.Equal(7, ScreenShot_Sharing_Manager.instance.currentScoreForShare);
	}
}

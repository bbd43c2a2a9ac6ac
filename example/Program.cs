// The host example: plays Unity's part. It builds the scene in code, runs the frame loop, and turns
// each line typed on standard input into what a player does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>The scene as the editor would hold it: one GameObject per script, named after its class.</summary>
	public static Dictionary<string, GameObject> BuildScene () {
		Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
		T Add<T> () where T : MonoBehaviour, new() {
			GameObject go = new GameObject(typeof(T).Name);
			scene[go.name] = go;
			return go.AddComponent<T>();
		}

		SoundManager sound = Add<SoundManager>();
		sound.mainMenuSoundRef = new GameObject("MainMenuSoundRef").AddComponent<AudioSource>();
		sound.gameoverSoundRef = new GameObject("GameoverSoundRef").AddComponent<AudioSource>();
		sound.swipeSoundRef = new GameObject("SwipeSoundRef").AddComponent<AudioSource>();
		Add<AdMob_Manager>();
		Add<StartApp_Manager>();
		Add<ChartBoost_Manager>();
		Add<Android_IAP_Manager>();
		Add<LeaderBoard_Manager>();
		Add<LocalNotification_Manager>();
		Add<ScreenShot_Sharing_Manager>();
		Add<LBConnect>().msg = new GameObject("LBConnectMsg").AddComponent<Text>();
		UIManager ui = Add<UIManager>();
		ui.currentScoreText = new GameObject("ScoreText").AddComponent<Text>();
		ui.gameOverPanel = new GameObject("GameOverPanel");
		ui.gameOverPanel.SetActive(false);
		ui.ballPrefabs = new GameObject[] { Ball("Red_Ball").gameObject, Ball("Blue_Ball").gameObject };
		Add<DangerWall>();
		return scene;
	}

	static Collider2D Ball (string tag) {
		GameObject ball = new GameObject(tag);
		ball.tag = tag;
		return ball.AddComponent<Collider2D>();
	}

	/// <summary>
	/// One typed line: "Class Method [arg|arg...]" presses a button, "hit tag" sends a ball of that
	/// tag into the danger wall, "swipe state" sets the input state.
	/// </summary>
	public static void Play (Dictionary<string, GameObject> scene, string line) {
		string[] words = line.Trim().Split(' ', 2);
		if (words.Length < 2) {
			Console.WriteLine("Not understood: " + line);
		} else if (words[0] == "hit") {
			scene["DangerWall"].SendMessage("OnTriggerEnter2D", Ball(words[1]));
		} else if (words[0] == "swipe") {
			GLOBALS.userInputState = words[1];
		} else {
			string[] call = words[1].Split(' ', 2);
			object[] args = call.Length > 1 ? call[1].Split('|') : new object[0];
			if (!scene.ContainsKey(words[0]) || !scene[words[0]].SendMessage(call[0], args)) {
				Console.WriteLine("The scene has no " + words[0] + " with " + call[0] + " taking " + args.Length + " arguments");
			}
		}
	}

	public static void Main () {
		Dictionary<string, GameObject> scene = BuildScene();
		Engine.Run(1);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Play(scene, line);
			Engine.Run(1);
		}
	}
}

// Stand-in for the plug-ins' singleton base: the one instance is made on first use, on a GameObject
// of its own. Later lets a stand-in answer on the next frame, as a store or a sign-in service would.
using System;
using System.Collections;
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {

	static T made;

	public static T instance {
		get { return made ?? (made = new GameObject(typeof(T).Name).AddComponent<T>()); }
	}

	public static T Instance {
		get { return instance; }
	}

	protected void Later (Action answer) {
		StartCoroutine(Answer(answer));
	}

	IEnumerator Answer (Action answer) {
		yield return null;
		answer();
	}
}

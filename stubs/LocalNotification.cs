// Stand-in for the local notifications plug-in: nothing reaches the phone's tray; each call is
// written to the console.
using UnityEngine;

public static class LocalNotification {

	public static void SendNotification (int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon) {
		Engine.Log("notification " + id + " in " + delay + " s: " + title + ": " + message);
	}

	public static void SendRepeatingNotification (int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon) {
		Engine.Log("notification " + id + " in " + delay + " s, every " + timeout + " s: " + title + ": " + message);
	}

	public static void CancelNotification (int id) {
		Engine.Log("notification " + id + " cancelled");
	}
}

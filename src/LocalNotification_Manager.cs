/*
 * Sends a one-off local notification with the caller's text, schedules a repeating daily
 * invitation, and cancels that repeating one by its id.
 */
using UnityEngine;

public class LocalNotification_Manager : MonoBehaviour {

	public static LocalNotification_Manager instance;



	void Start () {
		instance = this;
	}




	public void SendLocalNotification_My(string title , string msg) {
		LocalNotification.SendNotification(1, 1, title, msg, new Color32(0xff, 0x44, 0x44, 255), true, true, true, "app_icon");
	}


	public void SendLocalNotificationEveryDay_My() {
		// Delay and interval are both 24 * 60 * 60 = 86400, one day in seconds; id 3 is the one
		// StopLocalNotification_My cancels.
		LocalNotification.SendRepeatingNotification(3, 24 * 60 * 60, 24 * 60 * 60, "SWIPE SWIPE", "Swipe Swipe Invites You, Make Your HighScore, Share With Your Friends." , new Color32(0xff, 0x44 , 0x44, 255), true, true, true, "app_icon");

	}

	public void StopLocalNotification_My() {
		LocalNotification.CancelNotification(3);
	}

}

/*
 * Captures the current screen to a PNG in the persistent data folder and, on a device, starts an
 * Android ACTION_SEND intent carrying the image and a score message. OnSocialShare starts the
 * ShareScreenshot coroutine only while no share is running; isProcessing is set at its start and
 * cleared at its end. Callers set currentScoreForShare before sharing, since it goes into the
 * text.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ScreenShot_Sharing_Manager : MonoBehaviour {

	public static ScreenShot_Sharing_Manager instance;

	bool isProcessing;
	public int currentScoreForShare;


	string finalStringToShare;
	string gameURL = "https://play.google.com/store/apps/details?id=com.zalravel.swipeswipe";

	void Start () {
		instance = this;
	}



	public void OnSocialShare()
	{
		if(!isProcessing)
		{

			StartCoroutine(ShareScreenshot());


		}
	}
	
	
	
	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;
		
		// ReadPixels needs the finished frame, so the capture waits until this frame's rendering
		// ends.
		yield return new WaitForEndOfFrame();
		
		Texture2D screenTexture = new Texture2D(Screen.width,
		                                        Screen.height,
		                                        TextureFormat.RGB24,
		                                        true);
		
		screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();
		
		byte[] dataToSave = screenTexture.EncodeToPNG();
		// The texture is freed once its PNG bytes are held.
		Destroy(screenTexture);
		
		// Naming by local time down to the second keeps shares made in different seconds in
		// separate files.
		string destination = Path.Combine(Application.persistentDataPath,
		                                  System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		
		File.WriteAllBytes(destination, dataToSave);
		
		// In the editor the file is still written, but no intent is built.
		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
			
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");

			finalStringToShare = "OMG!!! I have scored just " + currentScoreForShare + " in SWIPE SWIPE" + System.Environment.NewLine + "Can you beat my score ?" + System.Environment.NewLine + System.Environment.NewLine + gameURL;

			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"),
			                                     finalStringToShare);

			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");

		


		


			intentObject.Call<AndroidJavaObject>("setType", "image/png");


			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
			
		}
		
		isProcessing = false;
	}






}

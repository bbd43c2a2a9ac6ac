/*
 * Starts a Google Play connection when the object starts and shows the progress and the outcome in
 * the msg text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LBConnect : MonoBehaviour
{
    public Text msg;

	// Use this for initialization
	void Start ()
    {
        connectPlayer();
	}

    // Update is called once per frame
    void Update ()
    {
	
	}

    void OnDestroy ()
    {
        GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
    }

    public void connectPlayer()
    {
        // The handler is subscribed before connect() so that even a result raised during the call
        // reaches it; OnDestroy unsubscribes it, and each extra call adds another subscription.
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        
        GooglePlayConnection.instance.connect ();
        msg.text = "Connecting....";
    }

    private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
    {
        if(result.IsSuccess)
        {
            Debug.Log ("Connected!");
            msg.text = "Connected!";
        } else 
        {
            Debug.Log("Cnnection failed with code: " + result.code.ToString());
            // On failure the result code is shown to the player as well as logged.
            msg.text = "Cnnection failed with code: " + result.code.ToString();
        }
    }
}

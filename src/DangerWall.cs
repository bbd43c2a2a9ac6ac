/*
 * A trigger zone that scores a red ball only when no user input is recorded, then spawns the next
 * ball; anything else ends the game.
 */
using UnityEngine;

public class DangerWall : MonoBehaviour {

	// Use this for initialization
	void Start() 
    {
	
	}
	
	// Update is called once per frame
	void Update()
    {
	
	}

    void OnTriggerEnter2D(Collider2D col) 
    {
        if (col.gameObject.tag == "Red_Ball")
        {
            // Any userInputState other than "Nothing" counts as a loss, even for a red ball.
            if (GLOBALS.userInputState == "Nothing")
            {
                GLOBALS.score += 1;
                SoundManager.instance.SwipePlaySound();
                UIManager.instance.currentScoreText.text = GLOBALS.score.ToString();
                Destroy(col.gameObject);
                UIManager.instance.GenerateBall();
            }
            else
            {
                Destroy(col.gameObject);
                // Invoke calls the game-over method by name 0.2 seconds after the ball is
                // destroyed.
                Invoke("DisplayGameOverScreen", 0.2f);
            }
        }
        else
        {
            Destroy(col.gameObject);
            Invoke("DisplayGameOverScreen", 0.2f);
        }
    }

    void DisplayGameOverScreen()
    {
        UIManager.instance.DisplayGameOverPanel();
    }
}

using UnityEngine;

public class SoundManager : MonoBehaviour {


	// H O W  T O  U S E  T H I S  S C R I P T///     
	// 1. Add this script to an Empty Game-Object. Rename it to "SoundManager".
	// 2. Add 3 SoundSources to it and Call them "MainMenuSoundRef", "GameoverSoundRef" , "SwipeSoundRef"...
	// 3. Now Add your Respective Music clips that you want to play in these Sound Sources, e.g. MainMenuSoundRef <-- MainMenuMusic.mp3 ,  GameoverSoundRef <-- GameoverSound.mp3, SwipeSoundRef <-- SwipeSound.mp3.

	public static SoundManager instance;

	public AudioSource mainMenuSoundRef;
	public AudioSource gameoverSoundRef;
	public AudioSource swipeSoundRef;


	/// <summary>
	/// Static, so the setting is shared across instances and lasts for the run. It is not saved to
	/// PlayerPrefs.
	/// </summary>
	public static bool isSoundOn = true;

	void Start () {
		instance = this;

	}




	void Update () {
	
	}




	public void MainMenuPlaySound(){
		// While sound is off, Stop calls are skipped too. A clip that was playing when isSoundOn
		// became false keeps playing.
		if(isSoundOn){
		mainMenuSoundRef.Play();

		// Starting the menu music also stops the game-over sound.
		GameoverStopSound();

		}
	}

	public void MainMenuStopSound(){
		if(isSoundOn){
		mainMenuSoundRef.Stop();
		}
	}




	public void GameoverPlaySound(){
		if(isSoundOn){
		gameoverSoundRef.Play();
		}
	}


	public void GameoverStopSound(){
		if(isSoundOn){
		gameoverSoundRef.Stop();
		}
	}




	public void SwipePlaySound(){
		if(isSoundOn){
		swipeSoundRef.Play();
		}
	}








}

/*
 * Turns both sound flags on, switches either one off when its saved Sound or Music preference is
 * 1, then loads the Loading scene one second later.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	void Awake()
	{
		SoundManager.isBGSound=true;
		SoundManager.isSFXSound=true;

		if(PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundManager.isSFXSound = false;
		}
		if(PlayerPrefs.HasKey("Music") && PlayerPrefs.GetInt("Music") == 1)
		{
			SoundManager.isBGSound = false;
		}

		Invoke("Loading",1f);
	}
	void Loading()
	{
		Application.LoadLevel("Loading");
	}

}

/*
 * Plays music and sound effects through static methods over one set of AudioSources. Awake copies
 * the inspector arrays into static fields, so it must run before any static call. Source 0 carries
 * background music, and sources 1 and up carry effects. The static isBGSound and isSFXSound flags,
 * set at startup by Splash, decide which sources are muted.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource[] aSourceArray;

	public AudioClip[] aClipArray;
	static AudioSource[] AudioSourceArray;

	static AudioClip[] AudioClipArray;
	// Backround Sounds>>
	public static bool isBGSound;
	public static bool isSFXSound;

	void Awake()
	{
		AudioSourceArray =  aSourceArray;
		AudioClipArray = aClipArray;
	}
	// Background Sound Set for play
	
	public static void PlayBGSound(int clipNo, float volume)
	{
		AudioSourceArray[0].clip = AudioClipArray[clipNo];

		AudioSourceArray[0].volume=volume;

		AudioSourceArray[0].Play();

		if(isBGSound){
			AudioSourceArray[0].mute = false;
			
		}
		else{
			AudioSourceArray[0].mute = true;
			
		}

				
	}
	
	// On Pause Testing to the Background Sound
	
	public static void bgSoundOnPause(int id)
	{
		// An id of 1 mutes the music and any other id unmutes it, both only while music is
		// enabled.
		if(id == 1)
		{
			if(isBGSound){
				AudioSourceArray[0].mute = true;
			}
		}
		else
		{
			if(isBGSound){
				AudioSourceArray[0].mute = false;
			}
		}
	}
	
	// Setting Back Ground Sound On/Off
	
	public static void SetBGSound()
	{
		if(isBGSound)
		{
			AudioSourceArray[0].mute = false;

		}
		else
		{
			AudioSourceArray[0].mute = true;
		}

	}
	// SFX Sound Setting
	
	
	public static void SetSFXSound()
	{
		// Touches sources 1 to 3 only, so at least four sources are needed.
		if(isSFXSound)
		{
			AudioSourceArray[1].mute = false;
			AudioSourceArray[2].mute = false;
			AudioSourceArray[3].mute = false;
			Debug.Log("isSFXSound:"+isSFXSound);
		}
		else
		{
			AudioSourceArray[1].mute = true;
			AudioSourceArray[2].mute = true;
			AudioSourceArray[3].mute = true;
			Debug.Log("isSFXSound:"+isSFXSound);
		}
	}
	
	// Play Sound and Set Sound for SFX
	
	public static void PlaySound(int clipNo, float volume)
	{
		
		if(isSFXSound)
		{
			int index = audioIndex();
			
			AudioSourceArray[index].mute = false;
			
			AudioSourceArray[index].clip = AudioClipArray[clipNo];
			
			AudioSourceArray[index].Play();
			
			AudioSourceArray[index].volume = volume;
		}

		

	}
	/// <summary>
	/// Picks the first idle effect source from index 1 up; e.g. with sources 1 and 2 playing and 3
	/// idle it returns 3. When all are busy it returns 1, and the sound in that source is replaced.
	/// </summary>
	static int audioIndex()
	{
		for(int i=1;i<AudioSourceArray.Length;i++)
		{
			if(!AudioSourceArray[i].isPlaying)
			{
				return i;
			}
		}
		return 1;
	}

}

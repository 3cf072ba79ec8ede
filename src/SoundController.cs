/*
 * Plays all game audio through one persistent AudioSource, exposed through the static Static.
 * Start keeps the first instance across scene loads and destroys later copies. Menu, play-area and
 * carousel music replace the clip and play only when "MusicBool" is 1. Level-complete, level-fail
 * and signal jingles are one-shots under the same check. Button and crash sounds check "SoundBool"
 * instead.
 */
using UnityEngine;

public class SoundController : MonoBehaviour 
{
	public static SoundController Static;
	public AudioSource audiosource;
	public AudioClip MenuSound;
	public AudioClip PlayAreaSound;
	public AudioClip CarselSound;
	public AudioClip LevelComplete;
	public AudioClip Levelfail;
	public AudioClip SignalSound;
	public AudioClip ButtonSound1;
	public AudioClip ButtonSoun2;
	public AudioClip crashsound;


	void Start () 
	{
		// Runs before the duplicate check, so a later copy is marked persistent too and then
		// destroyed.
		DontDestroyOnLoad(this.gameObject);
		
		if (!Static) {
			Static = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}

	void Update ()
	{
	}

	public void DisableAudioSource()
	{
		audiosource.enabled=false;
	}
	
	public void EnableAudioSource()
	{
		audiosource.enabled=true;
	}
	
	public void PlayMenuSoundFun()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			// Assigning the clip and calling Play restarts the track from the beginning, even if
			// it was already playing.
			audiosource.clip=MenuSound;
			audiosource.Play();
		}
	}
	
	public void PlayAreaSoundFun()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			audiosource.clip=PlayAreaSound;
			audiosource.Play();
		}
	}
	
	public void CarselSoundFun()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			audiosource.clip=CarselSound;
			audiosource.Play();
		}
	}
	public void LevelCompleteSoundFun()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			// A one-shot plays over the current clip without replacing it.
			audiosource.PlayOneShot(LevelComplete);
		}
	}
	public void Stopsound()
	{
		audiosource.clip=null;
	}
	public void LevelfailSoundFun()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			audiosource.PlayOneShot(Levelfail);
		}
	}
	
	public void SignalSoundFun()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			audiosource.PlayOneShot(SignalSound);
		}
	}
	public void ButtonSound1Fun()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audiosource.PlayOneShot(ButtonSound1);
		}
	}
	public void CrashSoundFun()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			audiosource.PlayOneShot(crashsound);
		}
	}
}

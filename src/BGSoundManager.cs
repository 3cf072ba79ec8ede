using UnityEngine;

/// <summary>
/// Level sounds: Sources[0] is the horn and Sources[1] the brake. They play only while SoundBool is 1.
/// </summary>
public class BGSoundManager : MonoBehaviour {

	public static BGSoundManager instance;
	public AudioSource[] Sources;

	void Awake () {
		instance = this;
	}

	public void PlaySound(int index)
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			Sources[index].Play();
		}
	}
}

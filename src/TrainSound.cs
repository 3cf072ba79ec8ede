using UnityEngine;

/// <summary>
/// The train's own sounds; Sources[1] is the moving sound, played only while SoundBool is 1.
/// </summary>
public class TrainSound : MonoBehaviour {

	public static TrainSound instance;
	public AudioSource[] Sources;

	void Awake () {
		instance = this;
	}

	public void StartMovingSound()
	{
		if(PlayerPrefs.GetInt("SoundBool")==1)
		{
			Sources[1].Play();
		}
	}

	public void StopMovingSound()
	{
		Sources[1].Stop();
	}
}

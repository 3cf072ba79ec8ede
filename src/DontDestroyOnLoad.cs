/*
 * Keeps the attached GameObject alive across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DontDestroyOnLoad : MonoBehaviour {
	void Awake () {
		DontDestroyOnLoad (this.gameObject);	
	}

}

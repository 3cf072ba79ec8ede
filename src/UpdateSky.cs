/*
 * Holds a speed value in the inspector; all its methods are empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class UpdateSky : MonoBehaviour {
	
	public float UpdateSpeedValue;
	
	void Start () {
		
		
	}
	
	void UpdateSkyValue(){
		
	}
	
	void Update () {
		
	}
}

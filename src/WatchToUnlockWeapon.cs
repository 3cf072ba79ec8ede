/*
 * On start, writes a "Watch N videos to unlock" label using TotalViews; its other methods are
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WatchToUnlockWeapon : MonoBehaviour {

	public int TotalViews,PlayerNum;
	
	public Text WatchText;
	
	void Start () {
		
		WatchText.text = "Watch "+TotalViews+"\nvideos\nto unlock";

		
	}
	
	void Update () {

		
	}
	
	void CheckCount(){
		
	}
	
	
	public  void OnMouseDown(){
		
	}
	
}

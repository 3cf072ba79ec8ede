using UnityEngine;

public class TrainReverseTime : MonoBehaviour {
	public int TrainRevime;
	public static TrainReverseTime Inst;
	// Use this for initialization
	void Start () {
		// Inst holds whichever instance ran Start last; it stays null before that.
		Inst=this;
	}
	
	// Update is called once per frame
	void Update () {
	}
}

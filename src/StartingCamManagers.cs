/*
 * Plays an intro camera sequence at level start. StartCams 0, 1 and 2 are shown for 1.5 s each. At
 * 4.5 s all of them are turned off and the orbit camera and the canvas are shown. In "Level1" the
 * accelerometer help object appears 0.25 s after that.
 */
using UnityEngine;

public class StartingCamManagers : MonoBehaviour 
{
	public GameObject[] StartCams;
	public GameObject TotalUi;
	public GameObject FinalOrbitCam;
	public GameObject AccelhelpObj;

	void Start () 
	{
		// The sequence reads StartCams[0] to [2], so the array needs at least three entries.
		StartCams[0].gameObject.SetActive(true);
		
		Invoke("SecondCam",1.5f);
		Invoke("ThirdCam",3f);
		
		Invoke("FinalCam",4.5f);
		
		if(FinalOrbitCam==null)
		{
			FinalOrbitCam=GameObject.Find("OrbitCamera");
		}
		
		// Replaces the inspector value with the object named "Canvas". GameObject.Find sees only
		// active objects, and the canvas is then hidden until FinalCam.
		TotalUi=GameObject.Find("Canvas");
		if(TotalUi)
		{
			TotalUi.gameObject.SetActive(false);
		}
	}
	
	void SecondCam()
	{
		for(int a=0;a<StartCams.Length;a++)
		{
			StartCams[a].gameObject.SetActive(false);
		}
		
		StartCams[1].gameObject.SetActive(true);
	}
	
	void ThirdCam()
	{
		for(int a=0;a<StartCams.Length;a++)
		{
			StartCams[a].gameObject.SetActive(false);
		}
		
		StartCams[2].gameObject.SetActive(true);
	}

	void FinalCam()
	{
		for(int a=0;a<StartCams.Length;a++)
		{
			StartCams[a].gameObject.SetActive(false);
		}
		
		FinalOrbitCam.gameObject.SetActive(true);
		
		TotalUi.gameObject.SetActive(true);
		
		if(Application.loadedLevelName=="Level1")
		{
			Invoke("CallAccelhelp",0.25f);
		}
	}

	void CallAccelhelp()
	{
		AccelhelpObj.gameObject.SetActive(true);
	}
	void Update () 
	{
		// Retries the lookup every frame until an object named "OrbitCamera" is found.
		if(FinalOrbitCam==null)
		{
			FinalOrbitCam=GameObject.Find("OrbitCamera");
		}
		
	}
}

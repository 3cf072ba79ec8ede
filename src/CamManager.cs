using UnityEngine;

/// <summary>
/// On the train: shows the camera of TrainController's current view, one per view, and hides the others.
/// </summary>
public class CamManager : MonoBehaviour {

	public GameObject[] Cameras;
	public static CamManager instance;

	void Awake () {
		instance = this;
	}

	public void SetCam () {
		int view = (int)TrainController.instance.CurCamView;
		for(int i=0;i<Cameras.Length;i++)
		{
			Cameras[i].SetActive(i == view);
		}
		TrainController.instance.CamBtn.sprite = TrainController.instance.allCamSprites[view];
	}
}

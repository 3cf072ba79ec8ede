/*
 * Lets the player steer with an on-screen slider. Pointer down starts a drag. While dragging, each
 * touch on the left half of the screen moves the thumb horizontally within the slider's screen
 * rectangle, and a turn is set once the thumb is more than 5 pixels from its start. Release clears
 * the turn flags and the thumb eases back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TurnSlider : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
	
	public GameObject Thumb;
	public Canvas canvas;
	Vector3 initPos;
	public bool Dragging;
	Rect MyRect;
	public static float OutputValue;
	Vector3 pos;
	// Use this for initialization
	void Start () {
		OutputValue =0;	
		initPos = Thumb.transform.position;
		// Worked out once, so later screen or layout changes do not update it.
		MyRect = TurnSlider.GetScreenRect(GetComponent<RectTransform>(), canvas);
	}
	
	// Update is called once per frame
	void Update () {
		if(MyRect.Contains(Input.mousePosition))
		{
		}
		if(Dragging)
		{
			if(Input.touchCount >0)
			{
				for(int i = 0; i < Input.touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					// Touches on the right half are ignored, and each qualifying touch in the loop
					// overrides the one before it.
					if(touch.position.x < Screen.width/2)
					{
						pos = touch.position;
						pos.y = Thumb.transform.position.y;
						pos.x = Mathf.Clamp(pos.x,MyRect.xMin,MyRect.xMax);
						Thumb.transform.position = pos;
						if(pos.x-initPos.x>5)
						{
							TrainController.instance.turnLeft(false);
						}else if (pos.x-initPos.x<-5)
						{
							TrainController.instance.turnLeft(true);
						}
					}
				}
			}
		}else
		{
			if(Thumb.transform.position !=initPos)
			Thumb.transform.position = Vector3.Lerp(Thumb.transform.position,initPos,Time.deltaTime*10);
		}
	}
	
	public virtual void OnPointerDown(PointerEventData ped)
	{
		// On level 2, pressing also closes the turn help and sets timeScale back to 1, which
		// ShowTurnHelp had set to 0.
		if(TrainController.instance.CurLevel ==2)
		{
			TrainController.instance.TurnHelp.SetActive(false);
			Time.timeScale=1;
		}
		Debug.Log("Down");
		Dragging = true;
		TrainController.mouseOverUI = true;
	}
	
	public virtual void OnPointerUp(PointerEventData ped)
	{
		Debug.Log("Up");
		Dragging = false;
		TrainController.instance.resetTurns();
		TrainController.mouseOverUI = false;
	}
	
	/// <summary>
	/// Uses the top-left (index 1) and bottom-right (index 3) world corners. An overlay canvas
	/// converts them with a null camera and other modes use the canvas camera. Y is flipped to
	/// count from the top, while x, which the thumb clamp uses, is left unchanged.
	/// </summary>
	public static Rect GetScreenRect(RectTransform rectTransform, Canvas canvas){
		Vector3[] corners = new Vector3[4];
		Vector3[] screenCorners = new Vector3[2];
		
		rectTransform.GetWorldCorners(corners);
		
		if (canvas.renderMode == RenderMode.ScreenSpaceCamera ||canvas.renderMode == RenderMode.WorldSpace)
		{
			screenCorners[0] = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, corners[1]);
			screenCorners[1] = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, corners[3]);
		}
		else
		{
			screenCorners[0] = RectTransformUtility.WorldToScreenPoint(null, corners[1]);
			screenCorners[1] = RectTransformUtility.WorldToScreenPoint(null, corners[3]);
		}
		
		screenCorners[0].y = Screen.height - screenCorners[0].y;
		screenCorners[1].y = Screen.height - screenCorners[1].y;
		
		return new Rect(screenCorners[0], screenCorners[1] - screenCorners[0]);
	}
}

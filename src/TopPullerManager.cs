/*
 * Runs a pull-down promo panel that shows one of several entries, paged by Next and Prev buttons
 * and opened or closed by a click that toggles IsPulled. UI buttons call ButtonActions with a
 * string key. CheckAd swaps the collapsed and expanded objects, the dimming image and the menu,
 * and timed Invoke calls reset TempBool and the animator's PulledValue half a second later. Update
 * samples mouse press and release each frame into a normalized swipe direction.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopPullerManager : MonoBehaviour {
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;
	public bool IsClicking=false;

	public int CurrentCount=0;
	public GameObject[] OtherGameAdds;

	public GameObject TopObj;
	public GameObject Top1Obj;

	public bool IsPulled = false;

	public GameObject BlackImage;
	public GameObject MenuObj;
	public bool TempBool=false;
	public GameObject NextBtn;
	public GameObject PrevBtn;
	public Animator ChainAnimator;


	/// <summary>
	/// Shows only the first entry, which assumes OtherGameAdds has at least one element. TempBool
	/// starts true so the first click is accepted.
	/// </summary>
	void Start () {
		CurrentCount =1;
		for(int i=0;i<OtherGameAdds.Length;i++)
		{
			OtherGameAdds[i].gameObject.SetActive(false);
		}

		OtherGameAdds[CurrentCount-1].gameObject.SetActive(true);

		IsPulled = false;
		IsClicking =false;
		TempBool = true;
		iTween.PunchRotation(NextBtn, iTween.Hash("z",8,"time", 1.5f,"looptype",iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.PunchRotation(PrevBtn, iTween.Hash("z",8,"time", 1.5f,"looptype",iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutElastic));

	}

	void Update () {
		Swipe ();
	}

	public void ButtonActions(string ClickedButton)
	{

		// CurrentCount is 1-based and capped at 3, so the shown element is CurrentCount-1. For
		// example, Next at 2 makes 3 and shows element 2, so the array needs three elements.
		if(ClickedButton =="Next" && CurrentCount<3)
		{
			CurrentCount++;
			for(int i=0;i<OtherGameAdds.Length;i++)
			{
				OtherGameAdds[i].gameObject.SetActive(false);
			}
			
			OtherGameAdds[CurrentCount-1].gameObject.SetActive(true);
		}
		if(ClickedButton =="Prev" && CurrentCount>1)
		{
			CurrentCount--;
			for(int i=0;i<OtherGameAdds.Length;i++)
			{
				OtherGameAdds[i].gameObject.SetActive(false);
			}
			
			OtherGameAdds[CurrentCount-1].gameObject.SetActive(true);
		}

		if(ClickedButton =="Ad1")
		{
			Application.OpenURL("market://details?id=com.example.fightbigman3d");
		}

		if(ClickedButton =="Ad2")
		{
			Application.OpenURL("market://details?id=com.example.trainsimulatorfree");
		}

		if(ClickedButton =="Ad3")
		{
			Application.OpenURL("market://details?id=com.example.bottleshootergame");
		}


		if(ClickedButton =="Close")
		{
			IsPulled = false;
			TopObj.gameObject.SetActive(true);
			Top1Obj.gameObject.SetActive(false);
			// MoveFrom animates the object from y -200 back to its current position.
			iTween.MoveFrom(TopObj.gameObject, iTween.Hash("y", -200f, "time", .05f, "easeType",iTween.EaseType.easeInBack));
			BlackImage.gameObject.SetActive(false);
			MenuObj.gameObject.SetActive(true);
		}

		// TempBool debounces clicks: it is cleared here and restored by MakeTemptrue after 0.5 s,
		// so a second click within that time is ignored.
		if(ClickedButton =="Clicking" && TempBool==true)
		{
			Debug.Log ("IsClicked");
			TempBool=false;
			IsPulled= !IsPulled;
			CheckAd();
			Invoke("MakeTemptrue",.5f);
		}
	}

	/// <summary>
	/// Reads IsPulled after the caller has flipped it, so true shows the expanded view and false
	/// restores the collapsed one. The animator gets PulledValue 1 and then 0 after 0.5 s, giving a
	/// one-shot pulse.
	/// </summary>
	void CheckAd()
	{
		if(IsPulled==true)
		{
			TopObj.gameObject.SetActive(false);
			Top1Obj.gameObject.SetActive(true);
			iTween.MoveFrom(Top1Obj.gameObject, iTween.Hash("y", 0f, "time", .05f, "easeType",iTween.EaseType.easeInBack));
			IsPulled = true;
			BlackImage.gameObject.SetActive(true);
			MenuObj.gameObject.SetActive(false);
			ChainAnimator.SetInteger("PulledValue",1);
			Invoke("MakePulledValueZero",.5f);
		}
		if(IsPulled==false)
		{
			TopObj.gameObject.SetActive(true);
			Top1Obj.gameObject.SetActive(false);
			iTween.MoveFrom(TopObj.gameObject, iTween.Hash("y", -200f, "time", .05f, "easeType",iTween.EaseType.easeInBack));
			BlackImage.gameObject.SetActive(false);
			MenuObj.gameObject.SetActive(true);
		}
	}

	void MakeTemptrue1()
	{
		Debug.Log ("aaaaaa");
		TopObj.gameObject.SetActive(false);
		Top1Obj.gameObject.SetActive(true);
		iTween.MoveFrom(Top1Obj.gameObject, iTween.Hash("y", 0f, "time", .05f, "easeType",iTween.EaseType.easeInBack));

		BlackImage.gameObject.SetActive(true);
		MenuObj.gameObject.SetActive(false);
		ChainAnimator.SetInteger("PulledValue",1);
		Invoke("MakePulledValueZero",.5f);
	}

	/// <summary>
	/// Ends the PulledValue pulse started when the panel opens.
	/// </summary>
	void MakePulledValueZero()
	{
		ChainAnimator.SetInteger("PulledValue",0);
	}

	void MakeTemptrue()
	{
		TempBool = true;
	}
	public void OnClicked()
	{
		Debug.Log ("Holding");
		IsClicking =true;
	}

	/// <summary>
	/// On release the press-to-release delta is normalized and tested for a mostly vertical
	/// direction with |x| below 0.5. For example, a delta of (30,100) becomes about (0.29,0.96) and
	/// passes the upward test only while IsClicking is set.
	/// </summary>
	public void Swipe()
	{
		if (Input.GetMouseButtonDown(0)) {
			firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}
		if (Input.GetMouseButtonUp(0)) {
			{
				secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				
				currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				currentSwipe.Normalize();
				
				if (currentSwipe.y > 0  && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f&& IsClicking == true)
				{
					
				}
				if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && IsClicking == true)
				{
				}
			}
			
		}
	}

	void MakeISclikFalse()
	{
		IsClicking =false;
	}
}

/*
 * Fills in and pops up a level briefing from per-level arrays, then loads that level.
 * ShowObjective animates the panel in, picks a badge sprite by level band and writes the XP
 * targets, stops and time. GotoLeve reuses the stored level number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ObjectivePopUp : MonoBehaviour {

	public Text LevelText;
	public Text Star1Target;
	public Text Star2Target;
	public Text Star3Target;
	public Text StopsText;
	public Text TimeText;

	private int Level ;

	public int[] maxXP;
	public int[] TotalTime;
	public int[] TotalStops;

	public static ObjectivePopUp instance;

	public Sprite[] LevelImages;
	public Image LvlImg;
	public GameObject Child;

	void Start () 
	{
		instance = this;
	}

	void Update () 
	{

	}
		
	public void ShowObjective (int level)
	{
		Child.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		iTween.ScaleTo(Child, iTween.Hash("scale", new Vector3 (1.0f, 1.0f, 1.0f), "time", .6f, "delay", .0f, "easetype", iTween.EaseType.easeOutElastic));
		Level = level;
		// Levels 1 to 4 use sprite 0, levels 5 to 9 sprite 1, and level 10 and up sprite 2. The
		// arrays below are indexed by level - 1, so level must be at least 1.
		if (level < 5)
			LvlImg.sprite = LevelImages [0];
		else if (level < 10)
			LvlImg.sprite = LevelImages [1];
		else
			LvlImg.sprite = LevelImages [2];

		// Whole minutes by integer division. For example, 125 s shows as 2:05.
		int mins = TotalTime [Level - 1] / 60;
		int secs = TotalTime [Level - 1] % 60;
		if (secs > 59)
			secs = 59;
		LevelText.text = "Level "+Level;
		// Star targets are thirds of maxXP by integer division: 100 gives 33, 66 and 100.
		Star1Target.text = (maxXP [Level - 1] / 3).ToString () + "XP";
		Star2Target.text = (maxXP [Level - 1] * 2 / 3).ToString () + "XP";
		Star3Target.text = maxXP [Level - 1].ToString () +"XP";
		StopsText.text = TotalStops [Level - 1].ToString ();
		TimeText.text = string.Format ("{0:0}:{1:00}", mins, secs);
	}
	public void CloseObj ()
	{
		gameObject.SetActive (false);
	}

	public void GotoLeve ()
	{
		Loading.LevelToLoad = "Level"+Level;
		// Loads the shared loading scene, which reads LevelToLoad set on the line above.
		SceneManager.LoadScene ("Loading");
	}
}

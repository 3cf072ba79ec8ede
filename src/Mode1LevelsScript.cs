/*
 * Runs a horizontal level-select carousel of 18 level images and keeps its state in PlayerPrefs.
 * Start reads the unlocked-level count, shows or hides each level's lock, and centres the carousel
 * on the highest unlocked level. Each frame, Update calls Swipe, which eases every image toward a
 * slot position based on the current level. Swipe also reads a press-and-release drag to step that
 * level by one, and it writes the level back to "ClickedLevel" every frame. ButtonActions is wired
 * to UI buttons by name. It switches panels in TotalObjects after a delayed Invoke, or hands the
 * chosen level name to Loading.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

public class Mode1LevelsScript : MonoBehaviour
{
	/// <summary>
	/// Only indices 0, 1 and 2 are read, by CallLoading and BackBTnAction, so the array needs at
	/// least three entries.
	/// </summary>
	public GameObject[] TotalObjects;			// 0-Main,1-HouseSelectScreen,2-Loading
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	/// <summary>
	/// Entry i is the lock overlay for level i + 1. Start indexes it from 0 to 17, so the array
	/// must hold at least 18 entries or Start throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Locks;
	/// <summary>
	/// This is the 1-based level shown at the centre of the carousel. Start overwrites any
	/// Inspector value with the unlocked count. Swipe keeps the value between 1 and 18 and uses it
	/// both to pick the layout and as the level that Continue loads.
	/// </summary>
	public int CurrentCountForLevelsel1 = 0;
	public GameObject ParentObj;
	/// <summary>
	/// Screen position, in pixels, where the primary button went down. Swipe subtracts it from
	/// secondPressPos on release to get the drag vector.
	/// </summary>
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	/// <summary>
	/// Holds the release-minus-press drag. It is zeroed for short drags and then normalized, so
	/// after a release its length is either 0 or 1.
	/// </summary>
	public Vector2 currentSwipe;
	public GameObject RateItBTn;
	public GameObject MoreFreeGames;
	/// <summary>
	/// These are the 18 carousel images that Swipe moves. Level N sits (N − count) × 850 local
	/// units along x, with the centred level at 0. Their scene positions are the starting point of
	/// each ease.
	/// </summary>
	public Image Level1Image;
	public Image Level2Image;
	public Image Level3Image;
	public Image Level4Image;
	public Image Level5Image;
	public Image Level6Image;
	public Image Level7Image;
	public Image Level8Image;
	public Image Level9Image;
	public Image Level10Image;
	public Image Level11Image;
	public Image Level12Image;
	public Image Level13Image;
	public Image Level14Image;
	public Image Level15Image;
	public Image Level16Image;
	public Image Level17Image;
	public Image Level18Image;
	public Sprite SelectedDot;
	public Sprite UnSeleDot;
	public Image[] Dots;


		
	// Use this for initialization
	void Start ()
	{
		SoundController.Static.CarselSoundFun();

		// PlayerPrefs.GetInt returns 0 when the key is missing, so on a first run this seeds one
		// unlocked level. Without it, every lock would show and the count would start at 0, which
		// matches no layout branch in Swipe.
		if(PlayerPrefs.GetInt("UnlockedLevels")<= 0)
		{
			PlayerPrefs.SetInt("UnlockedLevels",1);
		}

		Invoke("MakeAllAnimatorsTrue",1.5f);


		// Level i + 1 is playable when the stored unlocked count is at least i + 1. For example,
		// with 3 unlocked, Locks[0] to Locks[2] are hidden and Locks[3] to Locks[17] stay visible.
		for(int i = 0; i<18;i++)
		{
			if(PlayerPrefs.GetInt("UnlockedLevels") >= (i+1))
			{
				Locks[i].gameObject.SetActive(false);
			}
			else
			{
				Locks[i].gameObject.SetActive(true);
			}
		}


		if(CurrentCountForLevelsel1 == 0)
		{
			CurrentCountForLevelsel1 = 1;
		}
		// Opens the carousel on the highest unlocked level, so a returning player lands on their
		// furthest level instead of level 1.
		CurrentCountForLevelsel1 = PlayerPrefs.GetInt("UnlockedLevels");

		// There are only 18 layouts and images, so an unlocked count of 19 or more is capped. For
		// example, 20 unlocked opens on level 18.
		if(CurrentCountForLevelsel1>=19)
		{
			CurrentCountForLevelsel1 = 18;
		}

			
	}


	void MakeAllAnimatorsTrue()
	{
	}


	/// <summary>
	/// Called every frame from Update. It first lerps the images toward the layout for the current
	/// count. It then turns a completed drag into a one-step change of that count and finally
	/// stores the count in "ClickedLevel". A changed count takes effect in the next frame's layout.
	/// </summary>
	public void Swipe()
	{

		// Repeats the upper cap here because the public field can be changed from outside after
		// Start. Values of 0 or below are not raised and match no branch, so the images stay put.
		if(CurrentCountForLevelsel1>=19)
		{
			CurrentCountForLevelsel1 = 18;
		}

		// Only one branch runs per frame. Each branch moves only the images from Level1 up to two
		// slots right of centre, and images further right keep whatever position they already
		// have. For example, with count 2 the targets are Level1 −850, Level2 0, Level3 850 and
		// Level4 1700.
		if(CurrentCountForLevelsel1 ==1)
		{
			// Vector3.Lerp with t = Time.deltaTime × 3.5 gives an ease-out. At 60 fps, t is about
			// 0.058, so each frame closes about 5.8% of the remaining gap, or roughly 97% within
			// one second. Lerp clamps t to 1, so a frame longer than about 0.29 s snaps straight
			// to the target.
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(1700f,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==2)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==3)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==4)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==5)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==6)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==7)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 ==8)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 9)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 10)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 11)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 12)
		{
			// With count 12, Level1 reaches −9350, which is −11 × 850. This is the furthest left
			// any image is sent, and the branches for 13 to 18 keep Level1 to Level10 on these
			// same targets.
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 13)
		{
			// From count 13 on, Level1 to Level10 hold their count-12 targets. From Level11 on,
			// any image two or more slots left of centre targets −1700 instead of (index − count)
			// × 850. For example, at count 13, Level11 (two left) goes to −1700 and Level12 (one
			// left) goes to −850.
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level15Image.rectTransform.localPosition = Vector3.Lerp(Level15Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 14)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level15Image.rectTransform.localPosition = Vector3.Lerp(Level15Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level16Image.rectTransform.localPosition = Vector3.Lerp(Level16Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 15)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level15Image.rectTransform.localPosition = Vector3.Lerp(Level15Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level16Image.rectTransform.localPosition = Vector3.Lerp(Level16Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level17Image.rectTransform.localPosition = Vector3.Lerp(Level17Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 16)
		{
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level15Image.rectTransform.localPosition = Vector3.Lerp(Level15Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level16Image.rectTransform.localPosition = Vector3.Lerp(Level16Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level17Image.rectTransform.localPosition = Vector3.Lerp(Level17Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
			Level18Image.rectTransform.localPosition = Vector3.Lerp(Level18Image.rectTransform.localPosition,new Vector3(1700,0,0),Time.deltaTime * 3.5f);
		}


		if(CurrentCountForLevelsel1 == 17)
		{
			// Level18 is the last image, so at count 17 only one image gets a right-hand slot
			// (+850). No image targets +1700.
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level15Image.rectTransform.localPosition = Vector3.Lerp(Level15Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level16Image.rectTransform.localPosition = Vector3.Lerp(Level16Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level17Image.rectTransform.localPosition = Vector3.Lerp(Level17Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
			Level18Image.rectTransform.localPosition = Vector3.Lerp(Level18Image.rectTransform.localPosition,new Vector3(850,0,0),Time.deltaTime * 3.5f);
		}

		if(CurrentCountForLevelsel1 == 18)
		{
			// At the upper end, Level18 is centred and nothing sits to its right. Level17 is at
			// −850, and Level11 to Level16 are stacked at −1700.
			Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition,new Vector3(-9350,0,0),Time.deltaTime * 3.5f);
			Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition,new Vector3(-8500,0,0),Time.deltaTime * 3.5f);
			Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition,new Vector3(-7650,0,0),Time.deltaTime * 3.5f);
			Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition,new Vector3(-6800,0,0),Time.deltaTime * 3.5f);
			Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition,new Vector3(-5950,0,0),Time.deltaTime * 3.5f);
			Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition,new Vector3(-5100,0,0),Time.deltaTime * 3.5f);
			Level7Image.rectTransform.localPosition = Vector3.Lerp(Level7Image.rectTransform.localPosition,new Vector3(-4250,0,0),Time.deltaTime * 3.5f);
			Level8Image.rectTransform.localPosition = Vector3.Lerp(Level8Image.rectTransform.localPosition,new Vector3(-3400,0,0),Time.deltaTime * 3.5f);
			Level9Image.rectTransform.localPosition = Vector3.Lerp(Level9Image.rectTransform.localPosition,new Vector3(-2550,0,0),Time.deltaTime * 3.5f);
			Level10Image.rectTransform.localPosition = Vector3.Lerp(Level10Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level11Image.rectTransform.localPosition = Vector3.Lerp(Level11Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level12Image.rectTransform.localPosition = Vector3.Lerp(Level12Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level13Image.rectTransform.localPosition = Vector3.Lerp(Level13Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level14Image.rectTransform.localPosition = Vector3.Lerp(Level14Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level15Image.rectTransform.localPosition = Vector3.Lerp(Level15Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level16Image.rectTransform.localPosition = Vector3.Lerp(Level16Image.rectTransform.localPosition,new Vector3(-1700,0,0),Time.deltaTime * 3.5f);
			Level17Image.rectTransform.localPosition = Vector3.Lerp(Level17Image.rectTransform.localPosition,new Vector3(-850,0,0),Time.deltaTime * 3.5f);
			Level18Image.rectTransform.localPosition = Vector3.Lerp(Level18Image.rectTransform.localPosition,new Vector3(0,0,0),Time.deltaTime * 3.5f);
		}
		///////////////SwipeCode



		if(Input.GetMouseButtonDown(0))
		{
			// Taken on the frame the primary button goes down. The swipe is judged only when the
			// button is released, so a drag that is still in progress changes nothing.
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}


		if(Input.GetMouseButtonUp(0))
		{
			// A swipe is the straight line from press to release. Any path in between is ignored,
			// so a drag that curves back near its start counts as a tap.
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);


			//create vector from the two points
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

			// A drag shorter than a twentieth of the screen width is a tap, not a swipe
			if(currentSwipe.magnitude < Screen.width / 20f)
			{
				// Normalizing a zero vector leaves it at zero. Its x is then neither below nor
				// above 0, so a tap fails both direction tests and the count stays the same.
				currentSwipe = new Vector2(0, 0);
			}
			
			//normalize the 2d vector
			currentSwipe.Normalize();
			
			//swipe left
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				// The unit vector must point left with |y| < 0.5, which means within about 30° of
				// horizontal. For example, a drag from (600, 400) to (300, 450) gives (−300, 50),
				// with length about 304. On a 1080-pixel-wide screen that is above the 54-pixel
				// tap limit. It normalizes to about (−0.99, 0.16), so it counts as a left swipe.
				Debug.Log("left swipe");
				// Dragging left brings the next level in from the right, so the count goes up. The
				// cap of 18 stops it at the last image, and locked levels can still be browsed.
				if(CurrentCountForLevelsel1 < 18 )
				{
					CurrentCountForLevelsel1 = CurrentCountForLevelsel1+1;
				}
			}
			//swipe right
			if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				// Mirrors the left test. A mostly horizontal drag to the right steps back to the
				// previous level.
				Debug.Log("right swipe");
				// The floor of 1 stops a right swipe on the first level from leaving the range of
				// the layout branches.
				if(CurrentCountForLevelsel1 > 1 )
				{
					CurrentCountForLevelsel1 = CurrentCountForLevelsel1-1;
				}
			}

		}





		// Written on every frame, not only when the count changes, so "ClickedLevel" always
		// matches the centred level, locked or not.
		PlayerPrefs.SetInt("ClickedLevel" ,CurrentCountForLevelsel1);


	}


	/// <summary>
	/// Driving Swipe from Update is what makes both the easing and the swipe detection run once per
	/// frame. Neither works if this component is disabled.
	/// </summary>
	void Update()
	{
		Swipe();
		Debug.Log(CurrentCountForLevelsel1);
	}


	/// <summary>
	/// Reached only through Invoke("CallLoading", 0.5f) from the Continue action. It hides panel 0
	/// and shows panel 2 half a second after Loading.LevelToLoad has already been set.
	/// </summary>
	void CallLoading()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[2].gameObject.SetActive(true);
	}


	/// <summary>
	/// Receives a button's name string and compares it with exact, case-sensitive literals. Any
	/// other string does nothing. Each check is a separate if, but the literals differ, so a call
	/// matches at most one action.
	/// </summary>
	public void ButtonActions(string ClickedButton)
	{
		// The click sound plays at once, and the panel switch is delayed 0.5 s through Invoke.
		// Invoke looks the method up by its string name, so renaming BackBTnAction would make Back
		// silently do nothing.
		if(ClickedButton == "BackBtn")
		{
			SoundController.Static.ButtonSound1Fun();
			Invoke("BackBTnAction",0.5f);
		}

		if(ClickedButton == "MoreGames")
		{
			NewUI.Instance.MoreGames();
		}


		// Starts an in-app purchase through Prime31's GoogleIAB for the SKU at index 5 of
		// GirlGameConfigs.mee.skus. Nothing here unlocks levels. The result arrives through the
		// plugin's callbacks, outside this method.
		if(ClickedButton == "UnLockAllLevels")
		{
			GoogleIAB.purchaseProduct (GirlGameConfigs.mee.skus[5]);
		}
		if(ClickedButton == "Continue")
		{
			// Continue acts only on an unlocked level, that is, when the centred count is at most
			// the stored unlocked count. For example, with 3 unlocked, pressing it on level 4 does
			// nothing, while on level 3 it proceeds.
			if(PlayerPrefs.GetInt("UnlockedLevels") >= CurrentCountForLevelsel1)
			{
				Debug.Log("Checkkkkk");
				PlayerPrefs.SetInt("ClickedLevel" ,CurrentCountForLevelsel1);
				Invoke("CallLoading",0.5f);
				// Builds the name of the level to load from the centred count, so count 3 gives
				// "Level3". It is set straight away, before the delayed CallLoading shows the
				// loading panel.
				Loading.LevelToLoad = "Level"+ CurrentCountForLevelsel1;
			}
		}
	}

	/// <summary>
	/// Reached through the delayed Invoke from the BackBtn action. It hides panel 0 and shows panel
	/// 1, so the carousel panel gives way to the screen at index 1.
	/// </summary>
	void BackBTnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[1].gameObject.SetActive(true);
	}
}

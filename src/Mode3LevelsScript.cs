/*
 * Drives a swipe carousel for levels 13 to 18. Start hides the lock over each level that the saved
 * UnlockedLevels count reaches, copies that count into CurrentCountForLevelsel1 as the selected
 * level, and starts a looping wobble on MoreFreeGames. Every frame, Swipe redraws the page dots
 * and eases the six level images toward slots centred on the selected level. It also turns a
 * horizontal mouse or touch drag into a one-level step and writes the selection to ClickedLevel.
 * ButtonActions starts the chosen level, goes back, opens more games or starts the unlock
 * purchase; the first two switch panels in TotalObjects after half a second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mode3LevelsScript : MonoBehaviour
{
    /// <summary>
    /// Panels switched by CallLoading and BackBTnAction: index 0 is hidden, then index 2 or index 1
    /// is shown.
    /// </summary>
    public GameObject[] TotalObjects;
    public GameObject Level13;
    public GameObject Level14;
    public GameObject Level15;
    public GameObject Level16;
    public GameObject Level17;
    public GameObject Level18;
    /// <summary>
    /// Indexed by level number minus one; only indices 12 to 17 are touched here, so the array
    /// needs at least 18 entries.
    /// </summary>
    public GameObject[] Locks;
    public GameObject RateItBTn;
    public GameObject MoreFreeGames;

    /// <summary>
    /// Selected level number, seeded in Start from UnlockedLevels. A left swipe raises it by one up
    /// to 18 and a right swipe lowers it by one down to 13. Dots is indexed with this value minus
    /// one, so it must be at least 1.
    /// </summary>
    public int CurrentCountForLevelsel1;

    /// <summary>
    /// Six level cards laid out in a row 850 units apart; Swipe slides them so that the selected
    /// level's card sits at x = 0.
    /// </summary>
    public Image Level1Image;
    public Image Level2Image;
    public Image Level3Image;
    public Image Level4Image;
    public Image Level5Image;
    public Image Level6Image;

    public Sprite SelectedDot;
    public Sprite UnSeleDot;

    /// <summary>
    /// Page indicator with one dot per level, indexed by level minus one; only entries from index
    /// 12 upward are reset to UnSeleDot.
    /// </summary>
    public Image[] Dots;

    /// <summary>
    /// Mouse positions at button press and at release. Their difference is the swipe vector, which
    /// is zeroed when short and then normalized.
    /// </summary>
    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;

    void Start()
    {
        SoundController.Static.CarselSoundFun();
        Invoke("MakeAllAnimatorsTrue", 1.5f);
        // Lock i covers level i + 1. With UnlockedLevels at 14, locks 12 and 13 are hidden and
        // locks 14 to 17 stay shown.
        for (int i = 12; i < 18; i++)
        {
            if (PlayerPrefs.GetInt("UnlockedLevels") >= (i + 1))
            {
                Locks[i].gameObject.SetActive(false);
            }
            else
            {
                Locks[i].gameObject.SetActive(true);
            }
        }
        // UnlockedLevels must be at least 1 here, as PreMenu seeds it, because the dot index below
        // is this value minus one.
        CurrentCountForLevelsel1 = PlayerPrefs.GetInt("UnlockedLevels");
        for (int i = 12; i < Dots.Length; i++)
        {
            Dots[i].gameObject.GetComponent<Image>().sprite = UnSeleDot;
        }
        Dots[CurrentCountForLevelsel1 - 1].gameObject.GetComponent<Image>().sprite = SelectedDot;

        // Elastic punch on scale and z rotation, ping-ponged so that the button keeps wobbling for
        // the life of the object.
        iTween.PunchScale(MoreFreeGames, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 2f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.PunchRotation(MoreFreeGames, iTween.Hash("z", 6, "time", 2f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutElastic));
    }

    void MakeAllAnimatorsTrue()
    {

    }

    void Update ()
    {
        Swipe ();
    }

    /// <summary>
    /// Runs once per frame from Update, so the dot refresh and the easing below repeat every frame
    /// and the cards glide rather than jump.
    /// </summary>
    public void Swipe ()
    {
        for (int i = 12; i < Dots.Length; i++)
        {
            Dots[i].gameObject.GetComponent<Image>().sprite = UnSeleDot;
        }
        Dots[CurrentCountForLevelsel1 - 1].gameObject.GetComponent<Image>().sprite = SelectedDot;
        // Each branch targets card k at x = 850 * (k - (selected - 12)). For level 15 that puts
        // card 1 at -1700, card 3 at 0 and card 6 at 2550. A selection outside 13 to 18 matches no
        // branch, and the cards keep their place.
        if (CurrentCountForLevelsel1 == 13)
        {
            // Lerping by Time.deltaTime * 3.5 closes that fraction of the remaining gap each
            // frame, so the motion eases out. At 60 frames per second this is about 5.8 percent
            // per frame, and the card approaches its target without landing exactly on it.
            Level1Image.rectTransform.localPosition = Vector3.Lerp (Level1Image.rectTransform.localPosition, new Vector3 (0, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp (Level2Image.rectTransform.localPosition, new Vector3 (850f, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3 (1700f, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp (Level4Image.rectTransform.localPosition, new Vector3 (2550f, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp (Level5Image.rectTransform.localPosition, new Vector3 (3400f, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp (Level6Image.rectTransform.localPosition, new Vector3 (4250f, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 14)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp (Level1Image.rectTransform.localPosition, new Vector3 (-850f, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp (Level2Image.rectTransform.localPosition, new Vector3 (0, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp (Level3Image.rectTransform.localPosition, new Vector3 (850f, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp (Level4Image.rectTransform.localPosition, new Vector3 (1700f, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3 (2550f, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3 (3400f, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 15)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp (Level1Image.rectTransform.localPosition, new Vector3 (-1700f, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp (Level2Image.rectTransform.localPosition, new Vector3 (-850f, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp (Level3Image.rectTransform.localPosition, new Vector3 (0, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp (Level4Image.rectTransform.localPosition, new Vector3 (850f, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp (Level5Image.rectTransform.localPosition, new Vector3 (1700f, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3 (2550f, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 16)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp (Level1Image.rectTransform.localPosition, new Vector3 (-2550f, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp (Level2Image.rectTransform.localPosition, new Vector3 (-1700f, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp (Level3Image.rectTransform.localPosition, new Vector3 (-850f, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp (Level4Image.rectTransform.localPosition, new Vector3 (0, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp (Level5Image.rectTransform.localPosition, new Vector3 (850f, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp (Level6Image.rectTransform.localPosition, new Vector3 (1700f, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 17)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp (Level1Image.rectTransform.localPosition, new Vector3 (-3400f, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp (Level2Image.rectTransform.localPosition, new Vector3 (-2550f, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp (Level3Image.rectTransform.localPosition, new Vector3 (-1700f, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp (Level4Image.rectTransform.localPosition, new Vector3 (-850f, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp (Level5Image.rectTransform.localPosition, new Vector3 (0, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp (Level6Image.rectTransform.localPosition, new Vector3 (850f, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 18)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp (Level1Image.rectTransform.localPosition, new Vector3 (-4250f, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp (Level2Image.rectTransform.localPosition, new Vector3 (-3400f, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp (Level3Image.rectTransform.localPosition, new Vector3 (-2550f, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp (Level4Image.rectTransform.localPosition, new Vector3 (-1700f, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp (Level5Image.rectTransform.localPosition, new Vector3 (-850f, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp (Level6Image.rectTransform.localPosition, new Vector3 (0, 0, 0), Time.deltaTime * 3.5f);
        }
        // The press position is captured only on the down frame and the swipe is judged only on
        // the up frame, so one drag gives at most one level step.
        if (Input.GetMouseButtonDown(0))
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        if (Input.GetMouseButtonUp(0))
        {
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // Measured from press to release. A drag shorter than a twentieth of the screen width
            // is a tap and is zeroed; a longer one is normalized, so only its direction counts. A
            // swipe is horizontal when the normalized y is between -0.5 and 0.5, about 30 degrees
            // either side of level.
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
            if (currentSwipe.magnitude < Screen.width / 20f)
            {
                currentSwipe = new Vector2(0, 0);
            }
            currentSwipe.Normalize();
            // A finger moving left (negative x) brings in the next level, so the selection goes
            // up; at 18, further left swipes do nothing.
            if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                Debug.Log ("left swipe");
                if (CurrentCountForLevelsel1 < 18)
                {
                    CurrentCountForLevelsel1++;
                }
            }
            // Moving right goes back one level, stopping at 13. A zeroed tap has x of 0 and
            // matches neither branch.
            if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                Debug.Log ("right swipe");
                if (CurrentCountForLevelsel1 > 13)
                {
                    CurrentCountForLevelsel1--;
                }
            }
        }

        // Written every frame, so ClickedLevel mirrors the carousel even before Continue is
        // pressed.
        PlayerPrefs.SetInt("ClickedLevel", CurrentCountForLevelsel1);
    }

    /// <summary>
    /// Invoked half a second after Continue; hides the level-select panel and shows the loading
    /// panel.
    /// </summary>
    void CallLoading()
    {
        TotalObjects[0].gameObject.SetActive(false);
        TotalObjects[2].gameObject.SetActive(true);
    }

    /// <summary>
    /// Dispatches on the button's string argument; strings that match none of the cases are
    /// ignored.
    /// </summary>
    public void ButtonActions(string ClickedButton)
    {
        if (ClickedButton == "Continue")
        {
            // A level past the saved UnlockedLevels count does nothing on Continue. LevelToLoad is
            // set right after the Invoke is scheduled and well before CallLoading runs, so it
            // already holds, for example, "Level15" when the loading panel appears.
            if (PlayerPrefs.GetInt("UnlockedLevels") >= CurrentCountForLevelsel1)
            {
                Debug.Log("ClickedNextlevel");
                PlayerPrefs.SetInt("ClickedLevel", CurrentCountForLevelsel1);
                Invoke("CallLoading", 0.5f);
                Loading.LevelToLoad = "Level" + CurrentCountForLevelsel1;
            }
        }
        if(ClickedButton == "BackBtn")
        {
            // The sound plays at once; the panel switch waits 0.5 s, as it does for Continue.
            SoundController.Static.ButtonSound1Fun();
            Invoke("BackBTnAction", 0.5f);
        }
        if(ClickedButton == "MoreGames")
        {
            NewUI.Instance.MoreGames();
        }
        if(ClickedButton == "UnLockAllLevels")
        {
            // Starts a Google Play purchase through Prime31 for the product at index 5 of the
            // configured SKU list; this method does not handle the result.
            Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
        }
    }
    /// <summary>
    /// Hides the level-select panel and shows TotalObjects[1].
    /// </summary>
    void BackBTnAction()
    {
        TotalObjects[0].gameObject.SetActive(false);
        TotalObjects[1].gameObject.SetActive(true);
    }
}

/*
 * Runs a swipeable level-select carousel for levels 7 to 12. Start hides the lock on each level
 * that the saved "UnlockedLevels" count reaches, and takes the starting selection from that count,
 * capped at 12. Update calls Swipe on every frame. Swipe highlights the matching dot, slides six
 * level images so the selected one eases to x = 0, turns a horizontal mouse drag into a step to
 * the next or previous level, and saves the selection as "ClickedLevel". ButtonActions acts on a
 * button name and, after a 0.5 s Invoke delay, changes which TotalObjects panel is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mode2LevelsScript : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the panel hidden when leaving, index 1 is shown by the back button and index 2 by
    /// Continue, so at least three entries are needed.
    /// </summary>
    public GameObject[] TotalObjects;
    public GameObject Level7;
    public GameObject Level8;
    public GameObject Level9;
    public GameObject Level10;
    public GameObject Level11;
    public GameObject Level12;
    /// <summary>
    /// Only indices 6 to 11 are read here, one per level 7 to 12, so the array needs at least 12
    /// entries.
    /// </summary>
    public GameObject[] Locks;
    public GameObject RateItBTn;
    public GameObject MoreFreeGames;
    /// <summary>
    /// Holds the selected level number and also the 1-based index into Dots; swipes only move it up
    /// as far as 12 and down as far as 7.
    /// </summary>
    public int CurrentCountForLevelsel1;
    public Image Level1Image;
    public Image Level2Image;
    public Image Level3Image;
    public Image Level4Image;
    public Image Level5Image;
    public Image Level6Image;
    public Sprite SelectedDot;
    public Sprite UnSeleDot;
    /// <summary>
    /// Indexed by level number minus one, so dot 6 stands for level 7 and dot 11 for level 12.
    /// </summary>
    public Image[] Dots;
    /// <summary>
    /// Set on the frame the button goes down and read on the frame it comes up, so it must persist
    /// between frames.
    /// </summary>
    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;


    void Start()
    {
        SoundController.Static.CarselSoundFun();
        // Invoke finds the method by its string name, so renaming MakeAllAnimatorsTrue would stop
        // the call without a compile error.
        Invoke("MakeAllAnimatorsTrue", 1.5f);

        // Lock i belongs to level i + 1. For example, with UnlockedLevels = 9, locks 6, 7 and 8
        // are hidden and locks 9, 10 and 11 stay shown.
        for (int i = 6; i < 12; i++)
        {
            if (PlayerPrefs.GetInt("UnlockedLevels") >= i + 1)
            {
                Locks[i].gameObject.SetActive(false);
            }
            else
            {
                Locks[i].gameObject.SetActive(true);
            }
        }
        CurrentCountForLevelsel1 = PlayerPrefs.GetInt("UnlockedLevels");
        // The cap keeps the selection within the six position branches in Swipe and within dot
        // index 11.
        if (CurrentCountForLevelsel1 >= 13)
        {
            CurrentCountForLevelsel1 = 12;
        }
        // Swipe repeats this reset every frame and then marks the selected dot.
        for (int i = 6; i < Dots.Length; i++)
        {
            Dots[i].gameObject.GetComponent<Image>().sprite = UnSeleDot;
        }
        // Both tweens loop ping-pong, so the button keeps pulsing and wobbling for as long as this
        // screen is alive.
        iTween.PunchScale(MoreFreeGames, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 2f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.PunchRotation(MoreFreeGames, iTween.Hash("z", 6, "time", 2f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutElastic));
    }
    void MakeAllAnimatorsTrue()
    {
    }

    void Update()
    {
        // Repeats the Start cap each frame, so the count is never above 12 when Swipe uses it to
        // index Dots.
        if (CurrentCountForLevelsel1 >= 13)
        {
            CurrentCountForLevelsel1 = 12;
        }
        Swipe();
    }
    public void Swipe()
    {
        // The reset runs before the highlight, so only the selected dot among 6 to 11 shows
        // SelectedDot.
        for (int i = 6; i < Dots.Length; i++)
        {
            Dots[i].gameObject.GetComponent<Image>().sprite = UnSeleDot;
        }
        Dots[CurrentCountForLevelsel1 - 1].gameObject.GetComponent<Image>().sprite = SelectedDot;

        // Each branch sends image k to x = (k - (level - 6)) * 850. For example, at level 9 image
        // 3 goes to 0, image 1 to -1700 and image 6 to 2550. Images are therefore 850 units apart,
        // and the selected level's image is centred.
        if (CurrentCountForLevelsel1 == 7)
        {
            // Lerp with Time.deltaTime * 3.5 moves each image about 3.5 * deltaTime of the
            // remaining distance every frame, so it eases toward its slot and never quite lands on
            // it.
            Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition, new Vector3(0, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition, new Vector3(850, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3(1700, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition, new Vector3(2550, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3(3400, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3(4250, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 8)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition, new Vector3(-850, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition, new Vector3(0, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3(850, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition, new Vector3(1700, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3(2550, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3(3400, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 9)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition, new Vector3(-1700, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition, new Vector3(-850, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3(0, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition, new Vector3(850, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3(1700, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3(2550, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 10)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition, new Vector3(-2550, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition, new Vector3(-1700, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3(-850, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition, new Vector3(0, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3(850, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3(1700, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 11)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition, new Vector3(-3400, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition, new Vector3(-2550, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3(-1700, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition, new Vector3(-850, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3(0, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3(850, 0, 0), Time.deltaTime * 3.5f);
        }
        if (CurrentCountForLevelsel1 == 12)
        {
            Level1Image.rectTransform.localPosition = Vector3.Lerp(Level1Image.rectTransform.localPosition, new Vector3(-4250, 0, 0), Time.deltaTime * 3.5f);
            Level2Image.rectTransform.localPosition = Vector3.Lerp(Level2Image.rectTransform.localPosition, new Vector3(-3400, 0, 0), Time.deltaTime * 3.5f);
            Level3Image.rectTransform.localPosition = Vector3.Lerp(Level3Image.rectTransform.localPosition, new Vector3(-2550, 0, 0), Time.deltaTime * 3.5f);
            Level4Image.rectTransform.localPosition = Vector3.Lerp(Level4Image.rectTransform.localPosition, new Vector3(-1700, 0, 0), Time.deltaTime * 3.5f);
            Level5Image.rectTransform.localPosition = Vector3.Lerp(Level5Image.rectTransform.localPosition, new Vector3(-850, 0, 0), Time.deltaTime * 3.5f);
            Level6Image.rectTransform.localPosition = Vector3.Lerp(Level6Image.rectTransform.localPosition, new Vector3(0, 0, 0), Time.deltaTime * 3.5f);
        }
        // Unity reports the first touch as mouse button 0 by default, so this also handles finger
        // swipes on touch devices.
        if (Input.GetMouseButtonDown(0))
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        if (Input.GetMouseButtonUp(0))
        {
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // A drag shorter than a twentieth of the screen width is a tap: it is zeroed, normalises
            // to zero and matches neither branch. Otherwise only the direction matters after
            // Normalize. A swipe counts as horizontal when |y| < 0.5, that is, within about 30
            // degrees of the x axis.
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
            if (currentSwipe.magnitude < Screen.width / 20f)
            {
                currentSwipe = new Vector2(0, 0);
            }
            currentSwipe.Normalize();

            // Moving the finger left advances to the next level, the same direction the images
            // slide. A swipe has no effect at 12.
            if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                Debug.Log("left swipe");
                if (CurrentCountForLevelsel1 < 12)
                {
                    CurrentCountForLevelsel1 = CurrentCountForLevelsel1 + 1;
                }
            }
            // Moving the finger right steps back one level. A swipe has no effect at 7.
            if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                Debug.Log("right swipe");
                if (CurrentCountForLevelsel1 > 7)
                {
                    CurrentCountForLevelsel1 = CurrentCountForLevelsel1 - 1;
                }
            }
        }
        // Written every frame, so ClickedLevel follows the carousel even if Continue is never
        // pressed.
        PlayerPrefs.SetInt("ClickedLevel", CurrentCountForLevelsel1);
    }
    /// <summary>
    /// Called only through Invoke from the Continue branch. It swaps the level-select panel for the
    /// loading panel.
    /// </summary>
    void CallLoading()
    {
        TotalObjects[0].gameObject.SetActive(false);
        TotalObjects[2].gameObject.SetActive(true);
    }

    public void ButtonActions(string ClickedButton)
    {
        // Proceeds only when the selected level is unlocked. For example, with UnlockedLevels = 8
        // and level 10 selected, pressing Continue does nothing.
        if (ClickedButton == "Continue")
        {
            if (PlayerPrefs.GetInt("UnlockedLevels") >= CurrentCountForLevelsel1)
            {
                PlayerPrefs.SetInt("ClickedLevel", CurrentCountForLevelsel1);
                Invoke("CallLoading", 0.5f);
                // Assigned after the Invoke call, but the 0.5 s delay means it is set before
                // CallLoading runs. Selecting level 9 gives "Level9".
                Loading.LevelToLoad = "Level" + CurrentCountForLevelsel1;
            }
        }
        if (ClickedButton == "BackBtn")
        {
            // The sound plays at once, and the panel swap follows 0.5 s later.
            SoundController.Static.ButtonSound1Fun();
            Invoke("BackBTnAction", 0.5f);
        }
        if (ClickedButton == "MoreGames")
        {
            NewUI.Instance.MoreGames();
        }
        if (ClickedButton == "UnLockAllLevels")
        {
            // Starts a Google Play purchase through Prime31 for the product ID at index 5 of the
            // config's sku list. Nothing in this method changes the unlocked levels.
            Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
        }
    }
    /// <summary>
    /// Called by string-named Invoke from the BackBtn branch. It returns from this panel to
    /// TotalObjects[1].
    /// </summary>
    void BackBTnAction()
    {
        TotalObjects[0].gameObject.SetActive(false);
        TotalObjects[1].gameObject.SetActive(true);
    }
}

/*
 * Shows tutorial hint popups and closes them from button callbacks. Most show methods freeze the
 * game with Time.timeScale 0; the accelerate and horn hints do not. ButtonActions hides the named
 * popup and restores timeScale to 1. For the first three steps it also schedules the next hint:
 * accelerate, then swipe after 5 s, speed after 15 s and time after 5 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PopUpManager : MonoBehaviour
{

    public GameObject AccelpopUp;
    public GameObject HornPopUp;
    public GameObject BrakePopup;
    public GameObject leftMovePopup;
    public GameObject RightMovePopup;
    public GameObject SwipePopup;
    public GameObject SpeedHelp;
    public GameObject TimeHelp;

    /// <summary>
    /// Set in Start, so callers can reach it only after this component has started.
    /// </summary>
    public static PopUpManager Inst;

    void Start()
    {
        Inst = this;
    }

    void Update()
    {

    }

    public void AccelPopFun()
    {
        AccelpopUp.gameObject.SetActive(true);
    }

    public void HornPopFun()
    {
        HornPopUp.gameObject.SetActive(true);
    }

    public void BrakePopFun()
    {
        // Pausing here means the matching close button is the only way back to normal speed.
        Time.timeScale = 0.0f;
        BrakePopup.gameObject.SetActive(true);
    }

    public void leftMovePopFun()
    {
        Time.timeScale = 0.0f;
        leftMovePopup.gameObject.SetActive(true);
    }

    public void RightMovePopFun()
    {
        Time.timeScale = 0.0f;
        RightMovePopup.gameObject.SetActive(true);
    }

    public void SwipePopFun()
    {
        Time.timeScale = 0.0f;
        SwipePopup.gameObject.SetActive(true);
    }

    public void SpeedPopFun()
    {
        Time.timeScale = 0.0f;
        SpeedHelp.gameObject.SetActive(true);
    }

    public void TimePopFun()
    {
        Time.timeScale = 0.0f;
        TimeHelp.gameObject.SetActive(true);
    }
    public void ButtonActions(string ClickedButton)
    {
        if (ClickedButton == "AccelBtn")
        {
            AccelpopUp.gameObject.SetActive(false);
            // Invoke delays run on scaled time, so they advance only while timeScale is non-zero.
            // Each delay is scheduled after the previous popup closes and the game is running.
            Invoke("SwipePopFun", 5f);
        }
        if (ClickedButton == "SwipeBtn")
        {
            Time.timeScale = 1.0f;
            SwipePopup.gameObject.SetActive(false);
            Invoke("SpeedPopFun", 15f);
        }
        if (ClickedButton == "SpeedBtn")
        {
            Time.timeScale = 1.0f;
            SpeedHelp.gameObject.SetActive(false);
            Invoke("TimePopFun", 5f);
        }
        if (ClickedButton == "TimeBtn")
        {
            Time.timeScale = 1.0f;
            TimeHelp.gameObject.SetActive(false);
        }
        // Horn closes with timeScale set to 1 even though HornPopFun did not pause.
        if (ClickedButton == "HornBtn")
        {
            Time.timeScale = 1.0f;
            HornPopUp.gameObject.SetActive(false);
        }
        if (ClickedButton == "BrakeBtn")
        {
            Time.timeScale = 1.0f;
            BrakePopup.gameObject.SetActive(false);
        }
        if (ClickedButton == "LeftBtn")
        {
            Time.timeScale = 1.0f;
            leftMovePopup.gameObject.SetActive(false);
        }
        if (ClickedButton == "RightBtn")
        {
            Time.timeScale = 1.0f;
            RightMovePopup.gameObject.SetActive(false);
        }
    }
}

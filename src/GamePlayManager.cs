/*
 * Runs one level of a track-riding scene. Each frame it copies the rail slider into the static
 * CrValue and, by camera mode, swaps the pair of camera objects chosen by the saved "Selected Car"
 * and "levels" values. It watches the static flags CollDetection.colOver and FinishPoint.colPass
 * and latches the first one raised into a delayed fail or complete sequence. Completion may raise
 * UnlockedLevels and shows the end camera and audience, then two seconds later adds 50 coins,
 * shows the mission dialog and freezes time. The public methods are UI handlers for pause, resume,
 * restart, brake, next level and menu; they set static flags or load scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using ZenFulcrum.Track;



public class GamePlayManager : MonoBehaviour
{
	/// <summary>
	/// One audience object per level 1–5, switched on by LevelCompleteM for the level just
	/// finished.
	/// </summary>
	public GameObject audience, audience2, audience3, audience4, audience5;

    #region Variables

    /// <summary>
    /// Update copies this slider's value into CrValue every frame, and ChangeRailDragEnd sets it
    /// back to 0.5.
    /// </summary>
    public Slider CR;
    /// <summary>
    /// Static copy of CR.value, refreshed every frame by Update, so it can be read without a
    /// reference to this component.
    /// </summary>
    public static float CrValue;
    /// <summary>
    /// Brake sets this and BrakeUp clears it; while it is true, TrackCarController.Update drains
    /// its speed slider toward zero.
    /// </summary>
    public static bool brake;
    /// <summary>
    /// Shown in mode 1 and hidden in mode 0, reapplied every frame by Update.
    /// </summary>
    public GameObject interiorImage;

    public GameObject gamePlayCanvas;

    /// <summary>
    /// Camera pairs keyed by level and car. In camlevelXY and camXY, X is the level and Y is the
    /// car index, with no Y digit for car 0. For example, car 2 on level 3 uses camlevel32 and
    /// cam32, and car 0 on level 1 uses camlevel1 and cam. Mode 0 enables camXY and disables
    /// camlevelXY; mode 1 does the reverse.
    /// </summary>
    public GameObject camlevel1, cam, camlevel11, cam11, camlevel12, cam12,
                      camlevel13, cam13, camlevel2, cam2, camlevel21, cam21, camlevel22, cam22,
                      camlevel23, cam23, camlevel3, cam3, camlevel31, cam31, camlevel32, cam32,
                     camlevel33, cam33, camlevel4, cam4, camlevel41, cam41, camlevel42, cam42,
                     camlevel43, cam43,
                     camlevel5, cam5, camlevel51, cam51, camlevel52, cam52,
                       camlevel53, cam53;

    /// <summary>
    /// One object per car and level, using the same suffix scheme as the camera pairs.
    /// LevelCompleteM disables the one for the current pair. For car 1 on levels 4 and 5 the fields
    /// are camsssssssssssssssleve141 and camsssssssssssssssleve151.
    /// </summary>
    public GameObject camssssssssssssssslevel1, camssssssssssssssslevel11, camssssssssssssssslevel12, camssssssssssssssslevel13,
                                            camssssssssssssssslevel2, camssssssssssssssslevel21,
                                            camssssssssssssssslevel22, camssssssssssssssslevel23, camssssssssssssssslevel3, camssssssssssssssslevel31, camssssssssssssssslevel32,
                                            camssssssssssssssslevel33, camssssssssssssssslevel4, camsssssssssssssssleve141, camssssssssssssssslevel42, camssssssssssssssslevel43,
                                            camssssssssssssssslevel5, camsssssssssssssssleve151, camssssssssssssssslevel52, camssssssssssssssslevel53;

    /// <summary>
    /// Holds 0 or 1 in the shown code. ChangeCamera flips it and Start resets it to 0. Update
    /// reapplies the matching cameras every frame, so a flip shows on the next frame.
    /// </summary>
    public int mode;

    public GameObject PauseDialogue;
    public GameObject GameOverDialogue;
    public GameObject MissionCompDialogue;
    /// <summary>
    /// In LevelCompleteM, levels 1 to 5 map in order to endCam, endCam1, endCam2, endCam3 and
    /// endCam5.
    /// </summary>
    public GameObject endCam, endCam1, endCam2, endCam3, endCam5;
    /// <summary>
    /// Hidden at once when a crash is detected, before the delayed fail dialog appears.
    /// </summary>
    public GameObject Controls;
    /// <summary>
    /// Copy of the saved "levels" value, read once in Start. LevelCompleteM unlocks from it and
    /// OnLevelChange increments it.
    /// </summary>
    int CurrentLevels;
    /// <summary>
    /// One per level 1–5, hidden by LevelCompleteM for the finished level.
    /// </summary>
    public GameObject count1, count2, count3, count4, count5;

    /// <summary>
    /// Written only in Start, from the saved "EarnedCoins" total.
    /// </summary>
    public Text OnscreenScore;

    /// <summary>
    /// Latched on the first collision or finish, so only one of the fail and complete sequences is
    /// queued, and only once.
    /// </summary>
    bool LevelOver;
    /// <summary>
    /// Written every frame by TrackCarController from its speed slider.
    /// </summary>
    public static float SpeedValue;
    public static int LCUH;
    public static int LFUH;

    #endregion

    #region Camera Change

    /// <summary>
    /// Flips mode between 0 and 1; any other value is left unchanged.
    /// </summary>
    public void ChangeCamera()
    {
        if (mode == 0)
            mode += 1;

        else if (mode == 1)
            mode -= 1;
    }

    #endregion

    #region Start
    /// <summary>
    /// Static fields keep their values across scene loads. Clearing colPass and colOver here stops
    /// a crash or finish from the previous run from ending the reloaded level at once. Time scale
    /// goes back to 1 because pausing and completion set it to 0.
    /// </summary>
    void Start()

    {

        OnscreenScore.text = PlayerPrefs.GetInt("EarnedCoins").ToString();
        CurrentLevels = PlayerPrefs.GetInt("levels");
        AdsManager.HideBanner();
        Time.timeScale = 1;
        mode = 0;
        FinishPoint.colPass = false;
        CollDetection.colOver = false;

    }

    #endregion

    #region Update
    void Update()
    {

        // Update keeps running while time scale is 0, so this copy and the camera states stay
        // current during a pause.
        CrValue = CR.value;

        #region Mode

        switch (mode)
        {

            #region Mode 0
            // Exterior view: hides the interior overlay and, for the saved car (0–3) and level
            // (1–5), enables camXY and disables camlevelXY. Both keys are read from PlayerPrefs on
            // each check. A car or level outside these ranges matches no branch and leaves the
            // cameras as they are.
            case 0:

                interiorImage.SetActive(false);

                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 1)
                {
                    camlevel1.SetActive(false);
                    cam.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 1)
                {
                    camlevel11.SetActive(false);
                    cam11.SetActive(true);
                }

                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 1)
                {
                    camlevel12.SetActive(false);
                    cam12.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 1)
                {
                    cam13.SetActive(true);
                    camlevel13.SetActive(false);
                }
                //****************** level2*********************//


                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel2.SetActive(false);
                    cam2.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel21.SetActive(false);
                    cam21.SetActive(true);

                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel22.SetActive(false);
                    cam22.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel23.SetActive(false);
                    cam23.SetActive(true);
                }

                //****************** level3*********************//


                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel3.SetActive(false);
                    cam3.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel31.SetActive(false);
                    cam31.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel32.SetActive(false);
                    cam32.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel33.SetActive(false);
                    cam33.SetActive(true);
                }
                //****************** level4 *********************//


                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel4.SetActive(false);
                    cam4.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel41.SetActive(false);
                    cam41.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel42.SetActive(false);
                    cam42.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel43.SetActive(false);
                    cam43.SetActive(true);
                }

                //****************** level5 *********************//


                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel5.SetActive(false);
                    cam5.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel51.SetActive(false);
                    cam51.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel52.SetActive(false);
                    cam52.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel53.SetActive(false);
                    cam53.SetActive(true);
                }

                break;
            #endregion

            #region Mode 1
            // Interior view: the mirror of mode 0, which shows the overlay and enables camlevelXY
            // instead of camXY for the same car and level.
            case 1:

                interiorImage.SetActive(true);

                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 1)
                {
                    camlevel1.SetActive(true);
                    cam.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 1)
                {
                    camlevel11.SetActive(true);
                    cam11.SetActive(false);
                }

                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 1)
                {
                    camlevel12.SetActive(true);
                    cam12.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 1)
                {
                    cam13.SetActive(false);
                    camlevel13.SetActive(true);
                }

                //******************level2****************//

                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel2.SetActive(true);
                    cam2.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel21.SetActive(true);
                    cam21.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel22.SetActive(true);
                    cam22.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 2)
                {
                    camlevel23.SetActive(true);
                    cam23.SetActive(false);
                }

                //******************level3****************//

                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel3.SetActive(true);
                    cam3.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel31.SetActive(true);
                    cam31.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel32.SetActive(true);
                    cam32.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 3)
                {
                    camlevel33.SetActive(true);
                    cam33.SetActive(false);
                }
                //****************** level4 *********************//


                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel4.SetActive(true);
                    cam4.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel41.SetActive(true);
                    cam41.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel42.SetActive(true);
                    cam42.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 4)
                {
                    camlevel43.SetActive(true);
                    cam43.SetActive(false);
                }

                //****************** level5 *********************//


                if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel5.SetActive(true);
                    cam5.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel51.SetActive(true);
                    cam51.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel52.SetActive(true);
                    cam52.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 5)
                {
                    camlevel53.SetActive(true);
                    cam53.SetActive(false);
                }
                break;
                #endregion
        }

        // The crash is checked first, so if both flags rise in the same frame, LevelOver is
        // already set and the finish is ignored. Controls are hidden now, and the fail dialog
        // follows 0.5 s later.
        if (CollDetection.colOver && !LevelOver)
        {
            LevelOver = true;
            Controls.SetActive(false);
            Invoke("LevelFailM", 0.5f);
        }
        if (FinishPoint.colPass && !LevelOver)
        {
            // colPass is consumed here, but colOver stays set until the next Start clears it.
            FinishPoint.colPass = false;
            LevelOver = true;
            // Invoke waits 1.5 s of scaled time and finds the method by its name string, so
            // renaming LevelCompleteM stops this call without any compile error.
            Invoke("LevelCompleteM", 1.5f);
        }

        #endregion
    }

    #endregion

    #region logic

    /// <summary>
    /// Runs in this order: unlock progress, switch to the end view for the level, hide the HUD,
    /// disable the car's camsss object, then start the delayed reward panel.
    /// </summary>
    void LevelCompleteM()
    {
        #region audiences
        PlayerPrefs.Save();
        // Unlocks only forward and only while below 20. With CurrentLevels 3 and UnlockedLevels 2
        // it stores 4. If UnlockedLevels is already 4 or more, or is 20 or above, nothing changes.
        if (PlayerPrefs.GetInt("UnlockedLevels") < (CurrentLevels + 1) && PlayerPrefs.GetInt("UnlockedLevels") < 20)
        {
            PlayerPrefs.SetInt("UnlockedLevels", (CurrentLevels + 1));
            PlayerPrefs.Save();
        }
        // For the finished level, hides its count object and shows its end camera and audience. A
        // level outside 1–5 shows none of these.
        if (PlayerPrefs.GetInt("levels") == 1)
        {
            count1.SetActive(false);
            endCam.SetActive(true);
            audience.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("levels") == 2)
        {
            endCam1.SetActive(true);
            count2.SetActive(false);
            audience2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levels") == 3)
        {
            endCam2.SetActive(true);
            count3.SetActive(false);
            audience3.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levels") == 4)
        {
            count4.SetActive(false);
            endCam3.SetActive(true);
            audience4.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levels") == 5)
        {
            count5.SetActive(false);
            endCam5.SetActive(true);
            audience5.SetActive(true);
        }
        #endregion

        // Hides the gameplay HUD for the end sequence.
        gamePlayCanvas.SetActive(false);


        // Disables the camsss object for the current car and level, chosen the same way as the
        // mode camera pairs.
        if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 1)
        {
            camssssssssssssssslevel1.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 1)
        {
            camssssssssssssssslevel11.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 1)
        {
            camssssssssssssssslevel12.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 1)
        {
            camssssssssssssssslevel13.SetActive(false);
        }

        //******************level2*******************//


        if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 2)
        {
            camssssssssssssssslevel2.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 2)
        {
            camssssssssssssssslevel21.SetActive(false);


        }
        else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 2)
        {
            camssssssssssssssslevel22.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 2)
        {
            camssssssssssssssslevel23.SetActive(false);
        }

        //****************** level 3*********************//


        if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 3)
        {
            camssssssssssssssslevel3.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 3)
        {
            camssssssssssssssslevel31.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 3)
        {
            camssssssssssssssslevel32.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 3)
        {
            camssssssssssssssslevel33.SetActive(false);
        }

        //*********** level4 **************//


        if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 4)
        {
            camssssssssssssssslevel4.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 4)
        {
            camsssssssssssssssleve141.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 4)
        {
            camssssssssssssssslevel42.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 4)
        {
            camssssssssssssssslevel43.SetActive(false);
        }

        //********* level5 **************//


        if (PlayerPrefs.GetInt("Selected Car") == 0 && PlayerPrefs.GetInt("levels") == 5)
        {
            camssssssssssssssslevel5.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 1 && PlayerPrefs.GetInt("levels") == 5)
        {
            camsssssssssssssssleve151.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 2 && PlayerPrefs.GetInt("levels") == 5)
        {
            camssssssssssssssslevel52.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Selected Car") == 3 && PlayerPrefs.GetInt("levels") == 5)
        {
            camssssssssssssssslevel53.SetActive(false);
        }
        // The coroutine's 2 s wait uses scaled time, which is 1 at this point, so the dialog
        // appears 2 s after the end view.
        StartCoroutine(showpanel());

    }

    /// <summary>
    /// Shows the game-over dialog but leaves time running, unlike GameOverFunc, which also sets
    /// time scale to 0.
    /// </summary>
    private void LevelFailM()
    {
        GameOverDialogue.SetActive(true);
    }

    /// <summary>
    /// Increments "levels" (default 1), the level that scene 1 plays. It then loads scene index 1.
    /// </summary>
    public void Next()
    {
        PlayerPrefs.SetInt("levels", PlayerPrefs.GetInt("levels", 1) + 1);
        PlayerPrefs.Save();
        // Start in the loaded scene reads the raised value into CurrentLevels.
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Time scale 0 stops physics and scaled timers such as pending Invoke calls. ResumeFunc undoes
    /// each step except the ad.
    /// </summary>
    public void PauseFunc()
    {
        AdsManager.showUnityAdmobHeyzapp();
        PauseDialogue.SetActive(true);
        gamePlayCanvas.SetActive(false);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Adds 50 to the saved "EarnedCoins", shows the mission dialog, then freezes time until a
    /// scene load runs Start again.
    /// </summary>
    IEnumerator showpanel()
    {
        yield return new WaitForSeconds(2f);


        // For example, a total of 120 becomes 170. OnscreenScore shows the new value only after a
        // reload, because only Start writes it.
        PlayerPrefs.SetInt("EarnedCoins", (PlayerPrefs.GetInt("EarnedCoins") + 50));

        print("complete");
        AdsManager.showUnityAdmobHeyzapp();
        MissionCompDialogue.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Shows the game-over dialog and pauses time.
    /// </summary>
    void GameOverFunc()

    {
        GameOverDialogue.SetActive(true);

        Time.timeScale = 0;


    }

    /// <summary>
    /// Reloading the current scene runs Start again, which resets time scale, mode and the crash
    /// and finish flags.
    /// </summary>
    public void RestartFunc()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Shows an interstitial before loading scene index 0.
    /// </summary>
    public void MainMenuFunc()
    {
        AdsManager.ShowAdmobInterstitial();
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Reverses PauseFunc: time scale back to 1, pause dialog hidden, HUD shown.
    /// </summary>
    public void ResumeFunc()
    {
        Time.timeScale = 1;
        PauseDialogue.SetActive(false);

        gamePlayCanvas.SetActive(true);
    }

    /// <summary>
    /// Returns the rail slider to 0.5; Update copies this into CrValue on the next frame.
    /// </summary>
    public void ChangeRailDragEnd()
    {
        Debug.Log("change");
        CR.value = 0.5f;
    }

    /// <summary>
    /// Brake and BrakeUp only set the static flag; the slowdown itself happens in
    /// TrackCarController.Update.
    /// </summary>
    public void Brake()
    {
        brake = true;
    }
    public void BrakeUp()
    {
        brake = false;
    }

    /// <summary>
    /// Below 20, it raises CurrentLevels and the saved "levels" by one and reloads this scene, so 7
    /// becomes 8. At 20 or above, it loads scene index 1 and leaves "levels" unchanged.
    /// </summary>
    public void OnLevelChange()
    {
        if (CurrentLevels < 20)
        {
            CurrentLevels += 1;
            PlayerPrefs.SetInt("levels", CurrentLevels);
            PlayerPrefs.Save();
            Application.LoadLevel(Application.loadedLevel);
        }
        else
        {
            Application.LoadLevel(1);
        }

    }
    #endregion
}

/*
 * Drives the mission-selection screen. Start reads the saved next mission from PlayerPrefs and
 * restores normal time. Update spins the loading icon and re-runs the mission lock and chapter
 * handlers every frame. LoadAsync shows the loading panel while a scene loads by build index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class RegionSelection : MonoBehaviour
{
    public GameObject loadingImge;
    private float progress = 0;
    public GameObject loadingPanel, levelsObject, mainObject;

    private int selectedChapter;
    /// <summary>
    /// Static, so the chosen mission stays readable after LoadAsync replaces this scene.
    /// </summary>
    public static int selectedMission;


    public Text missionName, missionDetails, mainObjective, cashReward, goldReward, energyRequired, weaponRequired;
    public Button startMissionButton;
    public Image mission1, mission2, mission3, mission4, mission5, mission6, mission7, mission8, mission9, mission10, mission11, mission12, mission13, mission14, mission15, mission16, mission17, mission18, mission19, mission20, mission21, mission22, mission23, mission24, mission25, mission26, mission27, mission28, mission29, mission30;
    public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11, lock12, lock13, lock14, lock15, lock16, lock17, lock18, lock19, lock20, lock21, lock22, lock23, lock24, lock25, lock26, lock27, lock28, lock29, lock30;
    int energyNeeded;

    public Scrollbar chutiyapa;
    private void Start()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        missionScrollSet = false;
        energyNeeded = 1;

        selectedChapter = 1;
        selectedMission = PlayerPrefs.GetInt("nextmission");

        if (PlayerPrefs.GetInt("nextmission") == 1)
        {
            Mission01();
        }

        // Restores normal time so time-scaled updates and animations run on this screen.
        Time.timeScale = 1f;
    }

    bool missionScrollSet;
    private void Update()
    {
        // Turns 5 degrees each frame regardless of frame time, so at 60 fps the icon spins 300
        // degrees a second.
        loadingImge.transform.Rotate(0, 0, -5f);
        MissionLockPrefs();
        MissionHandlerChapter1();
    }

    public void Backbutton()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        mainObject.SetActive(true);
        levelsObject.SetActive(false);
    }

    public GameObject noEnergyPanel;

    IEnumerator LoadAsync(int index)
    {
        loadingPanel.SetActive(true);
        loadingImge.SetActive(true);
        AsyncOperation operation = SceneManager.LoadSceneAsync(index);

        while (!operation.isDone)
        {
            // Updated once per frame until the load finishes.
            progress = operation.progress;
            yield return null;
        }
    }
}

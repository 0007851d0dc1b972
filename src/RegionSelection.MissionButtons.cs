using UnityEngine;

public partial class RegionSelection : MonoBehaviour
{
    /// <summary>
    /// Mission buttons: each selects its mission, and MissionHandlerChapter1 fills the panel on the
    /// next Update.
    /// </summary>
    public void Mission01()
    {
        selectedMission = 1;
    }

    public void Mission02()
    {
        selectedMission = 2;
    }

    public void Mission03()
    {
        selectedMission = 3;
    }

    public void Mission04()
    {
        selectedMission = 4;
    }

    public void Mission05()
    {
        selectedMission = 5;
    }

    public void Mission06()
    {
        selectedMission = 6;
    }

    public void Mission07()
    {
        selectedMission = 7;
    }

    public void Mission08()
    {
        selectedMission = 8;
    }

    public void Mission09()
    {
        selectedMission = 9;
    }

    public void Mission10()
    {
        selectedMission = 10;
    }

    public void Mission11()
    {
        selectedMission = 11;
    }

    public void Mission12()
    {
        selectedMission = 12;
    }

    public void Mission13()
    {
        selectedMission = 13;
    }

    public void Mission14()
    {
        selectedMission = 14;
    }

    public void Mission15()
    {
        selectedMission = 15;
    }

    public void Mission16()
    {
        selectedMission = 16;
    }

    public void Mission17()
    {
        selectedMission = 17;
    }

    public void Mission18()
    {
        selectedMission = 18;
    }

    public void Mission19()
    {
        selectedMission = 19;
    }

    public void Mission20()
    {
        selectedMission = 20;
    }

    public void Mission21()
    {
        selectedMission = 21;
    }

    public void Mission22()
    {
        selectedMission = 22;
    }

    public void Mission23()
    {
        selectedMission = 23;
    }

    public void Mission24()
    {
        selectedMission = 24;
    }

    public void Mission25()
    {
        selectedMission = 25;
    }

    public void Mission26()
    {
        selectedMission = 26;
    }

    public void Mission27()
    {
        selectedMission = 27;
    }

    public void Mission28()
    {
        selectedMission = 28;
    }

    public void Mission29()
    {
        selectedMission = 29;
    }

    public void Mission30()
    {
        selectedMission = 30;
    }

    /// <summary>
    /// Shows lockN for every mission N from 2 to 30 whose "missionN" key is not 1, and hides it
    /// otherwise.
    /// </summary>
    void MissionLockPrefs()
    {
        GameObject[] locks = { lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11, lock12, lock13, lock14, lock15, lock16, lock17, lock18, lock19, lock20, lock21, lock22, lock23, lock24, lock25, lock26, lock27, lock28, lock29, lock30 };
        for (int i = 0; i < locks.Length; i++)
        {
            locks[i].SetActive(PlayerPrefs.GetInt("mission" + (i + 2)) != 1);
        }
    }

    /// <summary>
    /// Start Mission button. Without energyNeeded energy the no-energy panel shows; otherwise the
    /// energy is spent, the mission saved under "currentmission" for the gameplay scripts, and the
    /// loading screen (build index 5) opens the gameplay (build index 6).
    /// </summary>
    public void StartMission()
    {
        if (PlayerPrefs.GetInt("energy") < energyNeeded)
        {
            noEnergyPanel.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") - energyNeeded);
            PlayerPrefs.SetInt("currentmission", selectedMission);
            MainMenu.leveltoload = 6;
            StartCoroutine(LoadAsync(5));
        }
    }
}

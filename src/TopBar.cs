/*
 * Keeps a top-bar UI in step with progress stored in PlayerPrefs, and handles its buttons. Every
 * frame, Update first runs MaxXpHandler to set the current level's XP threshold and apply any
 * level-up. It then writes the level, XP fill, gold and cash into the UI. The button handlers
 * change MainMenu's static quality and sensitivity fields and the global AudioListener volume, or
 * trade cash or gold for energy through the same PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopBar : MonoBehaviour
{
    public Image xpBar;
    public Text experienceText;
    public Text uiName;
    public Text gold;
    public Text cash;
    string nameOfPlayer;
    /// <summary>
    /// XP needed to finish the current level. Only MaxXpHandler sets it, and only for levels of 1
    /// or more; otherwise it keeps its previous value, which is 0 before any set.
    /// </summary>
    int maxXpPoints;

    void Start ()
	{
		// Unity ignores targetFrameRate while vSyncCount is nonzero, so vSync is turned off first
		// to make the 40 fps cap take effect.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 40;
	}

    void Update()
    {        
        // Runs before the reads below so that the threshold and any level-up from this frame are
        // shown at once.
        MaxXpHandler();
        experienceText.text = "Level " + PlayerPrefs.GetInt("xplevel").ToString();
        // The float cast avoids integer division; at level 3 with 30 XP the bar fills 30 / 60 =
        // 0.5.
        xpBar.fillAmount = (float)PlayerPrefs.GetInt("xp") / maxXpPoints;
        gold.text = PlayerPrefs.GetInt("gold").ToString();
        cash.text = PlayerPrefs.GetInt("cash").ToString();
    }

    public void LowQuality()
    {
        MainMenu.qualityLevel = 1;
    }

    public void MediumQuality()
    {
        MainMenu.qualityLevel = 2;
    }

    public void HighQuality()
    {
        MainMenu.qualityLevel = 3;
    }

    public void SensitivityUp()
    {
        // Sensitivity moves in 0.5 steps and stops at 4; from 3.5 one press gives 4, and the next
        // does nothing.
        if(MainMenu.sensitivity < 4)
        {
            MainMenu.sensitivity += 0.5f;
        }
    }

    public void SensitivityDown()
    {
        // The lower stop is 0.5, so sensitivity never drops to 0 from here.
        if (MainMenu.sensitivity > 0.5f)
        {
            MainMenu.sensitivity -= 0.5f;
        }
    }

    public void IncreaseVolume()
    {
        // Volume moves in 0.1 steps, and the check happens before each step.
        if(AudioListener.volume < 1)
        {
            AudioListener.volume += 0.1f;
        }
    }

    public void DecreaseVolume()
    {
        if(AudioListener.volume > 0f)
        {
            AudioListener.volume -= 0.1f;
        }

    }

    public void GetInput(string name)
    {
        PlayerPrefs.SetString("name", name);
    }

    public void CloseRewardPanel()
    {
    }

    /// <summary>
    /// The threshold is 20 × level for levels 1–19, 20 × level + 20 for levels 20–29, and 1000 from
    /// level 30 on.
    /// </summary>
    void MaxXpHandler()
    {
        if(PlayerPrefs.GetInt("xplevel") == 1)
        {
            maxXpPoints = 20;
        }else if(PlayerPrefs.GetInt("xplevel") == 2)
        {
            maxXpPoints = 40;
        }else if (PlayerPrefs.GetInt("xplevel") == 3)
        {
            maxXpPoints = 60;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 4)
        {
            maxXpPoints = 80;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 5)
        {
            maxXpPoints = 100;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 6)
        {
            maxXpPoints = 120;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 7)
        {
            maxXpPoints = 140;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 8)
        {
            maxXpPoints = 160;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 9)
        {
            maxXpPoints = 180;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 10)
        {
            maxXpPoints = 200;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 11)
        {
            maxXpPoints = 220;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 12)
        {
            maxXpPoints = 240;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 13)
        {
            maxXpPoints = 260;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 14)
        {
            maxXpPoints = 280;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 15)
        {
            maxXpPoints = 300;
        }else if(PlayerPrefs.GetInt("xplevel") == 16)
        {
            maxXpPoints = 320;
        }else if(PlayerPrefs.GetInt("xplevel") == 17)
        {
            maxXpPoints = 340;
        }else if (PlayerPrefs.GetInt("xplevel") == 18)
        {
            maxXpPoints = 360;
        }else if (PlayerPrefs.GetInt("xplevel") == 19)
        {
            maxXpPoints = 380;
        }else if (PlayerPrefs.GetInt("xplevel") == 20)
        {
            maxXpPoints = 420;
        }else if (PlayerPrefs.GetInt("xplevel") == 21)
        {
            maxXpPoints = 440;
        }else if (PlayerPrefs.GetInt("xplevel") == 22)
        {
            maxXpPoints = 460;
        }else if (PlayerPrefs.GetInt("xplevel") == 23)
        {
            maxXpPoints = 480;
        }else if (PlayerPrefs.GetInt("xplevel") == 24)
        {
            maxXpPoints = 500;
        }else if (PlayerPrefs.GetInt("xplevel") == 25)
        {
            maxXpPoints = 520;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 26)
        {
            maxXpPoints = 540;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 27)
        {
            maxXpPoints = 560;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 28)
        {
            maxXpPoints = 580;
        }
        else if (PlayerPrefs.GetInt("xplevel") == 29)
        {
            maxXpPoints = 600;
        }
        else if (PlayerPrefs.GetInt("xplevel") >= 30)
        {
            maxXpPoints = 1000;
        }

        // Only one level is gained per call, and the surplus carries over. At level 2 with 50 XP,
        // the 40 is taken off, leaving 10 XP at level 3. A larger surplus is handled on later
        // frames.
        if(PlayerPrefs.GetInt("xp") >= maxXpPoints)
        {
            PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") - maxXpPoints);
            PlayerPrefs.SetInt("xplevel", PlayerPrefs.GetInt("xplevel") + 1); 
        }

    }

    public void QuitYesbutton()
    {
        Application.Quit();
    }

    public void MoreFunction()
    {
    }

    public void Rate()
    {
    }

    public void PrivacyPolicy()
    {
    }

    public void RewardedVideoAd()
    {
    }

    public void EnergyOnCash()
    {

        // Energy rises by 2 only from 8 or less, so this path never takes it past 10. Starting at
        // 9, the purchase is refused and no cash is spent.
        if (PlayerPrefs.GetInt("cash") >= 1500 && PlayerPrefs.GetInt("energy") <= 8)
        {
            PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + 2);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
        }
    }

    public void EnergyOnGold()
    {
        // This follows the same rule as EnergyOnCash but costs 200 gold instead of 1500 cash.
        if (PlayerPrefs.GetInt("gold")>= 200 && PlayerPrefs.GetInt("energy") <= 8)
        {
            PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + 2);
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 200);
        }
    }

}

/*
 * Shows an update prompt while currentVersion is below newVersion, until the continue button
 * stores "versioncheck" as 1 and keeps the prompt from reappearing.
 */
using UnityEngine;

public class VersionCheck : MonoBehaviour
{
    public int currentVersion;
    public int newVersion;
    public GameObject versionPanel;

    bool once;

    private void Update()
    {
        if (currentVersion < newVersion && PlayerPrefs.GetInt("versioncheck") != 1)
        {
            versionPanel.SetActive(true);
        }
    }

    public void ContimueButton()
    {
        versionPanel.SetActive(false);
        PlayerPrefs.SetInt("versioncheck", 1);
    }
    public void UpdateButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmetro.sniper.professional.action.game.apps");
    }
}

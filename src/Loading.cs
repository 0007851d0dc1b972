/*
 * Runs the loading screen: loads the scene numbered MainMenu.leveltoload in the background and
 * fills a bar with its progress. Alongside the load it shows ads. Start may show an AdMob
 * interstitial; otherwise CustomAdsCheck may activate one of three promotion panels, each for an
 * app not yet installed on the device. FixedUpdate shows a medium-rectangle banner once no panel
 * is active. The panels' button methods open a store page or hide all panels, which lets the
 * banner appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class Loading : MonoBehaviour
{
    /// <summary>
    /// Written by LoadAsync each frame and copied to loadingBar in FixedUpdate, so the bar can lag
    /// by up to one physics step.
    /// </summary>
    private float progress;
    public Image loadingBar;
    public GameObject racingFerocity;
    public GameObject carParking;
    public GameObject fpsShooting;
    /// <summary>
    /// Set once the banner is shown, so FixedUpdate creates it at most once per Start.
    /// </summary>
    bool banner = false;
    /// <summary>
    /// Holds 1, 2 or 3 and picks which app CustomAdsCheck checks first.
    /// </summary>
    int adInt;
    /// <summary>
    /// Set when a panel or the interstitial is shown, so at most one promotion is activated per
    /// call, and none over the interstitial.
    /// </summary>
    bool ad = false;
    // Start is called before the first frame update
    void Start()
    {
        banner = false;
        ad = false;
        // If an interstitial is ready, it is shown and another is requested at once, and ad is set
        // so no promotion panel opens over it.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
            ad = true;
        }
        Time.timeScale = 1;
        progress = 0;
        // A promotion is picked only when no interstitial is ready at this check and none was
        // shown above.
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }
        else
        {
            CustomAdsCheck();
        }

        // The load starts in the same frame as the ad decisions, so ads never hold it back.
        StartCoroutine(LoadAsync(MainMenu.leveltoload));
    }

    void FixedUpdate()
    {
        // Start runs before the first FixedUpdate, so a panel opened by CustomAdsCheck keeps the
        // banner away until CloseAd hides it.
        if (!carParking.activeInHierarchy && !racingFerocity.activeInHierarchy && !fpsShooting.activeInHierarchy && !banner)
        {
            // Any earlier banner with the same name is removed first, so only one is shown.
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_RIGHT, 0, "defaultBanner");
            banner = true;
        }
        loadingBar.fillAmount = progress;
    }
    IEnumerator LoadAsync(int index)
    {
        // Loading the new scene replaces this one, which ends the coroutine and the ads tied to
        // this object.
        AsyncOperation operation = SceneManager.LoadSceneAsync(index);
        while (!operation.isDone)
        {
            progress = operation.progress;
            yield return null;
        }
    }
    void CustomAdsCheck()
    {
        // With integer bounds the upper bound is excluded, so the result is 1, 2 or 3.
        adInt = UnityEngine.Random.Range(1, 4);
        // Each branch checks the same three apps in a rotated order and opens the panel of the
        // first one not installed. For example, with adInt 2, if the second app is installed but
        // the third is not, the FPS panel opens.
        if (adInt == 1 && !ad)
        {
            if (CheckAppInstallation("com.talmetro.racing.ferocity.apps"))
            {
                if (CheckAppInstallation("com.lf.mountain.truck.driving.simulation.games.free"))
                {
                    if (CheckAppInstallation("com.lf.frontline.elite.war.free.apps"))
                    {
                        // All three apps are installed, so no panel is shown and ad stays false.
                        fpsShooting.SetActive(false);
                        racingFerocity.SetActive(false);
                        carParking.SetActive(false);
                    }
                    else
                    {
                        fpsShooting.SetActive(true);
                        ad = true;
                    }

                }
                else
                {
                    carParking.SetActive(true);
                    ad = true;
                }
            }
            else
            {
                racingFerocity.SetActive(true);
                ad = true;
            }
        }
        if (adInt == 2 && !ad)
        {
            if (CheckAppInstallation("com.lf.mountain.truck.driving.simulation.games.free"))
            {
                if (CheckAppInstallation("com.lf.frontline.elite.war.free.apps"))
                {
                    if (CheckAppInstallation("com.talmetro.racing.ferocity.apps"))
                    {
                        fpsShooting.SetActive(false);
                        racingFerocity.SetActive(false);
                        carParking.SetActive(false);
                    }
                    else
                    {
                        racingFerocity.SetActive(true);
                        ad = true;
                    }

                }
                else
                {
                    fpsShooting.SetActive(true);
                    ad = true;
                }
            }
            else
            {
                carParking.SetActive(true);
                ad = true;
            }
        }
        if (adInt == 3 && !ad)
        {
            if (CheckAppInstallation("com.lf.frontline.elite.war.free.apps"))
            {
                if (CheckAppInstallation("com.talmetro.racing.ferocity.apps"))
                {
                    if (CheckAppInstallation("com.lf.mountain.truck.driving.simulation.games.free"))
                    {
                        fpsShooting.SetActive(false);
                        racingFerocity.SetActive(false);
                        carParking.SetActive(false);
                    }
                    else
                    {
                        carParking.SetActive(true);
                        ad = true;
                    }

                }
                else
                {
                    racingFerocity.SetActive(true);
                    ad = true;
                }
            }
            else
            {
                fpsShooting.SetActive(true);
                ad = true;
            }
        }
    }
    /// <summary>
    /// Returns true only when the Android package manager returns a launch intent for bundleId. A
    /// null result or any exception counts as not installed.
    /// </summary>
    public bool CheckAppInstallation(string bundleId)
    {
        bool installedApp = false;
        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject PackageManager = obj_Activity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = PackageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId);
            if (launchIntent == null)
                installedApp = false;
            else
                installedApp = true;
        }
        catch (Exception)
        {
            installedApp = false;
        }

        return installedApp;

    }
    /// <summary>
    /// Opens the store page of the package that CustomAdsCheck checks for this panel, with a
    /// referrer added to the link.
    /// </summary>
    public void RacingFerocityAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmetro.racing.ferocity.apps&referrer=utm_source=sniper3d");
    }
    public void CarParkingAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.lf.mountain.truck.driving.simulation.games.free&referrer=utm_source=sniper3d");
    }
    public void FpsShooterAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.lf.frontline.elite.war.free.apps&referrer=utm_source=sniper3d");
    }
    /// <summary>
    /// Hiding all three panels lets the banner appear on the next FixedUpdate, if it has not been
    /// shown yet.
    /// </summary>
    public void CloseAd()
    {
        racingFerocity.SetActive(false);
        carParking.SetActive(false);
        fpsShooting.SetActive(false);
    }
}

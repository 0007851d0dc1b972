/*
 * Rotates cross-promotion banners. Every four seconds it picks one of three banners at random; if
 * the device is online and the promoted app is not installed, it shows that banner and hides the
 * other two. Installation is checked through the Android package manager, and the three public
 * methods open each app's store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VideoBannerHandler : MonoBehaviour
{
    public GameObject carParking;
    public GameObject carWash;
    public GameObject kiteFlight;
    

    public int adRandom;
 
    // Start is called before the first frame update
    void Start()
    {
            // Only one call is needed here because BannerHandler starts a new copy of itself after
            // each four-second wait; the loop ends when the object is disabled or destroyed.
            StartCoroutine(BannerHandler());
        

    }

    IEnumerator BannerHandler()
    {
        // The integer overload of Random.Range excludes its upper bound, so adRandom is 1, 2 or 3.
        adRandom = Random.Range(1, 4);

        // While offline, the banners keep whatever state they had, so a banner shown earlier stays
        // up.
        if (MainMenu.connectionStatus == true)
        {
                AdCheckOnTime();
        }

       

        yield return new WaitForSeconds(4);
        StartCoroutine(BannerHandler());


    }
    private void AdCheckOnTime()
    {
        // If the chosen app is already installed, nothing changes; e.g. a roll of 2 with that app
        // present leaves the last shown banner visible.
        switch (adRandom)
        {
            case 1:
                if (CheckAppInstallation("com.cargostudio.Cargo.Trailer.Transporter.free.apps"))
                {

                }
                else
                {
                    carParking.SetActive(true);
                    carWash.SetActive(false);
                    kiteFlight.SetActive(false);
                }

                break;


            case 2:
                if (CheckAppInstallation("com.talmetro.car.design.mechanic.shop.apps"))
                {

                }
                else
                {
                    carWash.SetActive(true);
                    carParking.SetActive(false);
                    kiteFlight.SetActive(false);
                }

                break;


            case 3:

                if (CheckAppInstallation("com.syrorel.kite.flight.apps"))
                {

                }
                else
                {

                    kiteFlight.SetActive(true);
                    carParking.SetActive(false);
                    carWash.SetActive(false);
                }

                break;


            default:

                kiteFlight.SetActive(false);
                carParking.SetActive(false);
                carWash.SetActive(false);
                break;

        }
    }
    public bool CheckAppInstallation(string bundleId)
    {

        bool status = false;
        // Reaches the running activity through the Unity player class and asks its package manager
        // for the app's launch intent; a null intent, or any exception from that call, counts as
        // not installed.
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");

        AndroidJavaObject launchIntent = null;
        try
        {

            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId);

            if (launchIntent == null)
            {
                status = false;

            }
            else
            {
                status = true;

            }
        }
        catch (System.Exception)
        {
            status = false;
        }
        return status;

    }


    public void CarWash()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmetro.car.design.mechanic.shop.apps&referrer=utm_source=sniper3d");
    }
    public void CarParking()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.cargostudio.Cargo.Trailer.Transporter.free.apps");
    }

    public void KiteFlight()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.syrorel.kite.flight.apps&referrer=utm_source=bsniper");
    }
    
}

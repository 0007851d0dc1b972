/*
 * Runs a weapon selection screen. Each frame it moves the gun display and camera toward an inspect
 * pose or back to the start pose. It also shows equip and upgrade buttons or a buy button from the
 * ownership flag saved for the selected gun, refreshes the cash and gold labels from PlayerPrefs,
 * shows only the chosen gun model and scrolls the weapon list toward that gun's slot. The UI
 * button handlers only set state: selectedGun, buttonPressed, the two move flags and
 * WeaponSelectionCameraRotate.inspectBool. Update applies that state on the frames that follow, so
 * selectedGun must stay between 1 and 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WeaponSelectionSceneNew : MonoBehaviour
{
    public Text cash;
    public Text gold;

    /// <summary>
    /// Indexed as selectedGun minus one, so it must hold at least six entries or GunsActivation
    /// throws when the matching index is missing.
    /// </summary>
    public GameObject[] guns;

    public GameObject[] selectedGunsImages;

    public GameObject weaponsPanel;
    public GameObject upgradesPanel;

    /// <summary>
    /// One-based gun number from 1 to 6; any other value matches no case in the switches below,
    /// which then change nothing.
    /// </summary>
    public int selectedGun;

    public Scrollbar weaponScroll;

    /// <summary>
    /// Set by the gun buttons to start the scroll animation and cleared by GunsScrollMoverOnButton
    /// once the scrollbar sits exactly on the target value; while false, the scrollbar is left to
    /// the player.
    /// </summary>
    public bool buttonPressed;

    public UIController upgradePanel;

    public UIController mainPanel;

    public GameObject animationCloseButton;
    public GameObject animationButton;

    /// <summary>
    /// Targets for gunsAndAmbiance: cameraInitailPoint for the normal view and cameraFocusedPoint
    /// for inspect mode.
    /// </summary>
    public Transform cameraInitailPoint;

    public Transform cameraFocusedPoint;

    public GameObject gunsAndAmbiance;

    public GameObject initialCamera;
    public GameObject focusedCamera;

    /// <summary>
    /// Its position and local Euler angles are what the camera and cameraRotatePoint return to when
    /// inspect mode closes.
    /// </summary>
    public GameObject initcameraPoint;

    /// <summary>
    /// There is no lock object for gun 1 because HandlingGunsLocks always treats gun 1 as owned.
    /// </summary>
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;

    public GameObject equipButton;

    public GameObject upgradeButton;

    public GameObject BuyButton;

    public Sprite gun2Img;
    public Sprite gun3Img;
    public Sprite gun4Img;
    public Sprite gun5Img;
    public Sprite gun6Img;

    public Image buyImage;
    public Text cashPrice;
    public Text goldPrice;
    public Text BuyTitleText;
    public UIController buyPanel;

    /// <summary>
    /// AnimationButton and AnimationCloseFunction set these as a pair, so at most one is true after
    /// either handler; neither is cleared on arrival, so CameraInAndOut keeps holding the target
    /// each frame.
    /// </summary>
    bool moveToFocused;
    bool moveToInitial;

    public GameObject cameraRotatePoint;
    void Start()
    {
        // Starting on gun 1 gives the owned-gun button layout on the first frame.
        selectedGun = 1;
        buttonPressed = false;
        moveToFocused = false;
        moveToInitial = false;
    }

    // Update is called once per frame
    void Update()
    {
        CameraInAndOut();

        HandlingGunsLocks();

        // The labels are re-read from PlayerPrefs every frame, so changes saved elsewhere show at
        // once; a missing key reads as 0, and "F0" prints an int with no decimals, so 1500 shows
        // as "1500".
        cash.text = PlayerPrefs.GetInt("cash").ToString("F0");
        gold.text = PlayerPrefs.GetInt("gold").ToString("F0");
        GunsActivation();

        GunsScrollMoverOnButton();


    }

    /// <summary>
    /// Turns on guns[selectedGun - 1] and turns off the other five, e.g. selectedGun 3 enables
    /// guns[2] and disables 0, 1, 3, 4 and 5; it runs every frame, so the shown model always
    /// follows selectedGun.
    /// </summary>
    void GunsActivation()
    {
        switch (selectedGun)
        {
            case 1:
                guns[0].SetActive(true);
                guns[1].SetActive(false);
                guns[2].SetActive(false);
                guns[3].SetActive(false);
                guns[4].SetActive(false);
                guns[5].SetActive(false);
                break;
            case 2:
                guns[1].SetActive(true);
                guns[0].SetActive(false);
                guns[2].SetActive(false);
                guns[3].SetActive(false);
                guns[4].SetActive(false);
                guns[5].SetActive(false);
                break;
            case 3:
                guns[2].SetActive(true);
                guns[1].SetActive(false);
                guns[0].SetActive(false);
                guns[3].SetActive(false);
                guns[4].SetActive(false);
                guns[5].SetActive(false);
                break;
            case 4:
                guns[3].SetActive(true);
                guns[1].SetActive(false);
                guns[2].SetActive(false);
                guns[0].SetActive(false);
                guns[4].SetActive(false);
                guns[5].SetActive(false);
                break;
            case 5:
                guns[4].SetActive(true);
                guns[1].SetActive(false);
                guns[2].SetActive(false);
                guns[3].SetActive(false);
                guns[5].SetActive(false);
                guns[0].SetActive(false);
                break;
            case 6:
                guns[5].SetActive(true);
                guns[1].SetActive(false);
                guns[2].SetActive(false);
                guns[3].SetActive(false);
                guns[4].SetActive(false);
                guns[0].SetActive(false);

                break;
        }
    }

    /// <summary>
    /// Maps each gun to a scrollbar value (1 to 0.85, 2 to 0.675, 3 to 0.512, 4 to 0.342, 5 to
    /// 0.174, 6 to 0) and moves toward it at 0.5 units per second, so scrolling from gun 1 to gun 6
    /// takes 0.85 / 0.5 = 1.7 seconds. MoveTowards returns the target exactly on arrival, which
    /// lets the equality test clear buttonPressed.
    /// </summary>
    void GunsScrollMoverOnButton()
    {
        switch (selectedGun)
        {
            case 1:
                if (buttonPressed)
                {
                    if (weaponScroll.value != 0.85f)
                    { weaponScroll.value = Mathf.MoveTowards(weaponScroll.value, 0.85f, Time.deltaTime / 2); }
                }
                if (weaponScroll.value == 0.85f)
                {
                    buttonPressed = false;
                }
                break;
            case 2:
                if (buttonPressed)
                {
                    if (weaponScroll.value != 0.675f)
                    { weaponScroll.value = Mathf.MoveTowards(weaponScroll.value, 0.675f, Time.deltaTime / 2); }
                }
                if (weaponScroll.value == 0.675f)
                {
                    buttonPressed = false;
                }


                break;
            case 3:
                if (buttonPressed)
                {
                    if (weaponScroll.value != 0.512f)
                    { weaponScroll.value = Mathf.MoveTowards(weaponScroll.value, 0.512f, Time.deltaTime / 2); }
                }
                if (weaponScroll.value == 0.512f)
                {
                    buttonPressed = false;
                }



                break;
            case 4:
                if (buttonPressed)
                {
                    if (weaponScroll.value != 0.342)
                    { weaponScroll.value = Mathf.MoveTowards(weaponScroll.value, 0.342f, Time.deltaTime / 2); }
                }
                if (weaponScroll.value == 0.342f)
                {
                    buttonPressed = false;
                }


                break;
            case 5:
                if (buttonPressed)
                {
                    if (weaponScroll.value != 0.174)
                    { weaponScroll.value = Mathf.MoveTowards(weaponScroll.value, 0.174f, Time.deltaTime / 2); }
                }
                if (weaponScroll.value == 0.174f)
                {
                    buttonPressed = false;
                }


                break;
            case 6:
                if (buttonPressed)
                {
                    if (weaponScroll.value != 0f)
                    { weaponScroll.value = Mathf.MoveTowards(weaponScroll.value, 0f, Time.deltaTime / 2); }
                }
                if (weaponScroll.value == 0f)
                {
                    buttonPressed = false;
                }

                break;
        }
    }

    /// <summary>
    /// Each gun button only records the choice and starts the scroll; the model, lock and buttons
    /// change on the next Update.
    /// </summary>
    public void Gun1Button()
    {
        selectedGun = 1;
        buttonPressed = true;
    }
    public void Gun2Button()
    {
      
        selectedGun = 2;
        buttonPressed = true;

    }
    public void Gun3Button()
    {
        
        selectedGun = 3;
        buttonPressed = true;

    }
    public void Gun4Button()
    {
       
        selectedGun = 4;
        buttonPressed = true;

    }
    public void Gun5Button()
    {
        
        selectedGun = 5;
        buttonPressed = true;
    }
    public void Gun6Button()
    {
      
        selectedGun = 6;
        buttonPressed = true;

    }


    /// <summary>
    /// Swaps the weapon list for the upgrade panel; BackFromUpgrade reverses it.
    /// </summary>
    public void UpgradesButton()
    {
        upgradePanel.Show();
        weaponsPanel.SetActive(false);
    }
    public void BackFromUpgrade()
    {
        upgradePanel.Hide();
        weaponsPanel.SetActive(true);

    }
    /// <summary>
    /// Enters inspect mode: it hides both panels and swaps the open and close buttons. Clearing
    /// moveToInitial before setting moveToFocused keeps CameraInAndOut from pulling toward both
    /// poses at once, and setting inspectBool starts the spin in WeaponSelectionCameraRotate.
    /// </summary>
    public void AnimationButton()
    {
        mainPanel.Hide();
        upgradePanel.Hide();
        animationCloseButton.SetActive(true);
        animationButton.SetActive(false);
        moveToInitial = false;
        moveToFocused = true;
        WeaponSelectionCameraRotate.inspectBool = true;
    }
    /// <summary>
    /// Leaves inspect mode by showing the main panel and reversing the flags, which stops the spin
    /// and sends the camera back; the upgrade panel stays hidden.
    /// </summary>
    public void AnimationCloseFunction()
    {
        mainPanel.Show();
        animationButton.SetActive(true);
        animationCloseButton.SetActive(false);
        moveToFocused = false;
        moveToInitial = true;
        WeaponSelectionCameraRotate.inspectBool = false;
    }


    /// <summary>
    /// Moves the display and camera at 5 units per second toward the pose chosen by the flags, so a
    /// 10-unit gap closes in 2 seconds. In focus mode the focusedCamera object only serves as the
    /// position target for initialCamera.
    /// </summary>
    void CameraInAndOut()
    {
        if (moveToFocused)
        {
            gunsAndAmbiance.transform.position = Vector3.MoveTowards(gunsAndAmbiance.transform.position, cameraFocusedPoint.position,Time.deltaTime*5f);
            initialCamera.transform.position = Vector3.MoveTowards(initialCamera.transform.position, focusedCamera.transform.position, Time.deltaTime * 5f);
        }
        if (moveToInitial)
        {
            gunsAndAmbiance.transform.position = Vector3.MoveTowards(gunsAndAmbiance.transform.position, cameraInitailPoint.position, Time.deltaTime * 5f);
            initialCamera.transform.position = Vector3.MoveTowards(initialCamera.transform.position, initcameraPoint.transform.position, Time.deltaTime * 5f);
            // Only on the way back, cameraRotatePoint's Euler angles are stepped at 200 degrees
            // per second, per component, toward initcameraPoint's local angles, undoing the
            // orientation left from inspect mode.
            cameraRotatePoint.transform.eulerAngles = Vector3.MoveTowards(cameraRotatePoint.transform.eulerAngles, initcameraPoint.transform.localEulerAngles, Time.deltaTime * 200f);

        }
    }

    /// <summary>
    /// Waits one second and then hands rendering from initialCamera to focusedCamera by switching
    /// which one is active.
    /// </summary>
    IEnumerator FocusedCameraToBeActive()
    {
        yield return new WaitForSeconds(1f);
        initialCamera.SetActive(false);
        focusedCamera.SetActive(true);
    }


    /// <summary>
    /// Gun N counts as owned when PlayerPrefs key "gunN" equals 1, and a missing key reads as 0,
    /// i.e. locked. Only the selected gun's lock object is updated, so, e.g., lock3 keeps its last
    /// state until gun 3 is selected again.
    /// </summary>
    void HandlingGunsLocks()
    {
        switch (selectedGun)
        {
            case 1:
                equipButton.SetActive(true);
                upgradeButton.SetActive(true);
                BuyButton.SetActive(false);
                break;

            case 2:
                if (PlayerPrefs.GetInt("gun2") == 1)
                {
                    lock2.SetActive(false);
                    equipButton.SetActive(true);
                    upgradeButton.SetActive(true);
                    BuyButton.SetActive(false);
                }
                else
                {
                    lock2.SetActive(true);
                    equipButton.SetActive(false);
                    upgradeButton.SetActive(false);
                    BuyButton.SetActive(true);

                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("gun3") == 1)
                {
                    lock3.SetActive(false);
                    equipButton.SetActive(true);
                    upgradeButton.SetActive(true);
                    BuyButton.SetActive(false);
                }
                else
                {
                    lock3.SetActive(true);
                    equipButton.SetActive(false);
                    upgradeButton.SetActive(false);
                    BuyButton.SetActive(true);

                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("gun4") == 1)
                {
                    lock4.SetActive(false);
                    equipButton.SetActive(true);
                    upgradeButton.SetActive(true);
                    BuyButton.SetActive(false);
                }
                else
                {
                    lock4.SetActive(true);
                    equipButton.SetActive(false);
                    upgradeButton.SetActive(false);
                    BuyButton.SetActive(true);

                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("gun5") == 1)
                {
                    lock5.SetActive(false);
                    equipButton.SetActive(true);
                    upgradeButton.SetActive(true);
                    BuyButton.SetActive(false);
                }
                else
                {
                    lock5.SetActive(true);
                    equipButton.SetActive(false);
                    upgradeButton.SetActive(false);
                    BuyButton.SetActive(true);

                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("gun6") == 1)
                {
                    lock6.SetActive(false);
                    equipButton.SetActive(true);
                    upgradeButton.SetActive(true);
                    BuyButton.SetActive(false);
                }
                else
                {
                    lock6.SetActive(true);
                    equipButton.SetActive(false);
                    upgradeButton.SetActive(false);
                    BuyButton.SetActive(true);

                }
                break;
        }
    }

    /// <summary>
    /// Fills the buy panel with the selected gun's sprite, its title and both prices, which are the
    /// fixed text "100". Gun 1 has no case, so nothing opens for it. This only shows the panel and
    /// does not change cash, gold or any gunN flag.
    /// </summary>
    public void BuyButtonFunction()
    {
        switch (selectedGun)
        {
            case 2:
                buyPanel.Show();
                buyImage.sprite = gun2Img;
                cashPrice.text = "100";
                goldPrice.text = "100";
                BuyTitleText.text = "TAC330";
                break;
            case 3:
                buyPanel.Show();
                buyImage.sprite = gun3Img;
                cashPrice.text = "100";
                goldPrice.text = "100";
                BuyTitleText.text = "XM500";
                break;
            case 4:
                buyPanel.Show();
                buyImage.sprite = gun4Img;
                cashPrice.text = "100";
                goldPrice.text = "100";
                BuyTitleText.text = "CHEYATAM200";
                break;
            case 5:
                buyPanel.Show();
                buyImage.sprite = gun5Img;
                cashPrice.text = "100";
                goldPrice.text = "100";
                BuyTitleText.text = "DMR25";
                break;
            case 6:
                buyPanel.Show();
                buyImage.sprite = gun6Img;
                cashPrice.text = "100";
                goldPrice.text = "100";
                BuyTitleText.text = "DSR50";
                break;
        }

    }

    /// <summary>
    /// Loads the scene at build index 0.
    /// </summary>
    public void BackToMain()
    {
        Application.LoadLevel(0);
    }
}

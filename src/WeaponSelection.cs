/*
 * Runs a sniper-selection screen. A horizontal Scrollbar strip moves between nine guns, and every
 * frame the screen shows the chosen gun's model, name, tier, stat bars, ownership badge and its
 * buy or equip button. The static selectedGun, numbered 1 to 9, is the shared state that every
 * per-frame method reads; the arrow buttons and StepSelectedGun change it, while a nonzero
 * "weapon" PlayerPrefs key slides the strip to a stop without changing it. Ownership, the equipped
 * gun and the cash and gold balances live in PlayerPrefs under "gun1" to "gun9", "ingamesniper",
 * "cash" and "gold", and a missing key reads as 0, meaning not owned or nothing equipped. Buying
 * needs BuyGunGenericButton first, because it sets index to 1 and opens the dialog; only then do
 * the cash and gold buttons act.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine;

/// <summary>
/// Start resets the selection once, and Update then redraws the whole screen every frame from
/// selectedGun and PlayerPrefs. So any UI state a public method writes is overwritten on the next
/// frame wherever Update also writes it.
/// </summary>
public class WeaponSelection : MonoBehaviour {

	/// <summary>
	/// Holds the selected gun's display name. Only cases 1 to 3 of ActivatingAndDeactiviatingGuns
	/// write it, so for guns 4 to 9 it keeps the last name written.
	/// </summary>
	public Text name;
    public Text tier;
	/// <summary>
	/// Gun models, where index i holds gun i + 1. The model at selectedGun - 1 is the only one
	/// active; if the array is shorter than selectedGun, every entry is hidden.
	/// </summary>
	public GameObject[] guns;
	public Transform gunsMainTransform;
	/// <summary>
	/// Static, so the value is shared by every instance and survives scene loads; Start sets it to
	/// 1 on each visit. The guards in StepSelectedGun keep it within 1 to 9.
	/// </summary>
	public static int selectedGun = 0;
	/// <summary>
	/// Lock overlays, one per gun. CheckGunsLocks hides each overlay once its "gunN" key is 1 and
	/// never shows it again.
	/// </summary>
	public GameObject lock1, lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9;

	/// <summary>
	/// Equip button. It is shown while the selected gun is owned but not equipped, and NextButton
	/// hides it once it equips that gun.
	/// </summary>
	public GameObject nextButton;

    /// <summary>
    /// Purchase dialog. BuyGunGenericButton fills and opens it; a successful purchase or
    /// BackFromBuy closes it.
    /// </summary>
    public GameObject buyPanel;
    public Image buyGunImage;
    /// <summary>
    /// Filled in by BuyGunGenericButton. The prices and level shown here are display text only, and
    /// no level is compared anywhere in this class.
    /// </summary>
    public Text buyGunName, buyGunPriceCash, buyGunPriceGold, levelRequired;
    /// <summary>
    /// Preview sprites for the buy dialog, with gun1 for gun 1 and so on up to gun9.
    /// </summary>
    public Sprite gun1, gun2, gun3, gun4, gun5, gun6, gun7, gun8, gun9;
    public GameObject buyGunButton;

    /// <summary>
    /// Failure panel. Update hides it on its own once timer has counted down from 2 seconds.
    /// </summary>
    public GameObject cantBuyPanel;
    public Text cantBuyText;
    /// <summary>
    /// Purchase gate. Start sets it to 0, BuyGunGenericButton sets it to 1, and BuyMainFunctionCash
    /// and BuyMainFunctionGold act only when it is 1. Nothing in this class sets it back to 0.
    /// </summary>
    private int index;

    /// <summary>
    /// Seconds left before cantBuyPanel hides itself. It counts down only while that panel is
    /// active and is then restored to 2.
    /// </summary>
    private float timer;

    /// <summary>
    /// Stat bars. StatsCheck writes their fillAmount, which Unity reads as the filled fraction of
    /// the bar, from 0 to 1.
    /// </summary>
    public Image damage, range, stability, reloadtime;

    private int smallIndex;

	/// <summary>
	/// Spinner for scene loads. Update turns it 5 degrees every frame, and LoadAsync makes it
	/// active.
	/// </summary>
	public GameObject loadingImage;

	/// <summary>
	/// The latest AsyncOperation.progress of the scene load, in the 0 to 1 range.
	/// </summary>
	private float progress;

	/// <summary>
	/// Strip position in the Scrollbar's 0 to 1 range. The gun stops sit about 0.11 apart, from 0
	/// for gun 1 to about 0.889 for gun 9.
	/// </summary>
	public Scrollbar gunScroll;

	/// <summary>
	/// Arrow buttons. Guns 2 and 3 show both arrows; gun 1 hides the previous arrow because no gun
	/// comes before it.
	/// </summary>
	public GameObject gunNextButton, gunPreviousButton;
	/// <summary>
	/// Direction flags set by the arrow methods. The two methods keep at most one of them true, and
	/// StepSelectedGun clears both.
	/// </summary>
	private bool moveForward, moveBackward;

	/// <summary>
	/// Strip value captured at the moment an arrow is pressed.
	/// </summary>
	private float tempValue;

    /// <summary>
    /// weaponPanel must be active for Update to run CheckGunsLocks; LoadAsync shows loadingPanel.
    /// </summary>
    public GameObject weaponPanel, loadingPanel;

    /// <summary>
    /// Set to 1 in Start.
    /// </summary>
    public static int sG;

    public WeaponColliderCheck check;

    /// <summary>
    /// Ownership badges. LockedImages keeps exactly one of these three active for the selected gun.
    /// </summary>
    public GameObject lockedImage;
    public GameObject unlockedImage;
    public GameObject equippedImage;

    /// <summary>
    /// Shown for guns 4 to 9. While it is active, Update hides buyGunButton at the start of the
    /// frame.
    /// </summary>
    public GameObject comingSoonImage;

    // Use this for initialization
    private void Start () {

        // Resets the screen to gun 1 at the left end of the strip. Because selectedGun is static,
        // without this it would keep the gun from the previous visit.
        sG = 1;

		tempValue = 0;

        index = 0;

		smallIndex = 0;


        // Matches the value Update restores after each countdown, so the first failure message
        // stays up as long as later ones.
        timer = 2f;

		gunScroll.value = 0f;

		selectedGun = 1;
		// Writes "ingamescope" as 1 each time the screen opens.
		PlayerPrefs.SetInt("ingamescope",1);
    }
	
	// Update is called once per frame
	private void Update () {

		// Logs the selected gun number on every frame.
		Debug.Log(selectedGun);


		// Any strip value above 0.3 is pulled back to 0.222, near gun 3's stop, so the strip never
		// stays past gun 3. A forward step from gun 3 toward 0.341, or a Lerp toward a later stop,
		// is undone here once it crosses 0.3.
		if(gunScroll.value > 0.3f){
			gunScroll.value = 0.222f;
		}

        // Reads comingSoonImage as the previous frame left it. CheckGunsLocks runs later in this
        // same frame and may switch buyGunButton back on, so while weaponPanel is active that
        // later write decides what is drawn.
        if (comingSoonImage.activeInHierarchy)
        {
            buyGunButton.SetActive(false);

        }
         // Order within the frame: badges and stats are drawn from selectedGun as it stands now,
         // then the strip moves, then the model, label and buttons are refreshed.
         LockedImages();

        StatsCheck();

		GunsTransitionsOnButtons();

		SmoothingGunsRect();
		// Turns on every frame, shown or not; a negative z angle turns it clockwise.
		loadingImage.transform.Rotate(0f,0f,-5f);
		ActivatingAndDeactiviatingGuns();

        // Lock overlays and the buy and equip buttons are refreshed only while the weapon panel is
        // showing.
        if (weaponPanel.activeInHierarchy)
        {
            CheckGunsLocks();
        }
		
        // Auto-hide countdown for the failure message. At 60 fps, 2 seconds is about 120 frames;
        // the frame that takes timer to 0 or below hides the panel and restores 2 for the next
        // failure.
        if (cantBuyPanel.activeInHierarchy)
        {
            if (timer > 0f)
            {
                timer -= Time.deltaTime;
            }

            if (timer <= 0f)
            {
                cantBuyPanel.SetActive(false);
                timer = 2f;
            }
        }

	}

	/// <summary>
	/// Shows the model for selectedGun and, for guns 1 to 3, sets the name, tier and arrow buttons
	/// and hides the coming-soon image. Cases 4 to 9 only swap the model and show coming-soon,
	/// leaving the label and arrows as cases 1 to 3 last set them. A value outside 1 to 9 matches
	/// no case and changes nothing.
	/// </summary>
	private void ActivatingAndDeactiviatingGuns(){


		switch(selectedGun){

			case 1:

                comingSoonImage.SetActive(false);

                gunNextButton.SetActive(true);
				gunPreviousButton.SetActive(false);

				name.text = "XM-109";
                tier.text = "TIER 1";


				// The loop compares positions rather than indexing guns[selectedGun - 1] directly,
				// so a short array never goes out of range. Example: selectedGun 2 activates index
				// 1 and hides every other index.
				for(int i = 0; i <= guns.Length -1; i ++){
					if(i == selectedGun - 1){
						guns[i].SetActive(true);
					}else{
						guns[i].SetActive(false);
					}
				}

				break;


			case 2:

                comingSoonImage.SetActive(false);

                gunNextButton.SetActive(true);
				gunPreviousButton.SetActive(true);

				name.text = "TAC-330";
                tier.text = "TIER 2";



				for(int i = 0; i <= guns.Length -1; i ++){
					if(i == selectedGun - 1){
						guns[i].SetActive(true);
					}else{
						guns[i].SetActive(false);
					}
				}
				break;

			case 3:

                comingSoonImage.SetActive(false);

                gunNextButton.SetActive(true);
				gunPreviousButton.SetActive(true);

				name.text = "XM-200";
                tier.text = "TIER 3";



				for(int i = 0; i <= guns.Length -1; i ++){
					if(i == selectedGun - 1){
						guns[i].SetActive(true);
					}else{
						guns[i].SetActive(false);
					}
				}
				break;

			case 4:

				for(int i = 0; i <= guns.Length -1; i ++){
					if(i == selectedGun - 1){
						guns[i].SetActive(true);
					}else{
						guns[i].SetActive(false);
					}
				}
                // From gun 4 onward the coming-soon image is what stands in place of a name or
                // tier.
                comingSoonImage.SetActive(true);
                break;

            case 5:

                for (int i = 0; i <= guns.Length - 1; i++)
                {
                    if (i == selectedGun - 1)
                    {
                        guns[i].SetActive(true);
                    }
                    else
                    {
                        guns[i].SetActive(false);
                    }
                }
                comingSoonImage.SetActive(true);
                break;

            case 6:

                for (int i = 0; i <= guns.Length - 1; i++)
                {
                    if (i == selectedGun - 1)
                    {
                        guns[i].SetActive(true);
                    }
                    else
                    {
                        guns[i].SetActive(false);
                    }
                }
                comingSoonImage.SetActive(true);
                break;

            case 7:

                for (int i = 0; i <= guns.Length - 1; i++)
                {
                    if (i == selectedGun - 1)
                    {
                        guns[i].SetActive(true);
                    }
                    else
                    {
                        guns[i].SetActive(false);
                    }
                }
                comingSoonImage.SetActive(true);
                break;

            case 8:

                for (int i = 0; i <= guns.Length - 1; i++)
                {
                    if (i == selectedGun - 1)
                    {
                        guns[i].SetActive(true);
                    }
                    else
                    {
                        guns[i].SetActive(false);
                    }
                }
                comingSoonImage.SetActive(true);
                break;

            case 9:

                for (int i = 0; i <= guns.Length - 1; i++)
                {
                    if (i == selectedGun - 1)
                    {
                        guns[i].SetActive(true);
                    }
                    else
                    {
                        guns[i].SetActive(false);
                    }
                }
                comingSoonImage.SetActive(true);
                break;
		}
	}

    /// <summary>
    /// Sets the buttons for the selected gun. If it is not owned, the buy button shows and the
    /// equip button hides. If it is owned but not equipped, the equip button shows and the buy
    /// button hides. If it is owned and already equipped, both buttons stay as they were, so the
    /// equip button stays hidden after NextButton. Afterward, every owned gun's lock overlay is
    /// hidden, whatever is selected.
    /// </summary>
    private void CheckGunsLocks()
    {
        switch (selectedGun)
        {
            case 1:
                // A "gunN" value of 1 means the gun is owned. A missing key reads as 0, so the gun
                // counts as not owned.
                if (PlayerPrefs.GetInt("gun1") == 1)
                {
                    // Empty branch: the equipped gun keeps whatever button state was already set.
                    if (PlayerPrefs.GetInt("ingamesniper") == 1)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }

                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("gun2") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 2)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                   
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("gun3") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 3)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                   
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("gun4") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 4)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("gun5") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 5)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                  
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
                //M25
            case 6:
                if (PlayerPrefs.GetInt("gun6") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 6)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                    
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
                //DSR-50
            case 7:
                if (PlayerPrefs.GetInt("gun7") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 7)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                   
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
                //SAKO
            case 8:
                if (PlayerPrefs.GetInt("gun8") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 8)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                    
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
                //DRAGONOV
            case 9:
                if (PlayerPrefs.GetInt("gun9") == 1)
                {
                    if (PlayerPrefs.GetInt("ingamesniper") == 9)
                    {

                    }
                    else
                    {
                        nextButton.SetActive(true);
                        buyGunButton.SetActive(false);
                    }
                }
                else
                {
                    nextButton.SetActive(false);
                    buyGunButton.SetActive(true);
                }
                break;
        }


        // Unlocks only go one way here: an overlay is hidden once its key reads 1, and no line
        // makes it visible again.
        if (PlayerPrefs.GetInt("gun1") == 1)
        {
            lock1.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun2") == 1)
        {
            lock2.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun3") == 1)
        {
            lock3.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun4") == 1)
        {
            lock4.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun5") == 1)
        {
            lock5.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun6") == 1)
        {
            lock6.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun7") == 1)
        {
            lock7.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun8") == 1)
        {
            lock8.SetActive(false);

        }
        if (PlayerPrefs.GetInt("gun9") == 1)
        {
            lock9.SetActive(false);

        }

    }

    /// <summary>
    /// Sets index to 1 first, on every call, which enables the purchase buttons. It then opens the
    /// dialog with the selected gun's sprite, name, cash price, gold price and level text, but only
    /// if that gun is not owned yet. For an owned gun the dialog stays closed.
    /// </summary>
    public void BuyGunGenericButton()
    {
        index = 1;

        switch (selectedGun)
        {
            case 1:
                if (PlayerPrefs.GetInt("gun1") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun1;
                    buyGunName.text = "XM-109";
                    // These are display strings only; the purchase methods hold their own prices.
                    // For guns 1 to 3 they match: 1000 or 20, 4000 or 400, and 10000 or 900.
                    buyGunPriceCash.text = "1000";
                    buyGunPriceGold.text = "20";
                    levelRequired.text = "LEVEL 1 OR GREATER";
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("gun2") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun2;
                    buyGunName.text = "TAC-330";
                    buyGunPriceCash.text = "4000";
                    buyGunPriceGold.text = "400";
                    levelRequired.text = "LEVEL 2 OR GREATER";
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("gun3") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun3;
                    buyGunName.text = "XM-200";
                    buyGunPriceCash.text = "10000";
                    buyGunPriceGold.text = "900";
                    levelRequired.text = "LEVEL 3 OR GREATER";
                }
                break;
            //AMR-2
            case 4:
                if (PlayerPrefs.GetInt("gun4") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun4;
                    buyGunName.text = "AMR-2";
                    buyGunPriceCash.text = "6000";
                    buyGunPriceGold.text = "50";
                    levelRequired.text = "LEVEL 4 OR GREATER";
                }
                break;
            //DMR-25
            case 5:
                if (PlayerPrefs.GetInt("gun5") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun5;
                    buyGunName.text = "DMR-25";
                    buyGunPriceCash.text = "8000";
                    buyGunPriceGold.text = "65";
                    levelRequired.text = "LEVEL 5 OR GREATER";
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("gun6") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun6;
                    buyGunName.text = "M-25";
                    buyGunPriceCash.text = "9000";
                    buyGunPriceGold.text = "80";
                    levelRequired.text = "LEVEL 6 OR GREATER";
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("gun7") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun7;
                    buyGunName.text = "DSR-50";
                    buyGunPriceCash.text = "10000";
                    buyGunPriceGold.text = "100";
                    levelRequired.text = "LEVEL 7 OR GREATER";
                }
                break;
            case 8:
                if (PlayerPrefs.GetInt("gun8") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun8;
                    buyGunName.text = "SAKO-TRG";
                    buyGunPriceCash.text = "12500";
                    buyGunPriceGold.text = "115";
                    levelRequired.text = "LEVEL 8 OR GREATER";
                }
                break;
            case 9:
                if (PlayerPrefs.GetInt("gun9") != 1)
                {
                    buyPanel.SetActive(true);
                    buyGunImage.sprite = gun9;
                    buyGunName.text = "DRAGONOV";
                    buyGunPriceCash.text = "15000";
                    buyGunPriceGold.text = "150";
                    levelRequired.text = "LEVEL 9 OR GREATER";
                }
                break;

        }
    }

    /// <summary>
    /// Closes the dialog without touching index, so the purchase buttons stay enabled.
    /// </summary>
    public void BackFromBuy()
    {
        buyPanel.SetActive(false);
    }

    /// <summary>
    /// Acts only when index is 1 and selectedGun is 1, 2 or 3; any other gun passes through with no
    /// change. With enough cash it marks the gun owned, subtracts the price and closes the dialog.
    /// Otherwise it shows the failure panel with a message and leaves both the balance and
    /// ownership unchanged. Example: cash 4500 buying gun 2 at 4000 sets "gun2" to 1 and cash to
    /// 500.
    /// </summary>
    public void BuyMainFunctionCash()
    {
        switch (index)
        {
            case 1:
                if (selectedGun == 1)
                {
                    // The test uses >=, so a balance exactly equal to the price is enough and
                    // leaves 0.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("gun1", 1);
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        buyPanel.SetActive(false);
                    }
                    else
                    {
                        // Each failure replaces the panel's text, and Update hides the panel about
                        // two seconds later.
                        cantBuyPanel.SetActive(true);
                        cantBuyText.text = "UNLOCKABLE IN TONKA HEIGHTS!!!";
                    }

                }
                if (selectedGun == 2)
                {
                    if (PlayerPrefs.GetInt("cash") >= 4000)
                    {
                        PlayerPrefs.SetInt("gun2", 1);
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 4000);
                        buyPanel.SetActive(false);
                    }
                    else
                    {
                        cantBuyPanel.SetActive(true);
                        cantBuyText.text = "Not Enough Cash!!!";
                    }
                }
                if (selectedGun == 3)
                {
                    if (PlayerPrefs.GetInt("cash") >= 10000)
                    {
                        PlayerPrefs.SetInt("gun3", 1);
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 10000);
                        buyPanel.SetActive(false);
                    }
                    else
                    {
                        cantBuyPanel.SetActive(true);
                        cantBuyText.text = "UNLOCKABLE IN TONKA HEIGHTS!!!";
                    }
                }
                break;

        }
    }
    /// <summary>
    /// Same flow as BuyMainFunctionCash but paid in gold, at 20, 400 or 900 for guns 1 to 3.
    /// Example: gold 15 for gun 1 fails because 15 is less than 20, so the failure panel shows and
    /// nothing is deducted.
    /// </summary>
    public void BuyMainFunctionGold()
    {
        switch (index)
        {
            case 1:
                if (selectedGun == 1)
                {
                    if (PlayerPrefs.GetInt("gold") >= 20)
                    {
                        PlayerPrefs.SetInt("gun1", 1);
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 20);
                        buyPanel.SetActive(false);
                    }
                    else
                    {
                        cantBuyPanel.SetActive(true);
                        cantBuyText.text = "NOT ENOUGH GOLD!!!";
                    }
                }
                if (selectedGun == 2)
                {
                    if (PlayerPrefs.GetInt("gold") >= 400)
                    {
                        PlayerPrefs.SetInt("gun2", 1);
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 400);
                        buyPanel.SetActive(false);
                    }
                    else
                    {
                        cantBuyPanel.SetActive(true);
                        cantBuyText.text = "NOT ENOUGH GOLD!!!";
                    }
                }
                if (selectedGun == 3)
                {
                    if (PlayerPrefs.GetInt("gold") >= 900)
                    {
                        PlayerPrefs.SetInt("gun3", 1);
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 900);
                        buyPanel.SetActive(false);
                    }
                    else
                    {
                        cantBuyPanel.SetActive(true);
                        cantBuyText.text = "NOT ENOUGH GOLD!!!";
                    }
                }
                break;
        }
    }


	/// <summary>
	/// Equips the selected gun only if it is owned, by writing its number to "ingamesniper" and
	/// hiding the equip button. selectedGun holds one value, so at most one branch runs; for an
	/// unowned gun nothing happens. On the next frame LockedImages switches the badge to equipped.
	/// </summary>
	public void NextButton(){
		if(selectedGun == 1 && PlayerPrefs.GetInt("gun1") == 1){

			PlayerPrefs.SetInt("ingamesniper", 1);

			nextButton.SetActive(false);

		}
		if(selectedGun == 2 && PlayerPrefs.GetInt("gun2") == 1){
			PlayerPrefs.SetInt("ingamesniper",2);

			nextButton.SetActive(false);
		}
		if(selectedGun == 3 && PlayerPrefs.GetInt("gun3") == 1){
			PlayerPrefs.SetInt("ingamesniper",3);

			nextButton.SetActive(false);
		}
		if(selectedGun == 4 && PlayerPrefs.GetInt("gun4") == 1){
			PlayerPrefs.SetInt("ingamesniper",4);

			nextButton.SetActive(false);
		}
		if(selectedGun == 5 && PlayerPrefs.GetInt("gun5") == 1){
			PlayerPrefs.SetInt("ingamesniper",5);
			nextButton.SetActive(false);
		}
		if(selectedGun == 6 && PlayerPrefs.GetInt("gun6") == 1){
			PlayerPrefs.SetInt("ingamesniper",6);
			nextButton.SetActive(false);
		}
		if(selectedGun == 7 && PlayerPrefs.GetInt("gun7") == 1){
			PlayerPrefs.SetInt("ingamesniper",7);
			nextButton.SetActive(false);
		}
		if(selectedGun == 8 && PlayerPrefs.GetInt("gun8") == 1){
			PlayerPrefs.SetInt("ingamesniper",8);
			nextButton.SetActive(false);
		}
		if(selectedGun == 9 && PlayerPrefs.GetInt("gun9") == 1){
			PlayerPrefs.SetInt("ingamesniper",9);
			nextButton.SetActive(false);
		}

	}

	/// <summary>
	/// Sets the static MainMenu.leveltoload to 0 and loads that scene through LoadAsync, which runs
	/// as a coroutine on this object.
	/// </summary>
	public void BackButton(){
		MainMenu.leveltoload = 0;
		StartCoroutine(LoadAsync(MainMenu.leveltoload));
	}

	/// <summary>
	/// Shows the loading panel and spinner and starts the load. It then yields once per frame,
	/// copying progress each time, until the operation reports isDone.
	/// </summary>
	private IEnumerator LoadAsync(int level){

        loadingPanel.SetActive(true);
		loadingImage.SetActive(true);
		// LoadSceneAsync with only a build index loads in single mode, so the new scene replaces
		// the open ones when it finishes.
		AsyncOperation operation = SceneManager.LoadSceneAsync (level);

		while(!operation.isDone){

			progress = operation.progress;

			yield return null;

		}
	}

	/// <summary>
	/// Only sets the direction. The strip moves and selectedGun changes over the next frames, in
	/// GunsTransitionsOnButtons and StepSelectedGun. Clearing moveBackward keeps the two flags
	/// exclusive.
	/// </summary>
	public void NextGunFunction(){
		tempValue = (gunScroll.value);

		moveForward = true;
		moveBackward = false;

	}
		


	/// <summary>
	/// Mirror of NextGunFunction: sets the backward flag and clears the forward one, so a later
	/// press overrides an earlier one.
	/// </summary>
	public void PreviousGunFunction(){
		tempValue = (gunScroll.value);

		moveBackward = true;
		moveForward = false;

	}

	/// <summary>
	/// Runs every frame from Update. While a direction flag is set, the strip steps 0.01 per frame
	/// toward the stop for the current gun. Each such frame also starts another
	/// StepSelectedGun, and the first of these clears both flags 0.25 s after the press. At 60
	/// fps that is about 15 steps, up to 0.15 of travel, which covers the roughly 0.11 gap between
	/// neighbouring guns.
	/// </summary>
	private void GunsTransitionsOnButtons(){
		if(moveForward){

			StartCoroutine(StepSelectedGun());

			// Each forward stop is the next gun's position. Gun 9 has no case, so forward does
			// nothing at the end of the strip. selectedGun itself steps in StepSelectedGun.
			switch(selectedGun){

				// Example: from gun 1 at 0, the strip takes 11 steps to reach 0.11, the first
				// value that is not below 0.108, well within the 0.25 s window.
				case 1:
					if(gunScroll.value < 0.108f){
						gunScroll.value += 0.01f;
					}
				break;
			
				case 2:
					if(gunScroll.value < 0.223f){
						gunScroll.value += 0.01f;
					}
				break;
			
				case 3:
					if(gunScroll.value < 0.341f){
						gunScroll.value += 0.01f;
					}
				break;

				case 4:
					if(gunScroll.value < 0.4410f){
						gunScroll.value += 0.01f;
					}
				break;

				case 5:
					if(gunScroll.value < 0.563f){
						gunScroll.value += 0.01f;
					}
				break;

				case 6:
					if(gunScroll.value < 0.668f){
						gunScroll.value += 0.01f;
					}
				break;

				case 7:
					if(gunScroll.value < 0.774f){
						gunScroll.value += 0.01f;
					}
				break;

				case 8:
					if(gunScroll.value < 0.889){
						gunScroll.value += 0.01f;
					}
				break;

			}
		}

		// Each backward stop is the previous gun's position. Gun 1 has no case, so backward does
		// nothing at the start of the strip. Example: at gun 3 with value 0.22, the strip steps to
		// 0.21, 0.20 and so on; after about 12 frames it is no longer above 0.106, and
		// StepSelectedGun then sets selectedGun to 2.
		if(moveBackward){

			StartCoroutine(StepSelectedGun());

			switch(selectedGun){

				case 9:
					if(gunScroll.value > 0.772f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 8:
					if(gunScroll.value > 0.666f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 7:
					if(gunScroll.value > 0.561f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 6:
					if(gunScroll.value > 0.439f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 5:
					if(gunScroll.value > 0.339f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 4:
					if(gunScroll.value > 0.219f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 3:
					if(gunScroll.value > 0.106f){
						gunScroll.value -= 0.01f;
					}
				break;

				case 2:
					if(gunScroll.value > 0f){
						gunScroll.value -= 0.01f;
					}
				break;
			}
		}
	}


	/// <summary>
	/// While "weapon" holds a value from 1 to 9, each frame moves the strip half the remaining
	/// distance to that gun's stop and starts a ClearWeaponKey run, which zeroes the key after 0.5
	/// s. Example: from 0 toward gun 3's stop of 0.22, successive frames give 0.11, 0.165, 0.1925
	/// and 0.206. selectedGun is not changed here.
	/// </summary>
	private void SmoothingGunsRect(){

		if(PlayerPrefs.GetInt("weapon") == 1){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}


		if(PlayerPrefs.GetInt("weapon") == 2){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.107f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 3){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.22f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 4){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.34f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 5){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.44f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 6){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.562f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 7){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.667f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 8){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.773f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}

		if(PlayerPrefs.GetInt("weapon") == 9){
			gunScroll.value = Mathf.Lerp(gunScroll.value, 0.888f,0.5f);
			StartCoroutine(ClearWeaponKey());
		}
	}

	/// <summary>
	/// Checks the key once when it starts. If the key is nonzero, it waits half a second and then
	/// writes 0, whatever the key holds by then. Every frame that still sees the key set starts
	/// another run, and all of them write 0.
	/// </summary>
	private IEnumerator ClearWeaponKey(){
		if(PlayerPrefs.GetInt("weapon")!=0){
			yield return new WaitForSeconds(0.5f);
			PlayerPrefs.SetInt("weapon",0);
		}
	}

    /// <summary>
    /// Same pattern for the "sc" key: if it is nonzero at start, it is set to 0 after half a
    /// second.
    /// </summary>
    private IEnumerator ClearScKey()
    {
        if (PlayerPrefs.GetInt("sc") != 0)
        {
            yield return new WaitForSeconds(0.5f);
            PlayerPrefs.SetInt("sc", 0);
        }
    }

	/// <summary>
	/// Same pattern for the arrow buttons: 0.25 s after start, the first run to finish moves
	/// selectedGun one gun the way the strip went (from 1 to 9) and clears both direction flags,
	/// which ends the stepping in GunsTransitionsOnButtons.
	/// </summary>
	private IEnumerator StepSelectedGun(){
		// A run started while neither flag is set ends at once. Runs that finish after the first
		// one has cleared the flags see both false and leave selectedGun alone. The bounds 9 and 1
		// keep selectedGun within range at the ends of the strip.
		if(moveForward || moveBackward){
			yield return new WaitForSeconds(0.25f);
			if(moveForward && selectedGun < 9){
				selectedGun++;
			}
			if(moveBackward && selectedGun > 1){
				selectedGun--;
			}
			moveForward = false;
			moveBackward = false;
		}
	}


	/// <summary>
	/// Writes fixed bar fractions for selectedGun on every frame; a value outside 1 to 9 leaves the
	/// bars as they were. Example: gun 9 fills damage to 95% and range to 60% of each bar.
	/// </summary>
	private void StatsCheck()
    {
        switch (selectedGun)
        {
            //XM-109


            case 1:
 
                    damage.fillAmount = 0.3f;
                    range.fillAmount = 0.4f;
                    stability.fillAmount = 0.35f;
                    reloadtime.fillAmount = 0.6f;
                
                break;

            case 2:
  
                    damage.fillAmount = 0.4f;
                    range.fillAmount = 0.5f;
                    stability.fillAmount = 0.45f;
                    reloadtime.fillAmount = 0.5f;
                break;

            case 3:

                    damage.fillAmount = 0.5f;
                    range.fillAmount = 0.45f;
                    stability.fillAmount = 0.3f;
                    reloadtime.fillAmount = 0.7f;
                break;

            case 4:

                    damage.fillAmount = 0.55f;
                    range.fillAmount = 0.5f;
                    stability.fillAmount = 0.5f;
                    reloadtime.fillAmount = 0.4f;
                break;

            case 5:

                    damage.fillAmount = 0.6f;
                    range.fillAmount = 0.5f;
                    stability.fillAmount = 0.6f;
                    reloadtime.fillAmount = 0.4f;
                break;

            case 6:

                    damage.fillAmount = 0.65f;
                    range.fillAmount = 0.6f;
                    stability.fillAmount = 0.55f;
                    reloadtime.fillAmount = 0.3f;
                break;

            case 7:

                    damage.fillAmount = 0.7f;
                    range.fillAmount = 0.6f;
                    stability.fillAmount = 0.65f;
                    reloadtime.fillAmount = 0.63f;
                break;

            case 8:

                    damage.fillAmount = 0.85f;
                    range.fillAmount = 0.75f;
                    stability.fillAmount = 0.7f;
                    reloadtime.fillAmount = 0.5f;
                break;

            case 9:

                    damage.fillAmount = 0.95f;
                    range.fillAmount = 0.6f;
                    stability.fillAmount = 0.85f;
                    reloadtime.fillAmount = 0.85f;
                break;




        }
    }


    /// <summary>
    /// Chooses one badge for selectedGun. Equipped is tested first, when "ingamesniper" equals the
    /// gun number; otherwise the badge is unlocked when "gunN" is 1, and locked when it is not. A
    /// value outside 1 to 9 leaves the badges unchanged.
    /// </summary>
    private void LockedImages()
    {
        switch (selectedGun) {
            case 1:

                if (PlayerPrefs.GetInt("ingamesniper") == 1)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                    // Gun 1's equipped case is the only place in this method that also hides the
                    // buy button.
                    buyGunButton.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun1") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }

                break;

            case 2:
                if (PlayerPrefs.GetInt("ingamesniper") == 2)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun2") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("ingamesniper") == 3)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun3") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 4:
                if (PlayerPrefs.GetInt("ingamesniper") == 4)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun4") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 5:
                if (PlayerPrefs.GetInt("ingamesniper") == 5)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun5") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 6:
                if (PlayerPrefs.GetInt("ingamesniper") == 6)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun6") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 7:
                if (PlayerPrefs.GetInt("ingamesniper") == 7)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun7") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 8:
                if (PlayerPrefs.GetInt("ingamesniper") == 8)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun8") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;

            case 9:
                if (PlayerPrefs.GetInt("ingamesniper") == 9)
                {
                    equippedImage.SetActive(true);
                    lockedImage.SetActive(false);
                    unlockedImage.SetActive(false);
                }
                else
                {
                    if (PlayerPrefs.GetInt("gun9") == 1)
                    {
                        unlockedImage.SetActive(true);
                        equippedImage.SetActive(false);
                        lockedImage.SetActive(false);
                    }
                    else
                    {

                        lockedImage.SetActive(true);
                        unlockedImage.SetActive(false);
                        equippedImage.SetActive(false);
                    }
                }
                break;
        }
    }
} 

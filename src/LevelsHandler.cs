/*
 * Drives a mission-select screen from two values: the stored region key "selectedregion" and the
 * static levelNumber. From these it fills the briefing texts and the hidden costs for one mission,
 * and shows the region's backdrop. Start fills the panel once. After that, Update reapplies the
 * weapon tier stored in "ingamesniper" and the lock state that enables or disables the Start
 * button, every frame. Level buttons and the next and previous arrows change levelNumber and
 * refresh the briefing. NextButton checks experience, energy and weapon tier, then deducts energy,
 * saves the level and loads a scene; backbutton resets the level and loads the menu scene
 * asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// A MonoBehaviour whose public fields are wired in the scene. Every GameObject, Text and Button
/// below is dereferenced without a null check, so any field left empty throws
/// NullReferenceException the first time its branch runs. Its public methods are meant as UI button
/// callbacks. Start and Update are invoked by Unity, so nothing else has to call them in order.
/// </summary>
public class LevelsHandler : MonoBehaviour {
    /// <summary>
    /// Region backdrops for "selectedregion" values 1 to 4, in this order. RegionHandler shows
    /// exactly one of them for those values and hides the other three.
    /// </summary>
    public GameObject area69;
    public GameObject city;
    public GameObject desert;
    public GameObject zombified;
    /// <summary>
    /// Briefing labels written by the three description handlers. A handler overwrites all nine
    /// together when levelNumber matches one of its missions and leaves them as they were
    /// otherwise, so stale text stays on screen for an unmatched number.
    /// </summary>
    public Text numberOfLevels;
    public Text missionText;
    public Text descriptionText;
    public Text mainObjective;
    public Text cashReward;
    public Text goldReward;
    public Text energyRequired;
    public Text xpRequired;
    public Text weaponRequired;
    /// <summary>
    /// Region title written only by RegionHandler, once from Start.
    /// </summary>
    public Text regionTitleText;
    /// <summary>
    /// Shared 1-based mission number within the current region. Because it is static it survives
    /// scene loads, so coming back to this screen shows the last mission picked; only backbutton
    /// resets it to 1. Before anything sets it, it is 0. That matches no mission, so the labels
    /// keep their scene values and the costs below stay 0.
    /// </summary>
    public static int levelNumber;
    /// <summary>
    /// Spinner image: LoadAsync activates it, and Update rotates it every frame whether or not it
    /// is visible.
    /// </summary>
    public GameObject loadingImage;
    /// <summary>
    /// Written each frame by LoadAsync with the scene-load operation's progress fraction.
    /// </summary>
    float progress;
    /// <summary>
    /// Energy cost and minimum experience level of the mission on screen. The description handlers
    /// set them and NextButton reads them. They keep the last matched mission's values when
    /// levelNumber matches no case, and are 0 until some handler has matched.
    /// </summary>
    int energyToDeduct;
    int xpLevelRequired;
    /// <summary>
    /// Weapon tier of the mission on screen, stored alongside the weaponRequired label by each
    /// description handler.
    /// </summary>
    int gunsLevelRequired;
    /// <summary>
    /// Error dialog: NextButton activates it and writes a message into errorText; CloseError hides
    /// it again.
    /// </summary>
    public GameObject errorPanel;
    public Text errorText;
    public GameObject loadingPanel;
    /// <summary>
    /// Start button and lock badge. In every lock method, each block that matches levelNumber sets
    /// both of them together, so after an Update they agree: interactable with the badge hidden, or
    /// disabled with the badge shown.
    /// </summary>
    public Button nextButton;
    public GameObject lockedImage;
    /// <summary>
    /// Train yard slot markers, indexed by mission number minus one (mission 3 is index 2).
    /// LockPrefsForTrainStation and StartingPrefsfunction address indexes up to 14, so each array
    /// needs at least 15 entries or those calls throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] region1Selected;
    public GameObject[] region1Unlocked;
    public GameObject[] region1Locked;
    /// <summary>
    /// Makes the Station-scene briefing in Update run once per instance instead of every frame.
    /// </summary>
    bool stationDescriptionShown;
    /// <summary>
    /// Shop and energy panels, toggled only by the four small button handlers near the end of the
    /// class.
    /// </summary>
    public GameObject inAppPanel;
    public GameObject getEnergyPanel;
	// Use this for initialization
	void Start () {
        // Cleared here so that Update's Station check fills the train yard briefing on the first
        // frame of this instance.
        stationDescriptionShown = false;
        // Each region key gets its own description before the shared backdrop and lock icons are
        // applied.
        if (PlayerPrefs.GetInt("selectedregion")==1)
        {
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
        // RegionHandler and StartingPrefsfunction run whatever the region. The second touches only
        // train yard markers, so region1Locked must be wired with 15 entries even when the ship or
        // the city is shown.
        RegionHandler();
        StartingPrefsfunction();    
     
        

	}
	
	// Update is called once per frame
	void Update () {
		// Keeps "ingamesniper" on the tier that levelNumber's bracket needs: 1 to 5 is tier 1, 6
		// to 10 tier 2, above 10 tier 3. Tier 1 is written every frame without a condition, and
		// levelNumber 0 falls in that bracket too. Tiers 2 and 3 are written only when "gun2" or
		// "gun3" holds 1; otherwise the stored value stays.
		if(levelNumber<=5)
        {
            PlayerPrefs.SetInt("ingamesniper", 1);
        }
        else if(levelNumber>5 && levelNumber<=10)
        {
            // Example: at levelNumber 7 with "gun2" unset, nothing is written. "ingamesniper"
            // keeps what an earlier frame stored, typically 1, and NextButton then shows the tier
            // 2 error for this mission.
            if (PlayerPrefs.GetInt("gun2") == 1)
            {
                PlayerPrefs.SetInt("ingamesniper", 2);
            }
        }
        else if (levelNumber > 10)
        {
            if (PlayerPrefs.GetInt("gun3") == 1)
            {
                PlayerPrefs.SetInt("ingamesniper", 3);
            }
        }

        // Application.loadedLevelName is the legacy accessor for the active scene's name. In the
        // scene named "Station", the train yard briefing is filled once, on the first frame. The
        // handler still does nothing unless the region key is 1.
        if (Application.loadedLevelName == "Station")
        {
            if(!stationDescriptionShown)
            {
                TrainYardDescriptionAndOtherStuffHandler();
                // Set after the call so the briefing is not rewritten every frame. A rewrite would
                // overwrite nothing new, but would repeat nine text assignments per frame.
                stationDescriptionShown = true;
            }
            
            
        }
        // The lock state of the stored region is reapplied every frame, so the highlight and the
        // Start button follow levelNumber however it changed.
        if(PlayerPrefs.GetInt("selectedregion")==1)
        {
            LockPrefsForTrainStation();
        }
        if(PlayerPrefs.GetInt("selectedregion")==2)
        {
            LockPrefsForShip();
        }
        if(PlayerPrefs.GetInt("selectedregion")==3)
        {
            LockPrefsForDestroyedCity();
        }
        
        // Turns the spinner by -5 degrees around z each frame, so its speed depends on the frame
        // rate. Transform.Rotate still applies while the object is inactive.
        loadingImage.transform.Rotate(0, 0, -5);
    }

    /// <summary>
    /// Sets the title and shows exactly one backdrop for region values 1 to 4. Any other value,
    /// including the 0 that PlayerPrefs.GetInt returns for a missing key, changes nothing and
    /// leaves the scene's defaults. Region 4 gets a title and backdrop here but has no briefing
    /// handler or lock method in this class, so its texts and Start button keep their scene state.
    /// </summary>
    void RegionHandler()
    {
        if(PlayerPrefs.GetInt("selectedregion")==1)
        {
            regionTitleText.text = "TRAIN YARD";
            area69.SetActive(true);
            city.SetActive(false);
            desert.SetActive(false);
            zombified.SetActive(false);
        }
        if(PlayerPrefs.GetInt("selectedregion") == 2)
        {
            regionTitleText.text = "TONKA HEIGHTS";
            area69.SetActive(false);
            city.SetActive(true);
            desert.SetActive(false);
            zombified.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            regionTitleText.text = "PATGONIAN CAMP";
            area69.SetActive(false);
            city.SetActive(false);
            desert.SetActive(true);
            zombified.SetActive(false);
        }

        // Region 4 is checked only here. Update and the level buttons test just 1 to 3, so in this
        // region every other method leaves the panel alone.
        if (PlayerPrefs.GetInt("selectedregion") == 4)
        {
            regionTitleText.text = "ABANDONED CITY";
            area69.SetActive(false);
            city.SetActive(false);
            desert.SetActive(false);
            zombified.SetActive(true);

        }


    }

    /// <summary>
    /// Fills the briefing for train yard mission levelNumber (1 to 15) and stores its cost and
    /// requirements. The blocks test distinct values, so their textual order does not matter and at
    /// most one runs. Rewards grow in fixed steps: cash is 1000 + 200 × (n − 1) and gold is 100 +
    /// 25 × (n − 1), so mission 15 pays 3800 and 450. Weapon tiers follow NextButton's brackets: 1
    /// to 5 tier 1, 6 to 10 tier 2, 11 to 15 tier 3.
    /// </summary>
    void TrainYardDescriptionAndOtherStuffHandler()
    {
        // Guarded on the region key so that calls from Update's Station check or from the level
        // buttons do nothing while another region is selected.
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            if (levelNumber == 5)
            {
                numberOfLevels.text = "5 / 15";
                // These strings use Unity rich text colour tags. They render as colour only while
                // the Text component's rich text option is on; otherwise the tags show literally.
                missionText.text = "THE <color=orange>WEAPON EXPERT</color>";
                descriptionText.text = "TERRORISTS HAVE LOADED THE <color=orange>TRAIN WITH EXPLOSIVES</color>, THEIR PLAN IS TO BLOW IT UP IN <color=orange>THE CITY</color>, THEIR <color=orange>WEAPON EXPERT</color> IS ON HIS WAY TO BOARD THE TRAIN, <color=orange>STOP HIM !!!</color>";
                mainObjective.text = "SHOOT THE <color=orange>EXPERT</color> BEFORE HE <color=orange>BOARDS</color>...";
                
                cashReward.text = "1800";
                goldReward.text = "200";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>1</color> WEAPON";
                // These two are the values NextButton actually tests. They mirror this mission's
                // energyRequired and xpRequired labels, so a change to one pair should be made to
                // the other.
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 1;



            }
            if (levelNumber == 4)
            {
                numberOfLevels.text = "4 / 15";
                missionText.text = "THROUGH <color=orange>THE HOLE</color>";
                descriptionText.text = "A TERRORIST HAS TAKEN CONTROL OF A <color=orange>TRAIN COMPARTMENT</color>, YOU NEED TO <color=orange>ELIMINATE HIM</color> BEFORE HE HARMS ANY PASSENGER !!!";
                mainObjective.text = "KILL HIM IN <color=orange>ONE SHOT</color>";
               
                cashReward.text = "1600";
                goldReward.text = "175";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>1</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 1;
            }
            // Missions 1 and 2 are the only train yard missions that ask for experience level 1;
            // every later one asks for 2.
            if (levelNumber == 2)
            {
                numberOfLevels.text = "2 / 15";
                missionText.text = "THE <color=orange>SHOOTER</color>";
                descriptionText.text = "<color=orange>TWO ARMED MEN</color> ARE SPOTTED ON A <color=orange>ROOFTOP</color>, AIMING AT THE CIVILIANS, <color=orange>ELIMINATE BOTH</color> OF THEM BEFORE THEY GET A CHANCE TO OPEN FIRE !!!";
                mainObjective.text = "<color=orange>SHOOT BOTH MEN</color> QUICKLY...";
               
                cashReward.text = "1200";
                goldReward.text = "125";
                energyRequired.text = "2";
                xpRequired.text = "1";
                weaponRequired.text = "TIER <color=orange>1</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 1;
                gunsLevelRequired = 1;
            }
            // Mission 1 is the one every region opens on. Its lock block treats it as always
            // unlocked, with no PlayerPrefs key.
            if (levelNumber == 1)
            {
                numberOfLevels.text = "1 / 15";
                missionText.text = "THE <color=orange>SNIPER</color>";
                descriptionText.text = "A <color=orange>SNIPER</color> HAS BEEN SPOTTED ON A ROOFTOP <color=orange>SCOUTING THE AREA</color>, <color=orange>ELIMINATE HIM</color> BEFORE HE FIGUERS OUT WHERE ARE YOU !!!";
                mainObjective.text = "<color=orange>SHOOT THE SNIPER</color> BEFORE HE SEES YOU...";
                
                cashReward.text = "1000";
                goldReward.text = "100";
                energyRequired.text = "2";
                xpRequired.text = "1";
                weaponRequired.text = "TIER <color=orange>1</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 1;
                gunsLevelRequired = 1;
            }
            if (levelNumber == 3)
            {
                numberOfLevels.text = "3 / 15";
                missionText.text = "THE <color=orange>LOCAL THUGS</color>";
                descriptionText.text = "<color=orange>TWO THUGS</color> GOT THEIR HANDS ON SOME <color=orange>REVOLVERS</color> AND ARE SHOOTING IN THE PUBLIC, THIS MUST BE SORTED OUT, <color=orange>ELIMINATE THEM</color> !!!";
                mainObjective.text = "SHOOT AND <color=orange>KILL BOTH</color> THUGS...";
               
                cashReward.text = "1400";
                goldReward.text = "150";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>1</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 1;
            }
            // Missions 6 to 10 ask for tier 2, matching the bracket that NextButton checks for
            // levelNumber 6 to 10.
            if (levelNumber == 7)
            {
                numberOfLevels.text = "7 / 15";
                missionText.text = "<color=orange>BOMBS</color> ON <color=orange>WHEELS</color>";
                descriptionText.text = "A TRUCK FULLY <color=orange>LOADED WITH EXPLOSIVES</color> IS MOVING TOWARDS <color=orange>THE TRAIN</color>, THAT TRUCK MUST BE STOPPED OR ELSE THE <color=orange>TRAIN</color> WILL BE <color=orange>DESTROYED</color> !!!";
                mainObjective.text = "SHOOT THE <color=orange>RED BARREL</color> TO DESTROY...";
                
                cashReward.text = "2200";
                goldReward.text = "250";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 2;

            }
            if (levelNumber == 8)
            {
                numberOfLevels.text = "8 / 15";
                missionText.text = "KILLER <color=orange>DRONES</color>";
                descriptionText.text = "ENEMY IS USING <color=orange>DRONES</color> FOR A FULL SEARCH OF THE BASE, THEY WILL FIND YOU FOR SURE, <color=orange>DESTROY ALL THE DRONES</color> BEFORE THEY SEE YOU !!!";
                mainObjective.text = "SHOOT <color=orange>DRONES</color> TO DESTROY THEM ...";
                
                cashReward.text = "2400";
                goldReward.text = "275";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 2;

            }
            if (levelNumber == 9)
            {
                numberOfLevels.text = "9 / 15";
                missionText.text = "THE <color=orange>UNEXPECTED PETROL</color>";
                descriptionText.text = "AN <color=orange>ENEMY PETROL</color> IS APPROACHING AT YOUR POSITION... <color=orange>KILL THEM ALL</color> BEFORE YOU ARE DISCOVERED !!!";
                mainObjective.text = "KILL ALL <color=orange>THREE TARGETS</color>...";
              
                cashReward.text = "2600";
                goldReward.text = "300";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 2;


            }
            // Mission 6 is the first tier 2 mission. From here, Update writes tier 2 into
            // "ingamesniper" only when "gun2" is 1.
            if (levelNumber == 6)
            {
                numberOfLevels.text = "6 / 15";
                missionText.text = "<color=orange>HOSTAGE</color> SITUATION";
                descriptionText.text = "A TERRORIST IS USING A MAN AS A <color=orange>HUMAN SHIELD</color> AND TRYING TO ESCAPE... <color=orange>SHOOT THE TERRORIST</color>, BUT BE VERY CAREFUL !!!";
                mainObjective.text = "KILL THE <color=orange>TERRORIST</color>...";
                
                cashReward.text = "2000";
                goldReward.text = "225";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 2;

            }
            // Mission 15 is the train yard's last; LevelNextButton stops incrementing at this
            // value.
            if (levelNumber == 15)
            {
                numberOfLevels.text = "15 / 15";
                missionText.text = "THE <color=orange>BOSS</color>";
                descriptionText.text = "THE <color=orange>LEADER</color> OF THE TERRORIST IS NOW RUNNING, <color=orange>ELIMINATE HIM</color>. IT WILL TAKE YOU <color=orange>THREE BULLETS</color> TO KILL HIM !!!";
                mainObjective.text = "KILL <color=orange>THE BOSS</color>";
                
                cashReward.text = "3800";
                goldReward.text = "450";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 3;

            }
            if (levelNumber == 10)
            {
                numberOfLevels.text = "10 / 15";
                missionText.text = "THE <color=orange>TRAIN MECHANIC</color>";
                descriptionText.text = "THE <color=orange>TRAIN MECHANIC</color> IS ABOUT TO ENTER THE <color=orange>TRAIN</color>, YOU HAVE TO <color=orange>ELIMINATE HIM</color> BEFORE HE ENTERS AND LEAVES !!!";
                mainObjective.text = "KILL <color=orange>THE MECHANIC</color>";
                
                cashReward.text = "2800";
                goldReward.text = "325";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 2;

            }
            // Missions 11 to 15 ask for tier 3, the bracket NextButton uses above 10. Update
            // stores tier 3 only when "gun3" is 1.
            if (levelNumber == 11)
            {
                numberOfLevels.text = "11 / 15";
                missionText.text = "THE <color=orange>EXPLOSIVE CRATES</color>";
                descriptionText.text = "A TERRORIST IS UNBOXING SOME <color=orange>CRATES OF EXPLOSIVES</color>, KILL HIM BEFORE HE GETS HIS HANDS ON SOME <color=orange>EXPLOSIVES</color> !!!";
                mainObjective.text = "KILL <color=orange>THE TERRORIST</color>";
               
                cashReward.text = "3000";
                goldReward.text = "350";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 3;

            }
            if (levelNumber == 12)
            {
                numberOfLevels.text = "12 / 15";
                missionText.text = "THE <color=orange>HELICOPTOR</color>";
                descriptionText.text = "A SOLDIER IS GETTING READY TO BOARD THE <color=orange>HELICOPTOR</color>, ELIMINATE HIM BEFORE HE <color=orange>TAKES OFF</color> !!!";
                mainObjective.text = "KILL <color=orange>THE SOLDIER</color>";
                
                cashReward.text = "3200";
                goldReward.text = "375";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 3;

            }
            if (levelNumber == 13)
            {
                numberOfLevels.text = "13 / 15";
                missionText.text = "THE <color=orange>TRAIN</color>";
                descriptionText.text = "A BARREL OF <color=orange>LARGE EXPLOSIVES</color> IS GUARDED BY A <color=orange>SOLDIER</color> ON THE TRAIN, <color=orange>EXPLODE THE BARREL</color> BEFORE THEY GET A CHANCE TO USE IT !!!";
                mainObjective.text = "KILL <color=orange>BOMB ON TRAIN</color>";
               
                cashReward.text = "3400";
                goldReward.text = "400";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 3;

            }
            if (levelNumber == 14)
            {
                numberOfLevels.text = "14 / 15";
                missionText.text = "THE <color=orange>SNIPERS</color>";
                descriptionText.text = "<color=orange>TWO SNIPERS</color> HAVE BEEN SPOTTED ON THE ROOF OF THE <color=orange>TUNNEL</color>, ELIMINATE THEM BEFORE THEY DESTROY <color=orange>THE TRAIN</color> !!!";
                mainObjective.text = "KILL BOTH <color=orange>SNIPERS</color>";
               
                cashReward.text = "3600";
                goldReward.text = "425";
                energyRequired.text = "2";
                xpRequired.text = "2";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 2;
                xpLevelRequired = 2;
                gunsLevelRequired = 3;

            }

        }
    }

    /// <summary>
    /// Same pattern for the ship region, missions 1 to 10. Every mission costs one energy.
    /// Experience is 4 for missions 1 to 4, 5 for 5 to 7, and 6 for 8 to 10. The weapon label reads
    /// tier 2 throughout.
    /// </summary>
    void ShipDescriptionAndOtherStuffHandler()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            // A levelNumber above 10 matches no block here, which can happen when arriving from
            // the train yard with a higher number. In that case the previous mission's texts and
            // costs stay on screen.
            if (levelNumber == 1)
            {
                numberOfLevels.text = "1 / 10";
                missionText.text = "<color=orange>SHIP</color> SECURITY";
                descriptionText.text = "TWO GUARDS ARE ON TOP OF THE <color=orange>CAPTAIN'S CABIN</color>, LOOKING OVER THE <color=orange>SHIP</color>... <color=orange>KILL THEM</color> BOTH !!!";
                mainObjective.text = "KILL BOTH <color=orange>GUARDS</color>!!!";
                
                // Ship cash rewards rise by 100 per mission from 1350 up to 1850 at mission 6,
                // then by larger steps to 3000 at mission 10.
                cashReward.text = "1350";
                goldReward.text = "4";
                energyRequired.text = "1";
                xpRequired.text = "4";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 4;
                gunsLevelRequired = 2;
            }
            if (levelNumber == 2)
            {
                numberOfLevels.text = "2 / 10";
                missionText.text = "CAPTAIN'S <color=orange>LAST BREATH</color>";
                descriptionText.text = "CAPTAIN IS YOUR NEXT <color=orange>TARGET</color>... SHOOT THE <color=orange>CAPTAIN</color> WHEN HE APPROACHES TO HIS <color=orange>CABIN</color> WITH HIS GUARD...";
                mainObjective.text = "SHOOT AND <color=orange>KILL</color> THE <color=orange>CAPTAIN</color>!!!";
               
                cashReward.text = "1450";
                goldReward.text = "4";
                energyRequired.text = "1";
                xpRequired.text = "4";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 4;
                gunsLevelRequired = 2;
            }
            if (levelNumber == 3)
            {
                numberOfLevels.text = "3 / 10";
                missionText.text = "<color=orange>EXPLODING</color> BARRELS";
                descriptionText.text = "<color=orange>FOUR GUARDS</color> ARE COVERING THE <color=orange>DECK</color> OF THE SHIP, SHOOT THE <color=orange>BARREL</color> CLOSE TO THEM TO <color=orange>KILL</color> THEM INSTANTLY, AND WHEN THE OTHER <color=orange>TWO GUARDS</color> GET CLOSE TO THE <color=orange>SECOND BARREL</color>, SHOOT IT TO KILL THEM TOO...";
                mainObjective.text = "SHOOT <color=orange>BARRELS</color> TO KILL <color=orange>GUARDS</color>!!!";
               
                cashReward.text = "1550";
                goldReward.text = "4";
                energyRequired.text = "1";
                xpRequired.text = "4";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                // xpLevelRequired here is what NextButton compares against "xplevel"; it matches
                // the displayed xpRequired text.
                xpLevelRequired = 4;
                gunsLevelRequired = 2;

            }
            if (levelNumber == 4)
            {
                numberOfLevels.text = "4 / 10";
                missionText.text = "CARGO <color=orange>GUARDS</color>";
                descriptionText.text = "SOME GUARDS ARE <color=orange>OBOVE</color> THE CARGO CONTAINERS GUARDING WHETEVER IS INSIDE THEM, <color=orange>ELIMINATE THOSE GUARDS</color> TO MKAE YOUR POSITION MORE SECURE...";
                mainObjective.text = "<color=orange>ELIMINATE</color> ALL THE GUARDS ON THE <color=orange>CONTAINERS</color>";
                
                cashReward.text = "1650";
                goldReward.text = "4";
                energyRequired.text = "1";
                xpRequired.text = "4";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 4;
                gunsLevelRequired = 2;

            }
            if (levelNumber == 5)
            {
                numberOfLevels.text = "5 / 10";
                missionText.text = "<color=orange>SNIPER</color> ON THE CRANE";
                descriptionText.text = "THE <color=orange>CRANE TOWER</color> IS AT THE CENTER OF <color=orange>THE DECK</color>, AND UNFORTUNATELY <color=orange>SHIP SECURITY</color> HAS PLACED A SNIPER THERE TO WATCH THE SURROUNDINGS, <color=orange>ELIMINATE HIM</color> TO MAKE YOUR WAY CLEAR...";
                mainObjective.text = "<color=orange>KILL THE SNIPER</color> ON THE TOP OF THE CRANE!!!";
               
                cashReward.text = "1750";
                goldReward.text = "4";
                energyRequired.text = "1";
                xpRequired.text = "5";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 5;
                gunsLevelRequired = 2;

            }
            if (levelNumber == 6)
            {
                numberOfLevels.text = "6 / 10";
                missionText.text = "<color=orange>FOUR</color> TARGETS";
                descriptionText.text = "<color=orange>FOUR SOLDIERS</color> ARE PROTECTING THE DECK OF THE SHIP. <color=orange>ELIMINATE</color> THEM TO MAKE YOUR POSITION SECURE FOR THE MISSION...";
                mainObjective.text = "<color=orange>ELIMINATE</color> ALL TARGETS";
                
                cashReward.text = "1850";
                goldReward.text = "4";
                energyRequired.text = "1";
                xpRequired.text = "5";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 5;
                gunsLevelRequired = 2;
            }
            if (levelNumber == 7)
            {
                numberOfLevels.text = "7 / 10";
                missionText.text = "CRANE <color=orange>ACCIDENT</color>";
                descriptionText.text = "TWO SOLDIERS ARE STANDING RIGHT BENEATH A <color=orange>CONTAINER ATTACHED</color> TO THE CRANE, SHOOT <color=orange>THE WIRE</color> OF CRANE TO <color=orange>DROP</color> IT ON THEM...";
                mainObjective.text = "<color=orange>SHOOT</color> THE POINT WHERE <color=orange>WIRES</color> MEET !!!";
                
                cashReward.text = "2000";
                goldReward.text = "5";
                energyRequired.text = "1";
                xpRequired.text = "5";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 5;
                gunsLevelRequired = 2;
            }
            if (levelNumber == 8)
            {
                numberOfLevels.text = "8 / 10";
                missionText.text = "<color=orange>RETALIATION</color>";
                descriptionText.text = "THE SHIP'S GUARDS ARE ON <color=orange>HIGH ALERT</color> AND ARE SENDING A <color=orange>PETROL</color> TOWARDS YOUR POSITION.. SHOOT THE <color=orange>GUNNERS</color> ABOUT TO BOARD THE HELICOPTOR...";
                mainObjective.text = "SHOOT THE BOTH <color=orange>GUNNERS</color>!!!";
                
                cashReward.text = "2200";
                goldReward.text = "5";
                energyRequired.text = "1";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 2;
            }
            if (levelNumber == 9)
            {
                numberOfLevels.text = "9 / 10";
                missionText.text = "RELEASING THE <color=orange>HOSTAGES</color>";
                descriptionText.text = "THE <color=orange>PRISNORS</color> WERE TRYING TO <color=orange>ESCAPE</color> FROM THE SHIP WHILE THEY WERE <color=orange>CAPTURED</color>... HELP THEM GETAWAY FROM THE GUARDS BEFORE THEY ARE <color=orange>KILLED</color>...";
                mainObjective.text = "KILL THE <color=orange>GUARDS</color> WHO ARE HOLDING THE <color=orange>PRISNORS</color>!!!";
                
                cashReward.text = "2400";
                goldReward.text = "5";
                energyRequired.text = "1";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 2;
            }
            // Mission 10 is the ship region's last. It is the cap used by LevelNextButton and the
            // mission that level buttons 11 to 15 select in this region.
            if (levelNumber == 10)
            {
                numberOfLevels.text = "10 / 10";
                missionText.text = "<color=orange>BOOOOOM</color> !!!";
                descriptionText.text = "THERE ARE <color=orange>THREE FUEL BARRELS</color> ON THE DECK, SHOOT THEM TO MAKE THEM <color=orange>BLOW</color>, THE FUEL RESERVIORS ARE RIGHT BENEATH THE DECK SO HOPEFULLY BLOWING THESE BARRELS WILL START A <color=orange>CHAIN OF EXPLOSION</color>...";
                mainObjective.text = "BLOW THE <color=orange>SHIP</color> !!!";
                
                cashReward.text = "3000";
                goldReward.text = "7";
                energyRequired.text = "1";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>2</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 2;
            }
        }
    }
    /// <summary>
    /// Zombie city region, missions 1 to 9. Every mission carries a tier 3 label. Experience is 6
    /// for missions 1 to 5 and 7 for 6 to 9, and energyToDeduct is 1 in every case.
    /// </summary>
    void DestroyedCityDescriptionAndOtherStuffHandler()
    {
        // As in the other handlers, a region key other than 3 makes this a no-op, so calling it
        // from a shared button is harmless elsewhere.
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            if (levelNumber == 1)
            {
                numberOfLevels.text = "1 / 9";
                missionText.text = "THE <color=orange>UNDEAD</color>";
                descriptionText.text = "THE <color=orange>UNDEAD</color> HAVE RISEN... THEY DONT CARE ABOUT ANYTHING.. AIM FOR THE <color=orange>HEAD TO KILL</color> THEM AND PROTECT YOURSELF !!!";
                mainObjective.text = "KILL 3 <color=orange>ZOMBIES</color>";
              
                cashReward.text = "3500";
                goldReward.text = "3";
                energyRequired.text = "2";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 2)
            {
                numberOfLevels.text = "2 / 9";
                missionText.text = "<color=orange>SAVE</color> THE MAN";
                descriptionText.text = "A MAN STANDING ON THE STREET IS <color=orange>UNAWARE</color> THAT A <color=orange>ZOMBIE</color> IS MOVING TOWARDS HIM. SAVE HIM...";
                mainObjective.text = "KILL THE <color=orange>ZOMBIE</color> BEFORE IT REACHES <color=orange>THE MAN</color>!!!";
               
                cashReward.text = "3800";
                goldReward.text = "4";
                energyRequired.text = "2";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 3)
            {
                numberOfLevels.text = "3 / 9";
                missionText.text = "<color=orange>SPOTTED</color> ";
                descriptionText.text = "<color=orange>ZOMBIES</color> HAVE SEEN YOU, AND MOVING IN YOUR DIRECTION, <color=orange>PROTECT YOURSELF</color> !!!";
                mainObjective.text = "KILL 3 <color=orange>ZOMBIES</color>";
               
                cashReward.text = "4000";
                goldReward.text = "4";
                energyRequired.text = "2";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 3;

            }
            if (levelNumber == 4)
            {
                numberOfLevels.text = "4 / 9";
                missionText.text = "STRANDED <color=orange>CITIZEN</color>";
                descriptionText.text = "A MAN IS LEFT <color=orange>STRANDED</color> IN THE CITY, <color=orange>ZOMBIES</color> ARE MOVING IN ON HIM FROM BOTH DIRECTIONS, <color=orange>HELP HIM</color>...";
                mainObjective.text = "SHOOT AND <color=orange>KILL</color> BOTH ZOMBIES!!!";
                
                cashReward.text = "4200";
                goldReward.text = "5";
                energyRequired.text = "3";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 5)
            {
                numberOfLevels.text = "5 / 9";
                missionText.text = "<color=orange>ZOMBIE</color> HERD";
                descriptionText.text = "A <color=orange>HERD OF ZOMBIES</color> IS MOVING TOWARDS YOU LUCKILY THERE IS A <color=orange>BARREL</color> FULL OF FUEL ON THE ROAD <color=orange>SHOOT IT</color> TO KILL ALL OF THEM...";
                mainObjective.text = "BLOW THE <color=orange>BARREL</color>!!!";
                
                cashReward.text = "4500";
                goldReward.text = "4";
                energyRequired.text = "2";
                xpRequired.text = "6";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 6;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 6)
            {
                numberOfLevels.text = "6 / 9";
                missionText.text = "THE <color=orange>TWO MEN</color>";
                descriptionText.text = "CIVILIANS <color=orange>STRANDED AND SURROUNDED</color> BY ZOMBIES, <color=orange>SAVE THEM</color> DONT LET THEM GET HURT...";
                mainObjective.text = "SHOOT AND <color=orange>KILL THE ZOMBIES</color> QUICKLY!!!";
                
                cashReward.text = "4800";
                goldReward.text = "5";
                energyRequired.text = "2";
                xpRequired.text = "7";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 7;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 7)
            {
                numberOfLevels.text = "7 / 9";
                missionText.text = "THE <color=orange>FAMILY</color>";
                descriptionText.text = "A <color=orange>CAR BROKE DOWN</color> IN THE MIDDLE OF THE ROAD <color=orange>SHOOT THE ZOMBIES</color> BEFORE THEY DESTROY THE CAR AND PEOPLE WITHIN...";
                mainObjective.text = "SHOOT AND <color=orange>KILL THE ZOMBIES</color> QUICKLY!!!";
                
                cashReward.text = "5000";
                goldReward.text = "5";
                energyRequired.text = "2";
                xpRequired.text = "7";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 7;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 8)
            {
                numberOfLevels.text = "8 / 9";
                missionText.text = "<color=orange>BARRELS</color> OF FUEL";
                descriptionText.text = "<color=orange>SIX ZOMBIES AND TWO BARRELS</color>, ITS TIME TO <color=orange>KILL THEM ALL</color>, ONCE FOR ALL...";
                mainObjective.text = "<color=orange>SHOOT THE BARRELS</color> TO KILL ZOMBIES!!!";
      
                cashReward.text = "5200";
                goldReward.text = "5";
                energyRequired.text = "2";
                xpRequired.text = "7";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 7;
                gunsLevelRequired = 3;
            }
            if (levelNumber == 9)
            {
                // Mission 9 is the region's last; LevelNextButton stops at 9 and level buttons 10
                // to 15 do not handle this region.
                numberOfLevels.text = "9 / 9";
                missionText.text = "THE <color=orange>ZOMBIE BOSS</color>";
                descriptionText.text = "THE <color=orange>ZOMBIE BOSS</color> IS MOVING TOWARDS YOU, YOU SHOULD <color=orange>KILL HIM</color> BEFORE HE REACHES YOU !!!";
                mainObjective.text = "<color=orange>SHOOT THE BOSS THREE TIMES</color> IN THE HEAD TO KILL HIM!!!";
                
                cashReward.text = "4800";
                goldReward.text = "5";
                energyRequired.text = "2";
                xpRequired.text = "7";
                weaponRequired.text = "TIER <color=orange>3</color> WEAPON";
                energyToDeduct = 1;
                xpLevelRequired = 7;
                gunsLevelRequired = 3;
            }
        }
    }

    /// <summary>
    /// Moves to the following mission in the current region, stopping at 15, 10 or 9. The panel is
    /// refreshed even when the cap holds the number in place. Lock visuals follow on the next
    /// Update.
    /// </summary>
    public void LevelNextButton()
    {
        // The region checks are separate ifs, not else-ifs. The key is read again for each one,
        // but no branch changes it, so only one branch runs per press.
        if (PlayerPrefs.GetInt("selectedregion")==1)
        {
            // Example: at 15 the test fails, levelNumber stays 15 and the same briefing is written
            // again.
            if (levelNumber < 15)
            {
                levelNumber++;
            }
            TrainYardDescriptionAndOtherStuffHandler();
        }

        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            if (levelNumber < 10)
            {
                levelNumber++;
            }
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            if (levelNumber < 9)
            {
                levelNumber++;
            }
            DestroyedCityDescriptionAndOtherStuffHandler();
        }


    }
    /// <summary>
    /// Steps back one mission, never below 1, and refreshes only when the number actually moved.
    /// Only the train yard branch reapplies its slot markers immediately; ship and city wait for
    /// the next Update. Region values outside 1 to 3 do nothing.
    /// </summary>
    public void LevelPreviousButton()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            if(levelNumber > 1)
            {
                levelNumber--;
                TrainYardDescriptionAndOtherStuffHandler();
                // Calling the lock method here makes the train yard highlight and the Start button
                // change in the same frame as the briefing, instead of one frame later.
                LockPrefsForTrainStation();
            }
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            if (levelNumber > 1)
            {
                levelNumber--;
                ShipDescriptionAndOtherStuffHandler();
            }
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            if (levelNumber > 1)
            {
                levelNumber--;
                DestroyedCityDescriptionAndOtherStuffHandler();
            }
        }
    }
    /// <summary>
    /// Resets the shared mission to 1 before leaving, so the next visit starts at the first
    /// mission. It then records 2 in MainMenu.leveltoload and loads build index 2 through the
    /// LoadAsync coroutine, which shows the loading panel.
    /// </summary>
    public void backbutton()
    {
        levelNumber = 1;
        MainMenu.leveltoload = 2;
        StartCoroutine(LoadAsync(MainMenu.leveltoload));
    }
    /// <summary>
    /// Starts the mission on screen. The experience and energy gate comes first. Then the weapon
    /// bracket is chosen from levelNumber alone, whatever the region, and "ingamesniper" must equal
    /// that bracket's tier exactly. Example: with xplevel 2, energy 5, levelNumber 7, ingamesniper
    /// 2 and energyToDeduct 2, energy becomes 3, "levelnumber" is saved as 7 and build index 5
    /// loads. With levelNumber outside 1 to 15, no bracket matches and a passing press does
    /// nothing.
    /// </summary>
    public void NextButton()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key. A fresh save therefore fails this gate
        // for any mission whose experience or energy requirement is above 0.
        if (PlayerPrefs.GetInt("xplevel") >= xpLevelRequired && PlayerPrefs.GetInt("energy") >= energyToDeduct)
        {
            if (levelNumber <= 5)
            {
                if (PlayerPrefs.GetInt("ingamesniper") == 1)
                {
                    // The deduction and the saved level happen for every region. Each of the three
                    // mission regions then sets leveltoload and loads a scene.
                    PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") - energyToDeduct);
                    PlayerPrefs.SetInt("levelnumber", levelNumber);

                    if (PlayerPrefs.GetInt("selectedregion") >= 1 && PlayerPrefs.GetInt("selectedregion") <= 3)
                    {

                        MainMenu.leveltoload = 6;
                        // Application.LoadLevel is the legacy synchronous loader, here for build
                        // index 5. The static leveltoload is set just before it, so it holds 6
                        // when the next scene starts.
                        Application.LoadLevel(5);
                    }
                    
                }
                else
                {
                    errorPanel.SetActive(true);
                    errorText.text = "YOU MUST SELECT <color=orange>TIER 1 WEAPON</color> TO PLAY THIS MISSION !!!";
                }
                
            }
            // The three brackets are separate ifs, but their ranges 1–5, 6–10 and 11–15 do not
            // overlap, so at most one runs per press. Levels at or below 0 fall into the first
            // test.
            if (levelNumber > 5 && levelNumber <= 10)
            {
                if (PlayerPrefs.GetInt("ingamesniper") == 2)
                {
                    PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") - energyToDeduct);
                    PlayerPrefs.SetInt("levelnumber", levelNumber);

                    if (PlayerPrefs.GetInt("selectedregion") >= 1 && PlayerPrefs.GetInt("selectedregion") <= 3)
                    {

                        MainMenu.leveltoload = 6;
                        Application.LoadLevel(5);
                    }
                  
                }
                else
                {
                    // The wrong-tier path leaves energy and the saved level untouched; only the
                    // dialog opens.
                    errorPanel.SetActive(true);
                    errorText.text = "YOU MUST SELECT <color=orange>TIER 2 WEAPON</color> TO PLAY THIS MISSION !!!";
                }
                
            }
            if (levelNumber > 10 && levelNumber <= 15)
            {
                if (PlayerPrefs.GetInt("ingamesniper") == 3)
                {
                    PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") - energyToDeduct);
                    PlayerPrefs.SetInt("levelnumber", levelNumber);

                    if (PlayerPrefs.GetInt("selectedregion") >= 1 && PlayerPrefs.GetInt("selectedregion") <= 3)
                    {
                        MainMenu.leveltoload = 6;
                        Application.LoadLevel(5);
                    }
      
                }
                else
                {
                    errorPanel.SetActive(true);
                    errorText.text = "YOU MUST SELECT <color=orange>TIER 3 WEAPON</color> TO PLAY THIS MISSION !!!";
                }
                
            }
        }
        else
        {
            // One message covers both failed conditions. Nothing is deducted or saved on this
            // path, and the player cannot tell from it which check failed.
            errorPanel.SetActive(true);
            errorText.text = "YOUR <color=orange>EXPERIENCE LEVEL</color> IS NOT HIGH ENOUGH OR YOUR <color=orange>LOW ON ENERGY</color> TO START THIS MISSION !!!";

        }
        
    }
    /// <summary>
    /// Coroutine started by backbutton. It shows the loading panel and spinner, then starts loading
    /// the scene at the given build index without blocking. Each frame it copies the operation's
    /// progress into the field until isDone becomes true.
    /// </summary>
    IEnumerator LoadAsync(int index)
    {
        loadingPanel.SetActive(true);
        loadingImage.SetActive(true);
        AsyncOperation operation = SceneManager.LoadSceneAsync(index);
        while (!operation.isDone)
        {
            progress = operation.progress;
            // yield return null waits one frame between polls, so Update keeps turning the spinner
            // while the scene loads.
            yield return null;
        }

    }
    /// <summary>
    /// Hides the error dialog. The message text stays until NextButton writes another.
    /// </summary>
    public void CloseError()
    {
        errorPanel.SetActive(false);
    }
    /// <summary>
    /// Reapplies the train yard slot markers and the Start button from the keys "trainyard2" to
    /// "trainyard15"; mission 1 has no key and is always open. In an unlocked slot, the current
    /// mission shows its selected marker and the others their unlocked marker. A locked slot
    /// changes only while it is current: its locked marker shows and Start is disabled. Example:
    /// levelNumber 3 with trainyard3 unset disables Start and shows region1Locked[2].
    /// </summary>
    void LockPrefsForTrainStation()
    {
        #region train level 1
        // Only the block matching levelNumber touches nextButton and lockedImage, so the current
        // mission alone decides them. With levelNumber outside 1 to 15, both keep whatever state
        // they had.
        if (levelNumber == 1)
        {
            nextButton.interactable = true;
            lockedImage.SetActive(false);
            region1Locked[0].SetActive(false);
            region1Unlocked[0].SetActive(false);
            region1Selected[0].SetActive(true);
        }
        else
        {
            // Any non-current slot 1 shows its unlocked marker, because mission 1 has no lock key.
            region1Locked[0].SetActive(false);
            region1Selected[0].SetActive(false);
            region1Unlocked[0].SetActive(true);
        }
        #endregion
        #region train level 2
        if (PlayerPrefs.GetInt("trainyard2") == 1)
        {
            if (levelNumber == 2)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[1].SetActive(false);
                region1Unlocked[1].SetActive(false);
                region1Selected[1].SetActive(true);
            }
            else
            {
                region1Locked[1].SetActive(false);
                region1Selected[1].SetActive(false);
                region1Unlocked[1].SetActive(true);
            }
        }
        else
        {
            // The second test repeats the outer else's condition. A locked slot that is not
            // current is left as it was; StartingPrefsfunction turned its locked marker on at
            // Start.
            if (levelNumber == 2 && PlayerPrefs.GetInt("trainyard2") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[1].SetActive(true);
                region1Unlocked[1].SetActive(false);
                region1Selected[1].SetActive(false);
            }
        }
        #endregion
        #region train level 3
        if (PlayerPrefs.GetInt("trainyard3") == 1)
        {
            if (levelNumber == 3)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[2].SetActive(false);
                region1Unlocked[2].SetActive(false);
                region1Selected[2].SetActive(true);
            }
            else
            {
                region1Locked[2].SetActive(false);
                region1Selected[2].SetActive(false);
                region1Unlocked[2].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 3 && PlayerPrefs.GetInt("trainyard3") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[2].SetActive(true);
                region1Unlocked[2].SetActive(false);
                region1Selected[2].SetActive(false);
            }
        }
        #endregion
        #region train level 4
        if (PlayerPrefs.GetInt("trainyard4") == 1)
        {
            if (levelNumber == 4)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[3].SetActive(false);
                region1Unlocked[3].SetActive(false);
                region1Selected[3].SetActive(true);
            }
            else
            {
                region1Locked[3].SetActive(false);
                region1Selected[3].SetActive(false);
                region1Unlocked[3].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 4 && PlayerPrefs.GetInt("trainyard4") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[3].SetActive(true);
                region1Unlocked[3].SetActive(false);
                region1Selected[3].SetActive(false);
            }
        }
        #endregion
        #region train level 5
        if (PlayerPrefs.GetInt("trainyard5") == 1)
        {
            if (levelNumber == 5)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[4].SetActive(false);
                region1Unlocked[4].SetActive(false);
                region1Selected[4].SetActive(true);
            }
            else
            {
                region1Locked[4].SetActive(false);
                region1Selected[4].SetActive(false);
                region1Unlocked[4].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 5 && PlayerPrefs.GetInt("trainyard5") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[4].SetActive(true);
                region1Unlocked[4].SetActive(false);
                region1Selected[4].SetActive(false);
            }
        }
        #endregion
        #region train level 6
        if (PlayerPrefs.GetInt("trainyard6") == 1)
        {
            if (levelNumber == 6)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[5].SetActive(false);
                region1Unlocked[5].SetActive(false);
                region1Selected[5].SetActive(true);
            }
            else
            {
                region1Locked[5].SetActive(false);
                region1Selected[5].SetActive(false);
                region1Unlocked[5].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 6 && PlayerPrefs.GetInt("trainyard6") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[5].SetActive(true);
                region1Unlocked[5].SetActive(false);
                region1Selected[5].SetActive(false);
            }
        }
        #endregion
        #region train level 7
        if (PlayerPrefs.GetInt("trainyard7") == 1)
        {
            if (levelNumber == 7)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[6].SetActive(false);
                region1Unlocked[6].SetActive(false);
                region1Selected[6].SetActive(true);
            }
            else
            {
                region1Locked[6].SetActive(false);
                region1Selected[6].SetActive(false);
                region1Unlocked[6].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 7 && PlayerPrefs.GetInt("trainyard7") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[6].SetActive(true);
                region1Unlocked[6].SetActive(false);
                region1Selected[6].SetActive(false);
            }
        }
        #endregion
        #region train level 8
        if (PlayerPrefs.GetInt("trainyard8") == 1)
        {
            if (levelNumber == 8)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[7].SetActive(false);
                region1Unlocked[7].SetActive(false);
                region1Selected[7].SetActive(true);
            }
            else
            {
                region1Locked[7].SetActive(false);
                region1Selected[7].SetActive(false);
                region1Unlocked[7].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 8 && PlayerPrefs.GetInt("trainyard8") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[7].SetActive(true);
                region1Unlocked[7].SetActive(false);
                region1Selected[7].SetActive(false);
            }
        }
        #endregion
        #region train level 9
        if (PlayerPrefs.GetInt("trainyard9") == 1)
        {
            if (levelNumber == 9)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[8].SetActive(false);
                region1Unlocked[8].SetActive(false);
                region1Selected[8].SetActive(true);
            }
            else
            {
                region1Locked[8].SetActive(false);
                region1Selected[8].SetActive(false);
                region1Unlocked[8].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 9 && PlayerPrefs.GetInt("trainyard9") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[8].SetActive(true);
                region1Unlocked[8].SetActive(false);
                region1Selected[8].SetActive(false);
            }
        }
        #endregion
        #region train level 10
        if (PlayerPrefs.GetInt("trainyard10") == 1)
        {
            if (levelNumber == 10)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[9].SetActive(false);
                region1Unlocked[9].SetActive(false);
                region1Selected[9].SetActive(true);
            }
            else
            {
                region1Locked[9].SetActive(false);
                region1Selected[9].SetActive(false);
                region1Unlocked[9].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 10 && PlayerPrefs.GetInt("trainyard10") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[9].SetActive(true);
                region1Unlocked[9].SetActive(false);
                region1Selected[9].SetActive(false);
            }
        }
        #endregion
        #region train level 11
        if (PlayerPrefs.GetInt("trainyard11") == 1)
        {
            if (levelNumber == 11)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[10].SetActive(false);
                region1Unlocked[10].SetActive(false);
                region1Selected[10].SetActive(true);
            }
            else
            {
                region1Locked[10].SetActive(false);
                region1Selected[10].SetActive(false);
                region1Unlocked[10].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 11 && PlayerPrefs.GetInt("trainyard11") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[10].SetActive(true);
                region1Unlocked[10].SetActive(false);
                region1Selected[10].SetActive(false);
            }
        }
        #endregion
        #region train level 12
        if (PlayerPrefs.GetInt("trainyard12") == 1)
        {
            if (levelNumber == 12)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[11].SetActive(false);
                region1Unlocked[11].SetActive(false);
                region1Selected[11].SetActive(true);
            }
            else
            {
                region1Locked[11].SetActive(false);
                region1Selected[11].SetActive(false);
                region1Unlocked[11].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 12 && PlayerPrefs.GetInt("trainyard12") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[11].SetActive(true);
                region1Unlocked[11].SetActive(false);
                region1Selected[11].SetActive(false);
            }
        }
        #endregion
        #region train level 13
        if (PlayerPrefs.GetInt("trainyard13") == 1)
        {
            if (levelNumber == 13)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[12].SetActive(false);
                region1Unlocked[12].SetActive(false);
                region1Selected[12].SetActive(true);
            }
            else
            {
                region1Locked[12].SetActive(false);
                region1Selected[12].SetActive(false);
                region1Unlocked[12].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 13 && PlayerPrefs.GetInt("trainyard13") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[12].SetActive(true);
                region1Unlocked[12].SetActive(false);
                region1Selected[12].SetActive(false);
            }
        }
        #endregion
        #region train level 14
        if (PlayerPrefs.GetInt("trainyard14") == 1)
        {
            if (levelNumber == 14)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[13].SetActive(false);
                region1Unlocked[13].SetActive(false);
                region1Selected[13].SetActive(true);
            }
            else
            {
                region1Locked[13].SetActive(false);
                region1Selected[13].SetActive(false);
                region1Unlocked[13].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 14 && PlayerPrefs.GetInt("trainyard14") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[13].SetActive(true);
                region1Unlocked[13].SetActive(false);
                region1Selected[13].SetActive(false);
            }
        }
        #endregion
        #region train level 15
        // Slot 15 uses index 14, the highest index this method needs from each of the three
        // arrays.
        if (PlayerPrefs.GetInt("trainyard15") == 1)
        {
            if (levelNumber == 15)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
                region1Locked[14].SetActive(false);
                region1Unlocked[14].SetActive(false);
                region1Selected[14].SetActive(true);
            }
            else
            {
                region1Locked[14].SetActive(false);
                region1Selected[14].SetActive(false);
                region1Unlocked[14].SetActive(true);
            }
        }
        else
        {
            if (levelNumber == 15 && PlayerPrefs.GetInt("trainyard15") != 1)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
                region1Locked[14].SetActive(true);
                region1Unlocked[14].SetActive(false);
                region1Selected[14].SetActive(false);
            }
        }
        #endregion
    }
    /// <summary>
    /// Ship version, without per-slot markers. Only the Start button and the lock badge follow the
    /// keys "ship2" to "ship10", and mission 1 is always open. Example: levelNumber 4 with ship4
    /// unset disables Start and shows the badge. A levelNumber above 10 leaves both unchanged.
    /// </summary>
    void LockPrefsForShip()
    {
        #region ship level 1
        // Mission 1 forces the button on here, so moving back to it from a locked mission clears
        // the badge on the next frame.
        if (levelNumber == 1)
        {
            nextButton.interactable = true;
            lockedImage.SetActive(false);

        }
        #endregion
        #region ship level 2
        if (PlayerPrefs.GetInt("ship2") == 1)
        {
            if (levelNumber == 2)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 2)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 3
        if (PlayerPrefs.GetInt("ship3") == 1)
        {
            if (levelNumber == 3)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 3)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 4
        if (PlayerPrefs.GetInt("ship4") == 1)
        {
            if (levelNumber == 4)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 4)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 5
        if (PlayerPrefs.GetInt("ship5") == 1)
        {
            if (levelNumber == 5)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 5)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 6
        if (PlayerPrefs.GetInt("ship6") == 1)
        {
            if (levelNumber == 6)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 6)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 7
        if (PlayerPrefs.GetInt("ship7") == 1)
        {
            if (levelNumber == 7)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 7)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 8
        if (PlayerPrefs.GetInt("ship8") == 1)
        {
            if (levelNumber == 8)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 8)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 9
        if (PlayerPrefs.GetInt("ship9") == 1)
        {
            if (levelNumber == 9)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 9)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region ship level 10
        if (PlayerPrefs.GetInt("ship10") == 1)
        {
            if (levelNumber == 10)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 10)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion

    }
    /// <summary>
    /// Same logic for the zombie city, with keys "zombie2" to "zombie9"; mission 1 is always open.
    /// A levelNumber above 9 matches no block and leaves the button and badge as they were.
    /// </summary>
    void LockPrefsForDestroyedCity()
    {
        #region zombie level 1
        if (levelNumber == 1)
        {
            nextButton.interactable = true;
            lockedImage.SetActive(false);

        }
        #endregion
        #region zombie level 2
        if (PlayerPrefs.GetInt("zombie2") == 1)
        {
            if (levelNumber == 2)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 2)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 3
        if (PlayerPrefs.GetInt("zombie3") == 1)
        {
            if (levelNumber == 3)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 3)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 4
        if (PlayerPrefs.GetInt("zombie4") == 1)
        {
            if (levelNumber == 4)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 4)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 5
        if (PlayerPrefs.GetInt("zombie5") == 1)
        {
            if (levelNumber == 5)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 5)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 6
        if (PlayerPrefs.GetInt("zombie6") == 1)
        {
            if (levelNumber == 6)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 6)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 7
        if (PlayerPrefs.GetInt("zombie7") == 1)
        {
            if (levelNumber == 7)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 7)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 8
        if (PlayerPrefs.GetInt("zombie8") == 1)
        {
            if (levelNumber == 8)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 8)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion
        #region zombie level 9
        if (PlayerPrefs.GetInt("zombie9") == 1)
        {
            if (levelNumber == 9)
            {
                nextButton.interactable = true;
                lockedImage.SetActive(false);
            }
        }
        else
        {
            if (levelNumber == 9)
            {
                nextButton.interactable = false;
                lockedImage.SetActive(true);
            }
        }
        #endregion

    }


    #region regions 
    #region level1
    /// <summary>
    /// Level button handlers. Each one sets levelNumber to its slot and refreshes the panel for the
    /// stored region. Regions other than 1 to 3 do nothing. None of them reapply the lock state
    /// directly; Update does that on the next frame.
    /// </summary>
    public void Level1Func()
    {
        // Every region has a first mission, so each of the three branches sets 1. A region value
        // of 4 or 0 leaves levelNumber unchanged.
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 1;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 1;
            ShipDescriptionAndOtherStuffHandler();
        }
        if(PlayerPrefs.GetInt("selectedregion")==3)
        {
            levelNumber = 1;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level2
    public void Level2Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 2;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 2;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 2;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level3
    public void Level3Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 3;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 3;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 3;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level4
    public void Level4Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 4;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 4;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 4;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level5
    public void Level5Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 5;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 5;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 5;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level6
    public void Level6Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 6;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 6;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 6;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level7
    public void Level7Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 7;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 7;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 7;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level8
    public void Level8Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 8;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 8;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 8;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level9
    public void Level9Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 9;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 9;
            ShipDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 3)
        {
            levelNumber = 9;
            DestroyedCityDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level10
    /// <summary>
    /// Only the train yard and the ship have a tenth mission. Region 3 has nine, and this button
    /// has no branch for it, so pressing it there changes nothing.
    /// </summary>
    public void Level10Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 10;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 10;
            ShipDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level11
    /// <summary>
    /// In the ship region, buttons 11 to 15 all select mission 10, its last. Region 3 has no branch
    /// in these five buttons.
    /// </summary>
    public void Level11Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 11;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 10;
            ShipDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level12
    public void Level12Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 12;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 10;
            ShipDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level13
    public void Level13Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 13;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 10;
            ShipDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level14
    public void Level14Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 14;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 10;
            ShipDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #region level15
    public void Level15Func()
    {
        if (PlayerPrefs.GetInt("selectedregion") == 1)
        {
            levelNumber = 15;
            TrainYardDescriptionAndOtherStuffHandler();
        }
        if (PlayerPrefs.GetInt("selectedregion") == 2)
        {
            levelNumber = 10;
            ShipDescriptionAndOtherStuffHandler();
        }
    }
    #endregion
    #endregion
    /// <summary>
    /// Panel toggles for the shop and energy screens. Each one only activates or deactivates its
    /// panel; no PlayerPrefs are read or written.
    /// </summary>
    public void InAppButton()
    {
        inAppPanel.SetActive(true);
    }
    public void GetEnergyButton()
    {
        getEnergyPanel.SetActive(true);
    }
    public void CloseInappButton()
    {
        inAppPanel.SetActive(false);
    }

    public void CloseGetEnergyButton()
    {
        getEnergyPanel.SetActive(false);
    }
    /// <summary>
    /// Run once from Start. It turns on the locked marker of each train yard slot from 2 to 15
    /// whose key is not 1. It never turns markers off, so unlocked slots keep their scene state
    /// until LockPrefsForTrainStation runs in Update.
    /// </summary>
    void StartingPrefsfunction()
    {
        // A missing key reads as 0, so on a fresh save all fourteen slots after the first get
        // their locked marker.
        if (PlayerPrefs.GetInt("trainyard2") != 1)
        {
            region1Locked[1].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard3") != 1)
        {
            region1Locked[2].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard4") != 1)
        {
            region1Locked[3].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard5") != 1)
        {
            region1Locked[4].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard6") != 1)
        {
            region1Locked[5].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard7") != 1)
        {
            region1Locked[6].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard8") != 1)
        {
            region1Locked[7].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard9") != 1)
        {
            region1Locked[8].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard10") != 1)
        {
            region1Locked[9].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard11") != 1)
        {
            region1Locked[10].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard12") != 1)
        {
            region1Locked[11].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard13") != 1)
        {
            region1Locked[12].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard14") != 1)
        {
            region1Locked[13].SetActive(true);

        }
        if (PlayerPrefs.GetInt("trainyard15") != 1)
        {
            region1Locked[14].SetActive(true);

        }

    }

}

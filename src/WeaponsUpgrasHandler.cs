/*
 * Drives an upgrade screen for gun 1. The four button handlers set selectedUpgrade and move. Each
 * frame, SelectionBoxMovement slides selectionBox toward the matching point, and once the box is
 * within 1 unit it calls ButtonsActivationDelay, which shows that stat's marker and increase text
 * and hides the other three. In the same frame UpgradationImagesHandler reads the stored gun 1
 * levels from PlayerPrefs and hides the level images above each one. Pressing Space raises the
 * stored damage level by one.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponsUpgrasHandler : MonoBehaviour {

    /// <summary>
    /// 1 is damage, 2 range, 3 stability and 4 zoom. With any other value neither switch matches,
    /// so the box and the highlights stay as they are.
    /// </summary>
    public int selectedUpgrade;

    /// <summary>
    /// Stat markers: after ButtonsActivationDelay runs, only the one for selectedUpgrade is active.
    /// </summary>
    public GameObject damageSelected;
    public GameObject rangeSelected;
    public GameObject stabilitySelected;
    public GameObject zoomSelected;

    /// <summary>
    /// Targets for the selection box, matched to selectedUpgrade 1 to 4 in that order.
    /// </summary>
    public Transform firstPoint;
    public Transform secondPoint;
    public Transform thirdPoint;
    public Transform fourthPoint;

    public GameObject selectionBox;

    public Text currentDamage;
    public Text currentRange;
    public Text currentStability;
    public Text currentZoom;

    /// <summary>
    /// ButtonsActivationDelay leaves only the text for the selected stat enabled.
    /// </summary>
    public Text increasedDamage;
    public Text increasedRange;
    public Text increasedStability;
    public Text increasedZoom;

    public GameObject[] damageImages;
    public GameObject[] rangeImages;
    public GameObject[] stabilityImages;
    public GameObject[] zoomImages;

    /// <summary>
    /// The button handlers set this and SelectionBoxMovement clears it on arrival. The box moves
    /// only while it is true.
    /// </summary>
    public bool move;
    /// <summary>
    /// World units per second, scaled by Time.deltaTime in MoveTowards.
    /// </summary>
    public float speed;
    /// <summary>
    /// Rewritten on every call to SelectionBoxMovement, so no value carries from one frame to the
    /// next.
    /// </summary>
    float distance;
    // Start is called before the first frame update
    void Start() {
        // Every start selects gun 1, the only gun this screen handles; its stored levels are kept.
        PlayerPrefs.SetInt("selectedgun", 1);
        // With move false the box stays where it is, but if it already lies within 1 unit of
        // firstPoint, the damage highlight is applied on the first frame.
        selectedUpgrade = 1;
        move = false;
    }

    // Update is called once per frame
    void Update() {
        // Movement runs before the images so that the highlight and the level images are both
        // refreshed in the same frame.
        SelectionBoxMovement();
        UpgradationImagesHandler();

        // No upper limit is applied here; levels above 4 are handled in UpgradationImagesHandler
        // by showing all five damage images.
        if(Input.GetKeyDown(KeyCode.Space)) {
            PlayerPrefs.SetInt("gun1damage", PlayerPrefs.GetInt("gun1damage") + 1);
        }
    }
    /// <summary>
    /// Each case measures the gap to its target, steps toward it while move is set, and treats
    /// anything within 1 unit as arrival.
    /// </summary>
    void SelectionBoxMovement() {
        switch (selectedUpgrade) {
            case 1:
                // The Vector3 positions convert to Vector2, dropping z, so a difference in depth
                // alone never keeps the box from counting as arrived.
                distance = Vector2.Distance(selectionBox.transform.position, firstPoint.transform.position);
                if(move) {
                    // MoveTowards never overshoots. For example, speed 600 and a 0.02 s frame give
                    // a 12-unit step, and a final gap of 5 is closed exactly.
                    selectionBox.transform.position = Vector3.MoveTowards(selectionBox.transform.position, firstPoint.position, Time.deltaTime * speed);
                }
                // The distance is taken before this frame's step, so arrival is seen one frame
                // late. The check runs even when move is false, so the highlight is re-applied
                // every frame while the box stays near its target.
                if(distance <= 1f) {
                    ButtonsActivationDelay(); 
                    move = false;
                }
                break;

            // Cases 2 to 4 repeat case 1 with secondPoint, thirdPoint and fourthPoint.
            case 2:
                distance = Vector2.Distance(selectionBox.transform.position, secondPoint.transform.position);
                if (move) {
                    selectionBox.transform.position = Vector3.MoveTowards(selectionBox.transform.position, secondPoint.position, Time.deltaTime * speed);
                }
                if (distance <= 1f) {
                    ButtonsActivationDelay();
                    move = false;
                }
                break;

            case 3:
                distance = Vector2.Distance(selectionBox.transform.position, thirdPoint.transform.position);
                if (move) {
                    selectionBox.transform.position = Vector3.MoveTowards(selectionBox.transform.position, thirdPoint.position, Time.deltaTime * speed);
                }
                if (distance <= 1f) {
                    ButtonsActivationDelay();
                    move = false;
                }
                break;

            case 4:
                distance = Vector2.Distance(selectionBox.transform.position, fourthPoint.transform.position);
                if (move) {
                    selectionBox.transform.position = Vector3.MoveTowards(selectionBox.transform.position, fourthPoint.position, Time.deltaTime * speed);
                }
                if (distance <= 1f) {
                    ButtonsActivationDelay();
                    move = false;
                }
                break;
        }
    }
    /// <summary>
    /// Each handler only picks the target and starts the move. The highlight changes later, when
    /// SelectionBoxMovement sees the box arrive.
    /// </summary>
    public void DamageButton() {
        selectedUpgrade = 1;
        move = true;
    }
    public void RangeButton() {
        selectedUpgrade = 2;
        move = true;
    }
    public void StabilityButton() {
        selectedUpgrade = 3;
        move = true;
    }
    public void ZoomButton() {
        selectedUpgrade = 4;
        move = true;
    }

    /// <summary>
    /// This is called only once the box is within 1 unit of its target, which is why the highlight
    /// trails the click. Each case turns one marker and text on and the other three off.
    /// </summary>
    void ButtonsActivationDelay() {
        switch (selectedUpgrade) {
            case 1:
                damageSelected.SetActive(true);
                rangeSelected.SetActive(false);
                stabilitySelected.SetActive(false);
                zoomSelected.SetActive(false);
                // Disabling a Text hides only that component; its GameObject stays active.
                increasedDamage.enabled = true;
                increasedRange.enabled = false;
                increasedStability.enabled = false;
                increasedZoom.enabled = false;
                break;
            case 2:
                rangeSelected.SetActive(true);
                damageSelected.SetActive(false);
                stabilitySelected.SetActive(false);
                zoomSelected.SetActive(false);
                increasedRange.enabled = true;
                increasedDamage.enabled = false;
                increasedStability.enabled = false;
                increasedZoom.enabled = false;
                break;
            case 3:
                stabilitySelected.SetActive(true);
                rangeSelected.SetActive(false);
                damageSelected.SetActive(false);
                zoomSelected.SetActive(false);
                increasedStability.enabled = true;
                increasedRange.enabled = false;
                increasedDamage.enabled = false;
                increasedZoom.enabled = false;
                break;
            case 4:
                zoomSelected.SetActive(true);
                rangeSelected.SetActive(false);
                stabilitySelected.SetActive(false);
                damageSelected.SetActive(false);
                increasedZoom.enabled = true;
                increasedRange.enabled = false;
                increasedStability.enabled = false;
                increasedDamage.enabled = false;
                break;
        }
    }
    /// <summary>
    /// Only gun 1 is handled. For level n, images n to 4 are deactivated. Damage images below n are
    /// activated, since the damage level can rise while the screen is open; the other stats' images
    /// below n keep whatever state the scene gave them. Each array needs at least five entries.
    /// Example: level 2 hides indices 2, 3 and 4.
    /// </summary>
    void UpgradationImagesHandler() {
        // Start sets this key to 1, so the method does its work unless the value is changed after
        // Start.
        if(PlayerPrefs.GetInt("selectedgun") == 1) {
            // The i <= 4 bound stops the index at 4. For example, level 7 activates indices 0 to
            // 4, and none of the hide blocks below match, so all five stay shown.
            for (int i = 0; i < PlayerPrefs.GetInt("gun1damage") && i <= 4; i++) {
                damageImages[i].SetActive(true);
            }
            // PlayerPrefs.GetInt returns 0 for a missing key, so a gun that was never upgraded
            // takes this branch and hides all five images. Only one of these level checks can
            // match, because each reads the same stored value.
            if ( PlayerPrefs.GetInt("gun1damage") == 0) {
                for (int i = 4; i >= 0; i--) {
                    damageImages[i].SetActive(false);
                }
            } if ( PlayerPrefs.GetInt("gun1damage") == 1) {
                for (int i = 4; i >= 1; i--) {
                    damageImages[i].SetActive(false);
                }
            }
            if ( PlayerPrefs.GetInt("gun1damage") == 2) {
                for (int i = 4; i >= 2; i--) {
                    damageImages[i].SetActive(false);
                }
            }
            if ( PlayerPrefs.GetInt("gun1damage") == 3) {
                for (int i = 4; i >= 3; i--) {
                    damageImages[i].SetActive(false);
                }
            }
            if ( PlayerPrefs.GetInt("gun1damage") == 4) {
                for (int i = 4; i >= 4; i--) {
                    damageImages[i].SetActive(false);
                }
            }
            // Range has no activation loop, so a negative level or a level above 4 matches no
            // block and leaves every range image unchanged.
            if (PlayerPrefs.GetInt("gun1range") == 0) {
                for (int i = 4; i >= 0; i--) {
                    rangeImages[i].SetActive(false);
                }
            }if (PlayerPrefs.GetInt("gun1range") == 1) {
                for (int i = 4; i >= 1; i--) {
                    rangeImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1range") == 2) {
                for (int i = 4; i >= 2; i--) {
                    rangeImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1range") == 3) {
                for (int i = 4; i >= 3; i--) {
                    rangeImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1range") == 4) {
                for (int i = 4; i >= 4; i--) {
                    rangeImages[i].SetActive(false);
                }
            }
            // Stability follows the same pattern as range: images at the level and above are
            // hidden.
            if (PlayerPrefs.GetInt("gun1stability") == 0) {
                for (int i = 4; i >= 0; i--) {
                    stabilityImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1stability") == 1) {
                for (int i = 4; i >= 1; i--) {
                    stabilityImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1stability") == 2) {
                for (int i = 4; i >= 2; i--) {
                    stabilityImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1stability") == 3) {
                for (int i = 4; i >= 3; i--) {
                    stabilityImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1stability") == 4) {
                for (int i = 4; i >= 4; i--) {
                    stabilityImages[i].SetActive(false);
                }
            }
            // Zoom follows the same pattern. A level of 4 hides only index 4.
            if (PlayerPrefs.GetInt("gun1zoom") == 0) {
                for (int i = 4; i >= 0; i--) {
                    zoomImages[i].SetActive(false);
                }
            }if (PlayerPrefs.GetInt("gun1zoom") == 1) {
                for (int i = 4; i >= 1; i--) {
                    zoomImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1zoom") == 2) {
                for (int i = 4; i >= 2; i--) {
                    zoomImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1zoom") == 3) {
                for (int i = 4; i >= 3; i--) {
                    zoomImages[i].SetActive(false);
                }
            }
            if (PlayerPrefs.GetInt("gun1zoom") == 4) {
                for (int i = 4; i >= 4; i--) {
                    zoomImages[i].SetActive(false);
                }
            }
        }
        
    }
}

/*
 * Selects a sniper in the weapon selection scene when this object's box collider touches one of
 * the weapon entries. Each match writes a weapon number from 1 to 6 into the
 * WeaponSelectionSceneNew script and sets its buttonPressed flag. It also shows exactly one of the
 * six highlight images, the one at index number minus one. This class adds no Rigidbody, so
 * trigger events need one on either side from the scene setup.
 */
using UnityEngine;

public class WeaponColliderCheck : MonoBehaviour
{

    /// <summary>
    /// Must be assigned in the Inspector; every match writes straight into its public fields.
    /// </summary>
    public WeaponSelectionSceneNew weaponScript;

    /// <summary>
    /// The enable and disable methods switch only this collider; trigger detection stops while it
    /// is disabled.
    /// </summary>
    public BoxCollider thisCollider;

    public void EnablingCollider()
    {
        this.thisCollider.enabled = true;
    }
    public void DisablingCollider()
    {
        this.thisCollider.enabled = false;
    }

    /// <summary>
    /// Each block compares the name against a different literal, so at most one block runs per
    /// contact.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        // "Dummy" selects the same weapon as "Xm109_Unselected": number 1, with image 0 shown.
        if (col.gameObject.name == "Dummy")
        {
            weaponScript.selectedGun = 1;
            weaponScript.buttonPressed = true;
            // selectedGunsImages needs at least six entries; a shorter array throws
            // IndexOutOfRangeException here, and the remaining image changes in this call do not
            // run.
            weaponScript.selectedGunsImages[0].SetActive(true);
            weaponScript.selectedGunsImages[1].SetActive(false);
            weaponScript.selectedGunsImages[2].SetActive(false);
            weaponScript.selectedGunsImages[3].SetActive(false);
            weaponScript.selectedGunsImages[4].SetActive(false);
            weaponScript.selectedGunsImages[5].SetActive(false);

        }
        if (col.gameObject.name == "Xm109_Unselected")
        {
            weaponScript.selectedGun = 1;
            weaponScript.buttonPressed = true;
            weaponScript.selectedGunsImages[0].SetActive(true);
            weaponScript.selectedGunsImages[1].SetActive(false);
            weaponScript.selectedGunsImages[2].SetActive(false);
            weaponScript.selectedGunsImages[3].SetActive(false);
            weaponScript.selectedGunsImages[4].SetActive(false);
            weaponScript.selectedGunsImages[5].SetActive(false);

        }
        
        // Example: touching "Tac330_Unselected" gives selectedGun 2 and leaves only
        // selectedGunsImages[1] active.
        if (col.gameObject.name == "Tac330_Unselected")
        {
            weaponScript.selectedGun = 2;
            weaponScript.buttonPressed = true;
            weaponScript.selectedGunsImages[1].SetActive(true);
            weaponScript.selectedGunsImages[0].SetActive(false);
            weaponScript.selectedGunsImages[2].SetActive(false);
            weaponScript.selectedGunsImages[3].SetActive(false);
            weaponScript.selectedGunsImages[4].SetActive(false);
            weaponScript.selectedGunsImages[5].SetActive(false);
        }

        
        if (col.gameObject.name == "Xm500_Unselected")
        {
            weaponScript.selectedGun = 3;
            weaponScript.buttonPressed = true;
            weaponScript.selectedGunsImages[2].SetActive(true);
            weaponScript.selectedGunsImages[1].SetActive(false);
            weaponScript.selectedGunsImages[0].SetActive(false);
            weaponScript.selectedGunsImages[3].SetActive(false);
            weaponScript.selectedGunsImages[4].SetActive(false);
            weaponScript.selectedGunsImages[5].SetActive(false);
        }
        
        if (col.gameObject.name == "Cheyatam200_Unselected")
        {
            weaponScript.selectedGun = 4;
            weaponScript.buttonPressed = true;
            weaponScript.selectedGunsImages[3].SetActive(true);
            weaponScript.selectedGunsImages[1].SetActive(false);
            weaponScript.selectedGunsImages[2].SetActive(false);
            weaponScript.selectedGunsImages[0].SetActive(false);
            weaponScript.selectedGunsImages[4].SetActive(false);
            weaponScript.selectedGunsImages[5].SetActive(false);
        }
        
        if (col.gameObject.name == "Dmr25_Unselected")
        {
            weaponScript.selectedGun = 5;
            weaponScript.buttonPressed = true;
            weaponScript.selectedGunsImages[4].SetActive(true);
            weaponScript.selectedGunsImages[1].SetActive(false);
            weaponScript.selectedGunsImages[2].SetActive(false);
            weaponScript.selectedGunsImages[3].SetActive(false);
            weaponScript.selectedGunsImages[0].SetActive(false);
            weaponScript.selectedGunsImages[5].SetActive(false);

        }
        // "Dsr50_Unselected" maps to 6 and index 5, the highest index these checks use.
        if (col.gameObject.name == "Dsr50_Unselected")
        {
            weaponScript.selectedGun = 6;
            weaponScript.buttonPressed = true;
            weaponScript.selectedGunsImages[5].SetActive(true);
            weaponScript.selectedGunsImages[1].SetActive(false);
            weaponScript.selectedGunsImages[2].SetActive(false);
            weaponScript.selectedGunsImages[3].SetActive(false);
            weaponScript.selectedGunsImages[4].SetActive(false);
            weaponScript.selectedGunsImages[0].SetActive(false);
        }
    }


}

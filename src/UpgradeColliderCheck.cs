/*
 * Records which upgrade option this object's box collider touches and writes the choice into a
 * WeaponsUpgrasHandler. Start gives the collider's object a Rigidbody without gravity so trigger
 * events can fire. EnablingCollider and DisablingCollider switch detection on and off. Touching
 * one of four named objects sets selectedUpgrade to a value from 1 to 4, sets move, and leaves
 * only the matching highlight visible.
 */
using UnityEngine;

public class UpgradeColliderCheck : MonoBehaviour
{
    public WeaponsUpgrasHandler upgradeScript;

    public BoxCollider thisCollider;

    // Start is called before the first frame update
    void Start()
    {

        // Unity sends trigger messages only when one of the two colliders has a Rigidbody; gravity
        // is turned off so the object stays in place.
        thisCollider.gameObject.AddComponent<Rigidbody>();
        thisCollider.gameObject.GetComponent<Rigidbody>().useGravity = false;


    }

    public void EnablingCollider()
    {
        this.thisCollider.enabled = true;
    }
    public void DisablingCollider()
    {
        this.thisCollider.enabled = false;
    }

    /// <summary>
    /// Matching uses the exact, case-sensitive GameObject name, so renaming an option in the scene
    /// stops it being picked; e.g. touching "rangeUpgradeUnselected" gives selectedUpgrade 2 with
    /// only rangeSelected shown.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "DamageUpgradeUnselected")
        {
            upgradeScript.selectedUpgrade = 1;
            upgradeScript.move = true;
            upgradeScript.damageSelected.SetActive(true);
            upgradeScript.rangeSelected.SetActive(false);
            upgradeScript.stabilitySelected.SetActive(false);
            upgradeScript.zoomSelected.SetActive(false);

          
        }
        if (col.gameObject.name == "rangeUpgradeUnselected")
        {
            upgradeScript.selectedUpgrade = 2;
            upgradeScript.move = true;
            upgradeScript.rangeSelected.SetActive(true);
            upgradeScript.damageSelected.SetActive(false);
            upgradeScript.stabilitySelected.SetActive(false);
            upgradeScript.zoomSelected.SetActive(false);
        }

        if (col.gameObject.name == "StabilityUpgradeUnselected")
        {
            upgradeScript.selectedUpgrade = 3;
            upgradeScript.move = true;
            upgradeScript.stabilitySelected.SetActive(true);
            upgradeScript.rangeSelected.SetActive(false);
            upgradeScript.damageSelected.SetActive(false);
            upgradeScript.zoomSelected.SetActive(false);

          

        }
        if (col.gameObject.name == "ZoomUpgradeUnselected")
        {
            upgradeScript.selectedUpgrade = 4;
            upgradeScript.move = true;
            upgradeScript.zoomSelected.SetActive(true);
            upgradeScript.rangeSelected.SetActive(false);
            upgradeScript.stabilitySelected.SetActive(false);
            upgradeScript.damageSelected.SetActive(false);



        }


    }
}

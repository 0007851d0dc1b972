/*
 * Activates the sniper model for the level on load. Slot 0 is always hidden. Below city 2, a
 * random weapon from 1 to 4 is rolled and saved to "ingamesniper"; from city 2 on, the stored
 * value is kept, and the matching slot is then switched on.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponsController : MonoBehaviour
{
    public GameObject[] weapons;
    // Start is called before the first frame update
    void Awake()
    {
        weapons[0].SetActive(false);

        if (PlayerPrefs.GetInt("city") >=2)
        {
            
        }
            else
        {
            // The integer overload of Random.Range excludes 5, so early cities only get slots 1 to
            // 4.
            PlayerPrefs.SetInt("ingamesniper", Random.Range(1,5));
        }
        SelectedWeapon();

       

    }

    void SelectedWeapon()
    {
        // Values outside 1 to 9 match no case and activate nothing; weapons needs one more entry
        // than the highest stored value.
        switch (PlayerPrefs.GetInt("ingamesniper"))
        {
            case 1:
                weapons[1].SetActive(true);
                break;
            case 2:
                weapons[2].SetActive(true);
                break;
            case 3:
                weapons[3].SetActive(true);
                break;
            case 4:
                weapons[4].SetActive(true);
                break;
            case 5:
                weapons[5].SetActive(true);
                break;
            case 6:
                weapons[6].SetActive(true);
                break;
            case 7:
                weapons[7].SetActive(true);
                break;
            case 8:
                weapons[8].SetActive(true);
                break;
            case 9:
                weapons[9].SetActive(true);
                break;
        }
    }
}

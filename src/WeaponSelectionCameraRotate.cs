/*
 * While the static inspectBool is set, which Start clears and WeaponSelectionSceneNew toggles,
 * each physics step turns this object about Y by 0.1 degrees plus the touch axis "rot" Horizontal
 * reading, holding X and Z at zero.
 */
using UnityEngine;

public class WeaponSelectionCameraRotate : MonoBehaviour
{
    public float orbitSpeed;
    public GameObject orbitPoint;
    public GameObject cameraa;


    public static bool inspectBool;

    // Start is called before the first frame update
    void Start()
    {
        inspectBool = false;
    }

    void FixedUpdate()
    {
        if (inspectBool)
        {
            transform.Rotate(0, 0.1f, 0);
            transform.localEulerAngles = new Vector3(0f, transform.localEulerAngles.y + TouchControlsKit.InputManager.GetAxis("rot", "Horizontal"), 0);
        }
    }
}

using UnityEngine;
using TouchControlsKit;
public class Test : MonoBehaviour {


    // Update is called once per frame
    void Update() {

        // Touch axes from the "cam" controller pitch and turn the object. Roll is always reset to
        // zero.
        transform.eulerAngles = new Vector3(transform.eulerAngles.x - InputManager.GetAxis("cam", "Vertical"), transform.eulerAngles.y + InputManager.GetAxis("cam", "Horizontal"), 0);
    }
}

/*
 * Destroys its object 1.25 scaled seconds after its first Update.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour {

	void Update () {
        Destroy(gameObject, 1.25f);
    }
}

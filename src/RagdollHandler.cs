/*
 * At Start this detaches the blood object from its parent and lays it flat with a 90° x rotation;
 * after 3 s it moves the blood to bloodPoint's position and enables it.
 */
using UnityEngine;
using System.Collections;

public class RagdollHandler : MonoBehaviour {
	public GameObject blood;
	public GameObject bloodPoint;

	// Use this for initialization
	void Start () {
		blood.transform.parent = null;
		blood.transform.localEulerAngles = new Vector3 (90, 0, 0);
		StartCoroutine (ShowBlood ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator ShowBlood()
	{

		yield return new WaitForSeconds (3f);
		blood.transform.position = new Vector3 (bloodPoint.transform.position.x, bloodPoint.transform.position.y, bloodPoint.transform.position.z);
		blood.SetActive (true);
	}
}

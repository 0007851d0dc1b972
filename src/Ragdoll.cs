/*
 * After 1.5 s from Start, this enables the blood object and places it 0.2 units below bloodPoint,
 * taking z from this object rather than from bloodPoint.
 */
using UnityEngine;
using System.Collections;

public class Ragdoll : MonoBehaviour {
	public GameObject blood;
	public GameObject bloodPoint;
	// Use this for initialization
	void Start () {
		StartCoroutine (ShowBlood ());
	}

	IEnumerator ShowBlood()
	{

		yield return new WaitForSeconds (1.5f);
		blood.SetActive (true);
		blood.transform.position = new Vector3 (bloodPoint.transform.position.x, bloodPoint.transform.position.y - 0.2f,transform.position.z);
	}
}

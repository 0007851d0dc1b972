/*
 * Resolves shots by casting a ray forward from this object on every physics step and acting when
 * Player_Controller.shootNow is set. On one-target missions a body or head hit spawns a bullet
 * object and publishes the hit point and hit parent in static fields. On multi-target missions the
 * hit character is marked dead directly. CharactersCheck sets numberOfTargets per mission, and
 * that count selects the path.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
public class Raycasting : MonoBehaviour {

	private RaycastHit hit;
	public static bool shoot;
	public static Vector3 target;
	public GameObject bullet;
	public Transform instantiationPoint;
	public static bool bodyShot;
	public static bool headShot;
	public static GameObject targetparent;
	public static int numberOfTargets;
	float waitForChaos;


	void Start () {
		numberOfTargets = 0;
		instantiationPoint = GameObject.FindGameObjectWithTag ("bp").transform;
		shoot = false;
		bodyShot = false;
		headShot = false;
		CharactersCheck ();

	}
	
	// Update is called once per frame
	void Update () {
		// shoot is set in FixedUpdate and consumed here on the next Update, which spawns the
		// bullet 0.4 units below the "bp" point.
		if (shoot) {
			Instantiate (bullet, new Vector3 (instantiationPoint.transform.position.x,instantiationPoint.transform.position.y - 0.4f,instantiationPoint.transform.position.z), instantiationPoint.transform.rotation);
			shoot = false;
		}
	}

	void FixedUpdate () {
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast (transform.position, fwd, out hit, 10000)) {
			if (hit.collider.tag == "body" || hit.collider.tag == "head" ) {
				if (PlayerPrefs.GetInt ("currentmission") == 1) {
					TutorialScript.aimed = 3;
				}
				// numberOfTargets stays 0 for missions absent from CharactersCheck, so those also
				// take the bullet path.
				if (numberOfTargets <= 1) {
					Player_Controller.detected = 1;
					Action_Bullet.damagePlayer = false;
					if (Player_Controller.shootNow) {
						shoot = true;
						bodyShot = true;
						target = hit.point;
						targetparent = hit.collider.transform.parent.gameObject;
						waitForChaos = 4f;
						StartCoroutine (chaosHandler());
						Player_Controller.shootNow = false;
					}
				} else {
					// Multi-target kills report detected 0, so Player_Controller's Shoot plays the
					// reload right after the shot.
					Player_Controller.detected = 0;
					if (Player_Controller.shootNow) {
						if (hit.collider.gameObject.tag == "head") {
							headShot = true;
						} else {
							headShot = false;
						}
						hit.collider.gameObject.GetComponentInParent<CharacterGenericHandler> ().dead = true;
						Player_Controller.shootNow = false;
					}
				}
			} else {
				if (hit.collider.tag == "pedestrian") {
					Player_Controller.detected = 0;
					if (Player_Controller.shootNow) {
						hit.collider.gameObject.GetComponentInParent<DoNotKillCafcs> ().dead = true;
						Player_Controller.shootNow = false;
					}
				} else {
					// Any other collider counts as a miss, and shootNow is cleared with no other
					// effect.
					Player_Controller.shootNow = false;
				}

			}
		} else {
			Player_Controller.detected = 0;
		}
		// Every hit branch clears shootNow, so this runs only when the ray hit nothing, and chaos
		// then follows after 0.2 s instead of 4 s.
		if (Player_Controller.shootNow) {
			waitForChaos = 0.2f;
			StartCoroutine (chaosHandler());
		}
	}

	IEnumerator chaosHandler()
	{
		// waitForChaos is read when the coroutine begins, which happens inside StartCoroutine, so
		// later writes to the field do not change a wait already started.
		yield return new WaitForSeconds (waitForChaos);
		Player_Controller.chaosNow = true;

	}

	IEnumerator ShootBoolHandler()
	{
		yield return new WaitForSeconds (0.25f);
		shoot = false;
	}

	void CharactersCheck() {
		switch (PlayerPrefs.GetInt ("currentmission")) {
		case 3:
			numberOfTargets = 3;
			break;
		case 6:
			numberOfTargets = 3;
			break;
		case 7:
			numberOfTargets = 2;
			break;
		case 8:
			numberOfTargets = 3;
			break;
		case 10:
			numberOfTargets = 3;
			break;
		case 12:
			numberOfTargets = 2;
			break;
		case 13:
			numberOfTargets = 3;
			break;
		case 14:
			numberOfTargets = 2;
			break;
		case 15:
			numberOfTargets = 2;
			break;
		case 18:
			numberOfTargets = 2;
			break;
		case 19:
			numberOfTargets = 2;
			break;
		case 21:
			numberOfTargets = 2;
			break;
		case 22:
			numberOfTargets = 2;
			break;
		case 23:
			numberOfTargets = 3;
			break;
		case 25:
			numberOfTargets = 2;
			break;
		case 26:
			numberOfTargets = 2;
			break;
		case 27:
			numberOfTargets = 2;
			break;
		case 28:
			numberOfTargets = 3;
			break;
		case 29:
			numberOfTargets = 3;
			break;
		case 30:
			numberOfTargets = 5;
			break;

		}
	}
}

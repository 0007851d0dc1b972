/*
 * Drives the sniper view. Each frame it turns the holder from the touch "cam" axes and moves the
 * camera toward a scope point or a default point. Once zoomed, it swaps the culling mask, panels
 * and field of view. Firing runs through coroutines that set the static shootNow flag, which
 * Raycasting reads in FixedUpdate and clears once it resolves the hit. The static detected value,
 * set by Raycasting, chooses between an immediate reload (0), no reload here (1) and a delayed
 * reload (2).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TouchControlsKit;

public class Player_Controller : MonoBehaviour {

	public float minRotX, minRotY, maxRotX, maxRotY;
	public Animation sniperAnim;
	public Transform scopePoint,defaultPoint;
	public Camera Camera;
	public LayerMask zoomedOutCulling, zoomedInCulling;
	public GameObject scopePanel;
	public GameObject noScopePanel;
	public Slider zoomSlide;
	public GameObject muzzle;
	public Transform muzzlePoint;
	public Light directionalLight;
	public float scopingSpeed;
	/// <summary>
	/// This becomes true only after scopeIn has lasted delayForScope seconds, and it is zoomed, not
	/// scopeIn, that switches the panels, mask and field of view.
	/// </summary>
	public bool zoomed;
	public bool scopeIn,scopeOut;
	public float delayForScope;
	public static bool shootNow;
	/// <summary>
	/// This is cleared when a shot starts and restored once no animation is playing, so presses
	/// made during the shoot or reload animations are dropped.
	/// </summary>
	bool ready;
	public float rotationSpeed;
	public static bool chaosNow; 
	public AudioClip sniperShoot;
	public AudioClip sniperReload;
	public AudioSource gunSounds;
	public Image zoomer;
	public static int detected;
	public Image zoomFiller;

	void Start () {
		
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 40;
		// Static fields outlive scene loads, so timeScale and the static flags are reset here.
		Time.timeScale = 1;
		chaosNow = false;

		scopeIn = false;
		scopeOut = false;
		delayForScope = 0.3f;
		zoomed = false;
		noScopePanel.SetActive (true);
		shootNow = false;

		ready = true;
		scopePoint = GameObject.FindGameObjectWithTag ("scopepoint").transform;
		detected = 0;
	}
	void Update () {
		ZoomFillerValue ();

		if (Input.GetKeyDown (KeyCode.A)) {
			ShootButtonFunction ();
		}
		// If Raycasting has not consumed the shot, ShootBoolFalse clears shootNow 0.5 s later.
		if (shootNow) {
			StartCoroutine (ShootBoolFalse());
		}
		if (scopePoint == null) {
			scopePoint = GameObject.FindGameObjectWithTag ("scopepoint").transform;
		}
		// DetectedCorutine sets detected to 0 before its first yield, so a value of 2 starts only
		// one reload sequence.
		if (detected == 2) {
			StartCoroutine (DetectedCorutine());
		} 

		// The vertical axis is subtracted from pitch and the horizontal one is added to yaw; z is
		// forced to 0 so the view never rolls.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x - InputManager.GetAxis("cam", "Vertical"), transform.localEulerAngles.y + InputManager.GetAxis("cam", "Horizontal"), 0);

		if (sniperAnim.isPlaying == false) {
			sniperAnim.Play ("idle");
			ready = true;
		}

		if (scopeIn) {
			Camera.transform.position = Vector3.MoveTowards(Camera.transform.position, scopePoint.transform.position, Time.deltaTime * scopingSpeed);
		}
		if (scopeOut) {
			Camera.transform.position = Vector3.MoveTowards (Camera.transform.position, defaultPoint.transform.position, Time.deltaTime * scopingSpeed); 
			delayForScope = 0.3f;
			zoomed = false;
		}

		if (scopeIn) {
			// At 40 fps, delayForScope drops from 0.3 by 0.025 per frame, so zoomed turns true
			// after about 12 frames.
			if (delayForScope > 0) {
				delayForScope -= Time.deltaTime;
			}
			if (delayForScope <= 0) {
				zoomed = true;
			}
		}

		if (zoomed) {
			Camera.cullingMask = zoomedInCulling;
			scopePanel.SetActive (true);
			noScopePanel.SetActive (false);
			Camera.fieldOfView = zoomSlide.value;
		} else {
			Camera.cullingMask = zoomedOutCulling;
			scopePanel.SetActive (false);
			noScopePanel.SetActive (true);
			Camera.fieldOfView = 57;
		}

		// These checks run last, so the slider settles both flags each frame; a value strictly
		// between 28 and 29, such as 28.5, changes neither.
		if (zoomSlide.value <= 28) {
			scopeIn = true;
			scopeOut = false;
		}
		if (zoomSlide.value >= 29) {
			scopeIn = false;
			scopeOut = true;
		}
	}

	IEnumerator Shoot()
	{
		// With detected 0 the rifle reloads after 1 s; with detected 1, set while a single target
		// is under the crosshair, no reload is played here.
		if (detected == 0) {
			ready = false;
			sniperAnim.Play ("shoot");
			StartCoroutine(CloseScope ());
			yield return new WaitForSeconds (1);
			gunSounds.PlayOneShot(sniperReload);
			sniperAnim.Play ("reload");
			shootNow = false;
		}
		if (detected == 1) {
			ready = false;
			sniperAnim.Play ("shoot");
			StartCoroutine(CloseScope ());
			yield return new WaitForSeconds (1);
		}
	}

	public void ShootButtonFunction()
	{
		StartCoroutine (ShootingDelayFunction());

	}

	public void ScopeInFunction()
	{
		if (scopeIn == false) {
			scopeIn = true;
			scopeOut = false;
		} else {
			scopeIn = false;
			scopeOut = true;
		}
	}



	IEnumerator MuzzleFlash()
	{
		muzzle.SetActive (true);
		yield return new WaitForSeconds (0.05f);
		muzzle.SetActive (false);
	}



	IEnumerator CloseScope()
	{
		// Setting the slider to 30 also makes the next Update pick scopeOut, before the flags are
		// set directly 0.25 s later.
		zoomSlide.value = 30;
		yield return new WaitForSeconds (0.25f);
		scopeIn = false;
		scopeOut = true;
	}

	void CloseScopeAuto()
	{
		zoomSlide.value = 30;
		scopeIn = false;
		scopeOut = true;
	}

	IEnumerator ChaosRoutine()
	{
		yield return new WaitForSeconds (2f);
		chaosNow = true;
	}


	IEnumerator DetectedCorutine()
	{
		if (detected == 2) {
			detected = 0;
			yield return new WaitForSeconds (1.5f);
			gunSounds.PlayOneShot (sniperReload);
			sniperAnim.Play ("reload");
			shootNow = false;
		}

	}

	IEnumerator ShootingDelayFunction()
	{

		yield return new WaitForSeconds (0.2f);
		
		// ready is tested only after the 0.2 s wait, so a press is ignored if a shoot or reload
		// animation is still playing at that moment.
		if (ready) {
			gunSounds.PlayOneShot(sniperShoot);
			shootNow = true;
			StartCoroutine(ChaosRoutine());
			StartCoroutine(MuzzleFlash());
			StartCoroutine(Shoot());
			StartCoroutine(ChaosRoutine());
		}
	}

	IEnumerator ShootBoolFalse()
	{
		yield return new WaitForSeconds (0.5f);
		shootNow = false;
		StopCoroutine (MuzzleFlash());
	}

	void ZoomFillerValue()
	{
		// Maps slider value to filler steps, e.g. 23 gives 0.3; 5 is checked last so it overrides
		// the 0.9 from the 4-9 band.
		if (zoomSlide.value == 30) {
			zoomFiller.fillAmount = 0f;
		}
		if (zoomSlide.value <= 29 && zoomSlide.value >= 27) {
			zoomFiller.fillAmount = 0.1f;
		}
		if (zoomSlide.value <= 26 && zoomSlide.value >= 25) {
			zoomFiller.fillAmount = 0.2f;
		}
		if (zoomSlide.value <= 24 && zoomSlide.value >= 22) {
			zoomFiller.fillAmount = 0.3f;
		}
		if (zoomSlide.value <= 21 && zoomSlide.value >= 20) {
			zoomFiller.fillAmount = 0.4f;
		}
		if (zoomSlide.value <= 19 && zoomSlide.value >= 17) {
			zoomFiller.fillAmount = 0.5f;
		}
		if (zoomSlide.value <= 16 && zoomSlide.value >= 15) {
			zoomFiller.fillAmount = 0.6f;
		}
		if (zoomSlide.value <= 14 && zoomSlide.value >= 12) {
			zoomFiller.fillAmount = 0.7f;
		}
		if (zoomSlide.value <= 11 && zoomSlide.value >= 10) {
			zoomFiller.fillAmount = 0.8f;
		}
		// A value below 4, or one between bands such as 26.5, matches no branch and leaves the
		// previous fill.
		if (zoomSlide.value <= 9 && zoomSlide.value >= 4) {
			zoomFiller.fillAmount = 0.9f;
		}
		if (zoomSlide.value == 5) {
			zoomFiller.fillAmount = 1f;
		}
	}
}

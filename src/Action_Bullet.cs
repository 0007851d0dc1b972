/*
 * Flies a bullet-cam shot toward the point that Raycasting recorded. Start reads Raycasting's
 * static target, parent and shot flags, hides the main camera, canvas and touch controls, and
 * nearly freezes time. Update then steers toward the target marker, changes the time scale with
 * distance and moves the bullet forward. A physics contact or coming within 0.2 units ends the
 * flight the same way: 100 damage, impact effects and a switch to effectCam. Update then plays out
 * deathTime in slow motion, restores the camera and UI, and destroys the bullet's parent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AI;

public class Action_Bullet : MonoBehaviour
{
    public GameObject mainCamera;
    public AudioSource headShot;
    public Camera effectCam;
    public GameObject Camera;
    public GameObject Canvas;
    public GameObject touchUi;
    float speed;
    public GameObject targetParent;
    public GameObject target;
    public GameObject impactEffect;
    public GameObject bloodeffect;
    public GameObject bulletCamera;
    public GameObject bulletMesh;
    public GameObject deadBody;
    bool slowMo;
    float deathTime;
    float distance;
    bool once;
    bool hole;
    bool bulletStop;
    public static int collisions;
    bool lul;
    int camRandom;
    public static bool lunMera;
    bool collided;
    public GameObject bulletHole;
    bool handBrake;
    public AudioSource woodImpact;
    public AudioClip wood;
    public Material bulletBack;
    public Material trailColor;
    public Color orange;
    public Color blue;
    public Color red;
    public Color tOrange;
    public Color tblue;
    public Color tRed;
    int colorRandom;
    public static bool trueHit;
    public AudioSource travelingSound;
    bool init;
    /// <summary>
    /// Static, so it still names the last hit object after this bullet is gone; the effect camera
    /// keeps looking at it.
    /// </summary>
    public static GameObject hitGameObject;
    public BoxCollider thisCol;
    public GameObject noScopePanel;
    public static bool damagePlayer;
    void Awake(){

        reachedTarget = false;
        onceee = false;
        // touchUi has to be found while it is still active, since a tag lookup skips inactive
        // objects; it stays hidden for the flight and comes back on a hit.
        touchUi = GameObject.FindGameObjectWithTag("touch");
        touchUi.SetActive(false);


    }
    void Start()
    {
        damagePlayer = false;
        thisCol = GetComponent<BoxCollider>();
        init = false;
        // Nearly frozen time for the opening, which InitialCoroutine ramps up to 0.5.
        // Time.deltaTime is scaled, so the bullet's movement slows down along with it.
        Time.timeScale = 0.0005f;
        travelingSound = GetComponent<AudioSource>();
        // The int form of Random.Range leaves out the upper bound, so colorRandom is 1, 2 or 3,
        // one case each in ChangingBulletColor.
        colorRandom = Random.Range(1, 4);
        handBrake = false;
        collided = false;
        lunMera = false;
        camRandom = Random.Range(1, 3);
        collisions = 0;
        headShot = GameObject.FindGameObjectWithTag("headshot").GetComponent<AudioSource>();
        trueHit = false;
        lul = false;
        targetParent = Raycasting.targetparent;
        collisions = 0;
        hole = false;
        once = false;
        speed = 50f;
        target = GameObject.FindGameObjectWithTag("target");
        // Camera and Canvas are looked up by tag before they are deactivated, because a tag lookup
        // does not find inactive objects.
        Camera = GameObject.FindGameObjectWithTag("MainCamera");
        Canvas = GameObject.FindGameObjectWithTag("canvas");
        // Found by child index, so the panel must stay the first child of the canvas's third
        // child.
        noScopePanel = Canvas.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject;
        noScopePanel.SetActive(false);
        Canvas.SetActive(false);
        Camera.SetActive(false);
        deathTime = 1.5f;
       
			// The marker goes to the aimed point and is parented to the aimed object, so it
			// follows that object while the bullet flies.
			target.transform.position = Raycasting.target;
			target.transform.SetParent (targetParent.transform);
			// Both shot kinds aim the same way and clear both flags. With neither flag set, the
			// first aim happens in Update.
			if (Raycasting.headShot) {
                transform.LookAt (new Vector3 (target.transform.position.x, target.transform.position.y, target.transform.position.z));
			Raycasting.headShot = false;
				Raycasting.bodyShot = false;
			}

			if (Raycasting.bodyShot) {

                transform.LookAt (new Vector3 (target.transform.position.x, target.transform.position.y, target.transform.position.z));
				Raycasting.headShot = false;
				Raycasting.bodyShot = false;
			}

		
		
		slowMo = false;
        bulletStop = false;
        ChangingBulletColor();
    }

    bool reachedTarget;
    bool onceee;
    void Update()
    {
        if (target != null)
        {
            distance = Vector3.Distance(transform.position, target.transform.position);
        }
        // A new InitialCoroutine starts every frame. After its short wait, each copy nudges the
        // time scale until one of them sets init.
        StartCoroutine(InitialCoroutine());
        ChangingBulletColor();
        if (distance > 5f && target != null)
        {
            transform.LookAt(new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z));

            
        }
        // After a hit, target is null and distance keeps its last value, so this keeps setting
        // 0.05. The effectCam block below then overrides it with 0.5.
        if (distance < 5f)
        {
            if (target != null)
            {

                transform.LookAt(new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z));
            }

            Time.timeScale = 0.05f;
           
        }
        // Closer than 0.2 counts as a hit without any physics contact, and reachedTarget makes this
        // fire once.
        if (distance <= 0.2f && !reachedTarget)
        {
            target.transform.parent = null;
            ProximityCollision();
            reachedTarget = true;
        }
        if (effectCam.gameObject.activeInHierarchy && hitGameObject != null)
        {
            Time.timeScale = 0.5f;
            effectCam.gameObject.transform.LookAt(hitGameObject.transform.position);
        }

        if (!handBrake)
        {
            // The bullet moves by speed × scaled deltaTime. At a time scale of 0.05 and a 0.02 s
            // real frame, deltaTime is 0.001, so it moves 0.05 units. Once a hit sets speed to 0,
            // it stops.
            transform.Translate(Vector3.forward * speed * Time.deltaTime);
            bulletMesh.transform.Rotate(0, 0, speed * 200);
        }

        if (effectCam.gameObject.activeInHierarchy)
        { 
            if(!once) {

                effectCam.transform.LookAt(hitGameObject.transform.position);
                once = true;

            }
            // deathTime counts down in scaled time, so 1.5 s at a time scale near 0.5 lasts about
            // 3 real seconds.
            if (deathTime > 0)
            {
                

                    if (!slowMo)
                    {
                        Time.timeScale = 0.5f;
                        slowMo = true;
                    }
                    deathTime -= Time.deltaTime;
                    Time.timeScale += 0.00001f;
                
               
            }
            // Destroys the parent, so the bullet has to be spawned under a parent object.
            if (deathTime <= 0)
            {
                Time.timeScale = 1f;
                Camera.SetActive(true);
                Canvas.SetActive(true);
                Time.timeScale = 1;
                noScopePanel.SetActive(true);
                Destroy(transform.parent.gameObject);

            }
        }
    }

    /// <summary>
    /// Ends the flight on a physics contact. Only the tags head and body deal damage, 100 each,
    /// through the CharacterGenericHandler on or above the hit object. A headshot also plays its
    /// sound and leaves Raycasting.headShot set.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        speed = 0;
        mainCamera.SetActive(false);
      
        touchUi.SetActive(true);
        effectCam.gameObject.SetActive(true);
        trueHit = true;
        hitGameObject = col.gameObject;
        if (col.gameObject.tag == "head")
        {
            Raycasting.headShot = true;
            hitGameObject.GetComponentInParent<CharacterGenericHandler>().health -= 100;
            headShot.Play();

        }
        if (col.gameObject.tag == "body")
        {
            Raycasting.headShot = false;
            hitGameObject.GetComponentInParent<CharacterGenericHandler>().health -= 100;
        }
        
        // With the collider disabled and the Rigidbody destroyed, no later contact can run this
        // again.
        thisCol.enabled = false;
        Player_Controller.detected = 2;
        travelingSound.Stop();
        target = null;
        lunMera = false;
        trueHit = true;
        collided = true;
        speed = 0;
        Canvas.SetActive(true);
        Destroy(GetComponent<Rigidbody>());
        Instantiate(impactEffect, col.transform.position, col.transform.rotation);
        Instantiate(bloodeffect, col.transform.position, col.transform.rotation);
        Instantiate(bloodeffect, col.transform.position, col.transform.rotation);
        bulletMesh.SetActive(false);
        Camera.SetActive(true);
        Time.timeScale = 0.5f;

    }

    /// <summary>
    /// After 2 scaled seconds, brings back the camera and canvas and destroys this object itself,
    /// not its parent.
    /// </summary>
    IEnumerator PracticeEnder()
    {
        yield return new WaitForSeconds(2f);
        Camera.SetActive(true);
        Canvas.SetActive(true);
        Destroy(gameObject);
    }
    /// <summary>
    /// Writes to the shared material assets, so every renderer that uses them changes as well. It
    /// runs every frame, but colorRandom changes only in Start.
    /// </summary>
    void ChangingBulletColor()
    {

        switch (colorRandom)
        {
            case 1:
                bulletBack.color = orange;
                trailColor.SetColor("_TintColor", tOrange);
                break;
            case 2:
                bulletBack.color = blue;
                trailColor.SetColor("_TintColor", tblue);
                break;

            case 3:
                bulletBack.color = red;
                trailColor.SetColor("_TintColor", tRed);
                break;

        }




    }

    /// <summary>
    /// Example: at a time scale of 0.4 with deltaTime 0.1, one step gives 0.6. That is clamped to
    /// 0.5 and sets init, which ends the ramp for every later copy.
    /// </summary>
    IEnumerator InitialCoroutine()
    {
        yield return new WaitForSeconds(0.0005f);
        if (!init)
        {
            if (Time.timeScale < 0.5f)
            {
                Time.timeScale += Time.deltaTime * 2;
            }

            if (Time.timeScale >= 0.5f)
            {
                Time.timeScale = 0.5f;
                init = true;

            }
        }
    }

    /// <summary>
    /// Ends the flight the same way as OnCollisionEnter, but without a contact. The hit object is
    /// Raycasting.targetparent and the shot kind comes from Raycasting.headShot. Either branch
    /// deals 100 damage; only a headshot plays the sound.
    /// </summary>
    void ProximityCollision()
    {
        speed = 0;
        mainCamera.SetActive(false);
        // Update calls this while reachedTarget is still false, so it unparents the marker again
        // and sets the flag itself.
        if (!reachedTarget)
        {
            target.transform.parent = null;
            reachedTarget = true;
        }

        touchUi.SetActive(true);
        effectCam.gameObject.SetActive(true);
        trueHit = true;
        hitGameObject = Raycasting.targetparent;
        if (Raycasting.headShot)
        {
            Raycasting.headShot = true;
            hitGameObject.GetComponentInParent<CharacterGenericHandler>().health -= 100;
            headShot.Play();

        }
        if (!Raycasting.headShot)
        {
            Raycasting.headShot = false;
            hitGameObject.GetComponentInParent<CharacterGenericHandler>().health -= 100;
        }

        thisCol.enabled = false;
        Player_Controller.detected = 2;
        travelingSound.Stop();
        target = null;
        lunMera = false;
        trueHit = true;
        collided = true;
        speed = 0;
        Canvas.SetActive(true);
        Destroy(GetComponent<Rigidbody>());
        Instantiate(impactEffect, hitGameObject.transform.position, hitGameObject.transform.rotation);
        Instantiate(bloodeffect, hitGameObject.transform.position, hitGameObject.transform.rotation);
        Instantiate(bloodeffect, hitGameObject.transform.position, hitGameObject.transform.rotation);
        bulletMesh.SetActive(false);
        Camera.SetActive(true);
        Time.timeScale = 0.5f;

    }
}

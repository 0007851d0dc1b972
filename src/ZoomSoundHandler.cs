/*
 * Plays a zoom sound when the tagged camera's field of view changes. Each frame compares it with
 * the last value seen, plays zoomIn when it has narrowed and zoomOut when it has widened, then
 * stores the new value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZoomSoundHandler : MonoBehaviour
{
    public Camera zoomCamera;

    public AudioSource zoomSound;
    public AudioClip zoomIn, zoomOut;

    float currentFov;
    // Start is called before the first frame update
    void Start()
    {
        // Any camera assigned in the Inspector is replaced here; the tagged object must have a
        // Camera.
        zoomCamera = GameObject.FindGameObjectWithTag("GPCamera").GetComponent<Camera>();
        currentFov = zoomCamera.fieldOfView;
    }

    // Update is called once per frame
    void Update()
    {
        // For example, a change from 60 to 40 plays zoomIn once, since currentFov is updated at
        // once.
        if (zoomCamera.fieldOfView < currentFov) {
            
            currentFov = zoomCamera.fieldOfView;
            zoomSound.PlayOneShot(zoomIn);
        }
        if (zoomCamera.fieldOfView > currentFov) {
            
            currentFov = zoomCamera.fieldOfView;
            zoomSound.PlayOneShot(zoomOut);
        }
    }
    IEnumerator ZoomingSoundCorutie() {
        yield return new WaitForSeconds(0.2f);
        zoomSound.PlayOneShot(zoomIn);
    }
}

/*
 * Deactivates its object, rather than destroying it, once more than timeout seconds have passed.
 */
using UnityEngine;

public class DestroySelf : MonoBehaviour {

    float time;

    public float timeout = 0.5f;

	void Update () {
	    time += Time.deltaTime;
        if (time > timeout)
        {
            // Zeroing the timer lets a reenabled object count down again from the start.
            time = 0;
            gameObject.SetActive(false);
        }
	}

    public void SetTimeOut(float t)
    {
        timeout = t;
    }

    public void ResetTime()
    {
        time = 0;
    }
}

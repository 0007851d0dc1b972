/*
 * Switches the attached Light on and off, holding each state for at least time seconds.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour
{
    float timer;
    public float time = 0.05f;
    void Start()
    {
        timer = time;
        // Started by name, so the string must match the coroutine's method name.
        StartCoroutine("Flicker");
    }
    IEnumerator Flicker()
    {
        while (true)
        {
            GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
            // With time 0.05 and 0.02 s frames, the timer goes 0.03, 0.01, then -0.01, so each
            // state lasts three frames.
            do
            {
                timer -= Time.deltaTime;
                yield return null;
            } while (timer > 0.0f);
            timer = time;
        }
    }
}

/*
 * On each physics step while shake is positive, places camera1 at a random local offset within
 * shakeamount of its parent.
 */
using UnityEngine;

public class CameraSHake : MonoBehaviour
{

    public GameObject camera1;

    public float shakeamount;
    public float shake;
    public float decreasefactor;

    private void FixedUpdate()
    {
        Shake();
    }

    public void Shake()
    {
        if (shake > 0)
        {
            camera1.transform.localPosition = Random.insideUnitSphere * shakeamount;
            // In FixedUpdate, deltaTime is the fixed step, so shake 1 with a decreasefactor of 2
            // lasts 0.5 seconds.
            shake -= Time.deltaTime * decreasefactor;
            // When the time runs out, camera1 comes back to rest at its parent.
            if (shake <= 0)
            {
                camera1.transform.localPosition = Vector3.zero;
            }
        }
        else
        {
            // Clamps a negative shake to zero.
            shake = 0f;
        }
    }
}

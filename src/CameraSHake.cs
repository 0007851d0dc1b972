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
            // The offset is local, so camera1 shakes around its parent. shake counts down by
            // decreasefactor per second.
            camera1.transform.localPosition = Random.insideUnitSphere * shakeamount;
            shake -= Time.deltaTime * decreasefactor;
        }
        else
        {
            shake = 0f;
        }
    }
}

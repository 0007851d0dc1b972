/*
 * Runs a step-by-step tutorial for mission 1, when the "currentmission" preference is 1, through
 * four panels in order: dragging, zoom, aim and shoot. Each public stop method hides the current
 * panel and shows the next; the zoom and aim hand-offs wait briefly in coroutines. The static
 * aimed counter links the zoom and aim steps: StoppingZoom sets it to 1, and Update starts the aim
 * hand-off once it reaches 3 while the aim panel is showing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour
{
    public GameObject tutorial;//main Script
    public GameObject draggingUi;//draggingUi
    public GameObject zoomUi;//zoomUi
    public GameObject AimUi;//aimReticle check
    public GameObject shootUi;//shootingUi 

    public static int aimed;
    // Start is called before the first frame update
    bool aimStepStarted;
    void Start()
    {
        aimStepStarted = false;
        tutorial.SetActive(true);
        aimed = 0;

    }

    // Update is called once per frame
    void Update()
    {
        if(aimed == 3 && AimUi.activeInHierarchy && aimStepStarted == false)
        {
            StartCoroutine(StoppingAim());
            aimStepStarted = true;
        }
    }

    public void DraggingStop()
    {
        if (PlayerPrefs.GetInt("currentmission") == 1)
        {

            draggingUi.SetActive(false);
            zoomUi.SetActive(true);
        }
    }
    public void ZoomingStop()
    {
        if (PlayerPrefs.GetInt("currentmission") == 1 && zoomUi.activeInHierarchy)
        {
            StartCoroutine(StoppingZoom());
        }
    }

    public void ShootingStop()
    {
        if (PlayerPrefs.GetInt("currentmission") == 1)
        {
            shootUi.SetActive(false);
            tutorial.SetActive(false);
        }
    }
    IEnumerator StoppingZoom()
    {
        if (PlayerPrefs.GetInt("currentmission") == 1)
        {
            yield return new WaitForSeconds(0.25f);
            zoomUi.SetActive(false);
            AimUi.SetActive(true);
            aimed = 1;
        }
    }
    IEnumerator StoppingAim()
    {
        if (PlayerPrefs.GetInt("currentmission") == 1)
        {
            yield return new WaitForSeconds(1f);
            AimUi.SetActive(false);
            shootUi.SetActive(true);
        }
    }
}

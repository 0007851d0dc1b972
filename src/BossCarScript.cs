/*
 * Drives a NavMeshAgent toward stop1 at speed 10. Within 3 units it halts the agent, and two
 * seconds later it activates target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class BossCarScript : MonoBehaviour
{
    public NavMeshAgent thisAgent;
    public Transform stop1;
    float distance;
    public GameObject target;
	void Start ()
    {
        thisAgent = GetComponent<NavMeshAgent>();
        thisAgent.SetDestination(stop1.position);
        thisAgent.speed = 10;
	}
	
	void Update ()
    {
        
        distance = Vector3.Distance(transform.position, stop1.position);

        if (distance <= 3f)
        {
            // A new coroutine starts on every frame spent within 3 units, and each one activates
            // target after its own wait.
            StartCoroutine(DropingClient());
        }

	}

    IEnumerator DropingClient()
    {
        thisAgent.speed = 0;
        yield return new WaitForSeconds(2f);
        target.SetActive(true);
    }
}

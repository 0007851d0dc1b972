using UnityEngine;

public class testingAnimation : MonoBehaviour
{
    public GameObject refeenceRagdoll;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Space replaces this object with the ragdoll prefab, keeping the same position and
        // rotation.
        if(Input.GetKeyDown(KeyCode.Space)) {
            Instantiate(refeenceRagdoll, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}

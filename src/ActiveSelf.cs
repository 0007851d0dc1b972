/*
 * Turns every captured descendant back on each time this object is enabled, then prints how many
 * there are.
 */
using UnityEngine;

public class ActiveSelf : MonoBehaviour
{
    Transform[] childs;

    private void Awake()
    {
        // Children that were inactive when Awake ran are left out of this list.
        childs = GetComponentsInChildren<Transform>();
      
    }

    private void OnEnable()
    {
        for (int i = 0; i < childs.Length; i++)
        {
            childs[i].gameObject.SetActive(true);
        }
        print(childs.Length + "@@@@@@@");
    }

}

using UnityEngine;

/// <summary>
/// Health of a target. A bullet takes 100; once health reaches 0 the target is dead.
/// </summary>
public class CharacterGenericHandler : MonoBehaviour
{
    public int health = 100;
    public bool dead;

    void Update()
    {
        if (health <= 0)
        {
            dead = true;
        }
    }
}

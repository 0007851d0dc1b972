using UnityEngine;

/// <summary>
/// Marks a pedestrian; Raycasting sets dead when the player shoots one.
/// </summary>
public class DoNotKillCafcs : MonoBehaviour
{
    public bool dead;
}

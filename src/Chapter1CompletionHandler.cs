/*
 * Each frame sets General.complete to true if any of the six assigned targets is dead. Nothing
 * here sets it back to false.
 */
using UnityEngine;

public class Chapter1CompletionHandler : MonoBehaviour
{
    public CharacterGenericHandler level1Target;
    public CharacterGenericHandler level2Target;
    public CharacterGenericHandler level3Target;
    public CharacterGenericHandler level4Target;
    public CharacterGenericHandler level5Target;
    public CharacterGenericHandler level6Target;

    void Update()
    {
        // All six fields must be assigned. An empty one throws here, and the remaining checks are
        // skipped for that frame.
        if (level1Target.dead)
        {
            General.complete = true;
            
        }
        if (level2Target.dead)
        {
            General.complete = true;
        }

        if (level3Target.dead)
        {
            General.complete = true;
        }
        if (level4Target.dead)
        {
            General.complete = true;
        }
        if (level5Target.dead)
        {
            General.complete = true;
        }
        if (level6Target.dead)
        {
            General.complete = true;
        }

    }
}

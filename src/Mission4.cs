/// <summary>
/// Set while mission 4's explosion is going on; MissionCompletionScript waits for it to clear.
/// </summary>
public static class Mission4
{
    public static bool explode;
}

/// <summary>
/// Mission state shared by the gameplay scripts: set once the mission's targets are down.
/// </summary>
public static class General
{
    public static bool complete;
    public static bool damageOff;
}

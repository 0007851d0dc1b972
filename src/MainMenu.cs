using UnityEngine;

/// <summary>
/// The main menu's component. Holds the settings and the scene the loading screen opens next, and
/// keeps connectionStatus in step with the phone's network for the cross-promotion banners.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public static int qualityLevel;
    public static float sensitivity;
    public static int leveltoload;
    public static bool connectionStatus;

    void Update()
    {
        connectionStatus = Application.internetReachability != NetworkReachability.NotReachable;
    }
}

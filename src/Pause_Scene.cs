using UnityEngine;

/// <summary>
/// The pause screen. Only the pause state lives here; the screen itself is not part of this
/// project yet.
/// </summary>
public class Pause_Scene : MonoBehaviour
{
    //-----------------------------------
    // Pause State
    //-----------------------------------
    public static bool isPause = false;
}

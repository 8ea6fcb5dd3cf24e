using UnityEngine;

/// <summary>
/// The level menu. Only the chosen level lives here; the menu screen itself is not part of this
/// project yet.
/// </summary>
public class Menu_GUI : MonoBehaviour
{
    //-----------------------------------
    // The Level The Player Chose (1 to 6)
    //-----------------------------------
    public static int LevelNo = 1;
}

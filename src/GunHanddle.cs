using UnityEngine;

/// <summary>
/// The player's gun: shoots along the player's aim and zooms the player's camera.
/// </summary>
public class GunHanddle : MonoBehaviour
{
    //-----------------------------------
    // Gun Config
    //-----------------------------------
    public float aimTolerance = 2f;
    public float zoomFieldOfView = 20f;

    Camera playerCamera;
    float normalFieldOfView;
    int zoomStep = 1;

    void Awake()
    {
        playerCamera = GetComponent<Camera>();
        normalFieldOfView = playerCamera.fieldOfView;
    }

    //-----------------------------------
    // Hits the first enemy within the aim tolerance; a miss hits nothing
    //-----------------------------------
    public void Shoot()
    {
        foreach (AS_BulletHiter enemy in FindObjectsOfType<AS_BulletHiter>())
        {
            if (Vector3.Angle(transform.forward, enemy.transform.position - transform.position) <= aimTolerance)
            {
                enemy.OnHit();
                return;
            }
        }
    }

    // FPSInputController flips isZoom just before this call.
    public void Zoom()
    {
        playerCamera.fieldOfView = FPSInputController.isZoom ? zoomFieldOfView / zoomStep : normalFieldOfView;
    }

    public void ZoomAdjust(int step)
    {
        zoomStep = step;
    }
}

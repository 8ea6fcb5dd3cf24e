using UnityEngine;

/// <summary>
/// On each enemy. The enemy's name is its radar marker ("0" to "10").
/// </summary>
public class AS_BulletHiter : MonoBehaviour
{
    //-----------------------------------
    // Destroyed Enemies, Their Count And Names
    //-----------------------------------
    public static int totalDestoryEnemy = 0;
    public static string enemyName = "";
    bool isDestroyed = false;

    // A hit destroys the enemy once: it is counted, its name recorded, and it leaves the scene.
    public void OnHit()
    {
        if (isDestroyed)
        {
            return;
        }
        isDestroyed = true;
        totalDestoryEnemy++;
        enemyName = enemyName + "," + gameObject.name;
        Destroy(gameObject);
    }
}

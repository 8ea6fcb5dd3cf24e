/*
 * Runs a touch-driven first-person level. It turns finger drags into aim input for the
 * FPSController and turns press-then-release taps on two on-screen buttons into GunHanddle shoot
 * and zoom calls. A coroutine raises a bar at a per-level rate and loads scene 8 once the bar
 * reaches its maximum. When the destroyed-enemy count reaches totalEnemy, it appends the next
 * level number to the PlayerPrefs "Level" string and loads scene 9. Awake caches the components,
 * Start sets the level-dependent rates before starting the coroutine, and OnGUI draws the HUD and
 * radar points. The static Pause_Scene.isPause flag freezes Update, the bar increments and most of
 * OnGUI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes Unity attach an FPSController, so the GetComponent call in Awake finds one; GunHanddle
/// carries no such requirement.
/// </summary>
[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake; Update sends it Shoot, Zoom and ZoomAdjust calls.
    /// </summary>
    GunHanddle gunHanddle;
    /// <summary>
    /// Cached in Awake; Update passes it per-touch aim deltas and the jump button state.
    /// </summary>
    FPSController FPSmotor;

    //-----------------------------------
    // Mobile Control Button
    //-----------------------------------
    public TouchScreenVal touchMove;
    /// <summary>
    /// Update calls only OnDragDirection(false) on it each frame.
    /// </summary>
    public TouchScreenVal touchAim;
    /// <summary>
    /// A press arms a shot and the later release fires it; OnGUI also draws this button.
    /// </summary>
    public TouchScreenVal2 touchShoot;
    /// <summary>
    /// Uses the same press-then-release pattern as touchShoot, but the release toggles isZoom.
    /// </summary>
    public TouchScreenVal1 touchZoom;
    public Texture2D zoomImageBg;

    /// <summary>
    /// Amount added to the bar on each coroutine tick, set per level by setIncrementTime; it stays
    /// 0 for a level number outside 1 to 6.
    /// </summary>
    int incrementTime = 0;
    //-----------------------------------
    // Zoom Public Static Variables
    //-----------------------------------
    public static bool isZoom = false;
    /// <summary>
    /// Static, so it persists across scene loads; Start does not reset it.
    /// </summary>
    public static bool isShootBtnPress = false;
    public static bool isZoomBtnPress = false;
    /// <summary>
    /// Cleared in Start and set by the first shot, with no reset in this class; until it is true
    /// OnGUI skips the health text and bar.
    /// </summary>
    bool isShoote = false;

    //-----------------------------------
    //  Flag Image Variable
    //------------------------------------
    public Texture2D ImgButton;
    public Texture2D ridar;
    /// <summary>
    /// Drawn once for each enemy id that setRidarPoints does not find among the destroyed names.
    /// </summary>
    public Texture2D ridarPoint;
    /// <summary>
    /// Its fontSize is overwritten on every OnGUI call to 3% of screen width, so any size set in
    /// the Inspector is replaced.
    /// </summary>
    public GUIStyle label;
    public GUIStyle pauseImage;

    //-----------------------------------
    //  Total Enemy
    //-----------------------------------
    public int totalEnemy;

    //------------------------------------
    //  Heaalth Bar
    //-----------------------------------
    float healtTime;
    /// <summary>
    /// Stays null until Start builds it, so Update and the coroutine depend on Start having run
    /// first.
    /// </summary>
    HealthSystem health_bar = null;
    public bool VerticleHealthBar = false;
    public Texture HealthBubbleTexture;
    public Texture levelBar;
    public Texture healthText;
    public Texture HealthTexture;
    public float HealthBubbleTextureRotation = 0f;

    //---------------------------------------
    // Player prefs Key 
    //---------------------------------------
    string Key = "Level";
    public static string value;

    //-----------------------------------
    // Touch Config Varialbes 
    //-----------------------------------
    public float TouchSensMult = 0.05f;

    /// <summary>
    /// Set false while any touch is moving and true when a touch ends; with several fingers, the
    /// last touch processed in a frame decides the value.
    /// </summary>
    public static bool isUp=true;

    /// <summary>
    /// The order matters here: the interval and increment must be set before healthDecrement
    /// starts, or its first wait and step would use 0.
    /// </summary>
    void Start()
    {
        setHealthTime();
        // Position scales with the screen but size does not: on 1920x1080 the bar sits at (76.8,
        // 86.4) and is always 250 by 20 pixels.
        health_bar = new HealthSystem(new Rect(Screen.width * 0.04f, Screen.height * 0.08f, 250f, 20f), VerticleHealthBar, HealthBubbleTexture, HealthTexture, HealthBubbleTextureRotation);

        //----------------------------------
        //  Setting of Config
        //----------------------------------
        isZoom = false;
        isShoote = false;
        transform.LookAt(transform.position);
        // isPause is static and would otherwise stay true if the previous scene was left while
        // paused.
        Pause_Scene.isPause = false;
        setIncrementTime();
        // The coroutine loops until this object is destroyed, for example by the scene loads it or
        // Update triggers.
        StartCoroutine(healthDecrement());

        //------------------------------------
        //  Frame Rate
        //------------------------------------
        Application.targetFrameRate = 60;
    }

    //------------------------------------------
    //AWAKE FUNCTION DEFINITION
    //------------------------------------------
    void Awake()
    {
        // Awake runs before Start, so both references are ready before the coroutine or Update use
        // them.
        FPSmotor = GetComponent<FPSController>();
        gunHanddle = GetComponent<GunHanddle>();
    }

    /// <summary>
    /// Seconds between bar ticks per level: 0.55 for level 1, 0.65 for levels 2 to 4, 0.7 for level
    /// 5 and 0.5 for level 6; any other level keeps 0.
    /// </summary>
    private void setHealthTime()
    {
        if (Menu_GUI.LevelNo == 1)
        {
            healtTime = .55f;
        }
        if (Menu_GUI.LevelNo == 2)
        {
            healtTime = 0.65f;
        }
        if (Menu_GUI.LevelNo == 3)
        {
            healtTime = 0.65f;
        }
        if (Menu_GUI.LevelNo == 4)
        {
            healtTime = 0.65f;
        }
        if (Menu_GUI.LevelNo == 5)
        {
            healtTime = 0.7f;
        }
        if (Menu_GUI.LevelNo == 6)
        {
            healtTime = 0.5f;
        }
    }

    /// <summary>
    /// Each tick first waits healtTime, then either loads scene 8 if the bar is at or above
    /// maxValue or, when not paused, adds incrementTime. For example, at level 1 with maxValue 100
    /// and a bar starting at 0, twenty ticks of 5 take about 11 seconds. While paused, ticks keep
    /// running but add nothing.
    /// </summary>
    IEnumerator healthDecrement()
    {
        while (true)
        {
            yield return new WaitForSeconds(healtTime);
            if (health_bar.getCurrentValue() >= health_bar.maxValue)
            {
                // The check uses >=, so the load fires even if an increment overshoots maxValue.
                Application.LoadLevel(8);
            }
            else if (health_bar.getCurrentValue() < health_bar.maxValue && !Pause_Scene.isPause)
            {
                health_bar.IncrimentBar(incrementTime);
            }

        }
    }

   /// <summary>
   /// Bar step per tick by level: 5, 3, 2, then 1 for levels 4 to 6. Combined with setHealthTime,
   /// level 2 adds 3 every 0.65 s.
   /// </summary>
   public void setIncrementTime()
    {
        if (Menu_GUI.LevelNo == 1)
        {
            incrementTime = 5;
        }
        if (Menu_GUI.LevelNo == 2)
        {
            incrementTime = 3;
        }
        if (Menu_GUI.LevelNo == 3)
        {
            incrementTime = 2;
        }
        if (Menu_GUI.LevelNo == 4)
        {
            incrementTime = 1;
        }
        if (Menu_GUI.LevelNo == 5)
        {
            incrementTime = 1;
        }
        if (Menu_GUI.LevelNo == 6)
        {
            incrementTime = 1;
        }
    }

    /// <summary>
    /// Order per frame: pause check, bar update, win check, touch aiming, then the shoot and zoom
    /// buttons.
    /// </summary>
    void Update()
    {
        // Returning here freezes aiming, buttons and the win check while paused.
        if (Pause_Scene.isPause == true)
        {
            return;
        }

        Debug.Log("Zoom " + isZoom + " Destroy Enemy " + AS_BulletHiter.totalDestoryEnemy);

        // Advances the bar's own state every unpaused frame, separate from the coroutine's
        // increments.
        health_bar.Update();
        // Compares a static counter kept by AS_BulletHiter with the Inspector value totalEnemy.
        if (AS_BulletHiter.totalDestoryEnemy >= totalEnemy)
        {
            // PlayerPrefs.GetString returns an empty string for a missing key, so the first
            // completion starts the list with "1". Finishing level 2 with no saved key writes
            // "1,3"; finishing level 3 afterwards gives "1,3,4".
            if (getLevel(Key).Equals(string.Empty))
            {
                string newLevel = "1," + (Menu_GUI.LevelNo + 1);
                saveLevel(Key, newLevel);
            }
            else
            {
                string newLevel = getLevel(Key) + "," + (Menu_GUI.LevelNo + 1);
                saveLevel(Key, newLevel);
            }
            // Scene index 9 is loaded in the same frame as the save.
            Application.LoadLevel(9);
        }

        if (Input.touchCount > 0)
        {
            // Every active touch is handled, so two moving fingers call Aim twice in one frame.
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Moved)
                {
                    isUp = false;
                    // The pixel delta is scaled by frame time: a 30-pixel drag at 60 fps gives 30
                    // × 1/60 = 0.5.
                    float x = touch.deltaPosition.x * Time.deltaTime;
                    float y = touch.deltaPosition.y * Time.deltaTime;
                    FPSmotor.Aim(new Vector2(x, y));
                    // Jump reads the legacy "Jump" input button, not a touch control.
                    FPSmotor.Jump(Input.GetButton("Jump"));
                }

                if (touch.phase == TouchPhase.Ended)
                {
                    isUp = true;
                    // A zero vector on release stops any aim motion left over from the last drag.
                    FPSmotor.Aim(new Vector2(0, 0));
                    FPSmotor.Jump(Input.GetButton("Jump"));
                }

            }
        }
        // Called every unpaused frame, whether or not the zoom button was used.
        gunHanddle.ZoomAdjust(1);
        touchAim.OnDragDirection(false);
        //----------------------------
        //  Shoot Button
        //----------------------------
        if (touchShoot.OnTouchPress())
        {
            // Only arms the shot; nothing fires until the release below.
            isShootBtnPress = true;
        }

        // Requiring the armed flag makes each press-and-release fire exactly one Shoot call.
        if (touchShoot.OnTouchRelease() && isShootBtnPress)
        {
            isShoote = true;
            gunHanddle.Shoot();
            isShootBtnPress = false;
        }

        if (touchZoom.OnTouchPress() )
        {
            isZoomBtnPress = true;
        }

        if (touchZoom.OnTouchRelease() && isZoomBtnPress)
        {
            // isZoom is flipped before ZoomAdjust and Zoom run, so any code reading it during
            // those calls sees the new state.
            isZoom = !isZoom;
            gunHanddle.ZoomAdjust(1);
            gunHanddle.Zoom();
            isZoomBtnPress = false;
        }
    }

    //----------------------------------
    //  Player Preferences
    //----------------------------------
    private string getLevel(string key)
    {
        // Returns an empty string when the key has never been saved, which Update relies on.
        return PlayerPrefs.GetString(key);
    }

    private void saveLevel(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    //------------------------------------
    // Set Ridar Points
    //------------------------------------
    public void setRidarPoints()
    {
        // Must run inside OnGUI, because GUI.DrawTexture only works there. The comma-separated
        // names of destroyed enemies are split into a list, and for the current level a point is
        // drawn for each id not yet in it. Each point is a square 5% of screen width (integer
        // math: 1920 × 5 / 100 = 96 pixels), placed at 75% of width plus a fixed pixel offset.
        string[] enemyNames = AS_BulletHiter.enemyName.Split(',');
        // Contains compares whole strings, so a destroyed "10" does not hide the point for "1".
        ArrayList list = new ArrayList();
        for (int i = 0; i < enemyNames.Length; i++)
        {
            list.Add(enemyNames[i]);
        }
        
            // Level 1 checks ids 1 to 4.
            if (Menu_GUI.LevelNo == 1)
            {
                if (!list.Contains("1"))
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.75f + 24, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
                }

                if (!list.Contains("2"))
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.75f + 42, Screen.height * .12f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
                }

                if (!list.Contains("3"))
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.75f + 56, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
                }

                if (!list.Contains("4"))
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.75f + 72, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
                }

            }
        

        // Level 2 checks ids 1 to 6, with different offsets from level 1 for some of the shared
        // ids.
        if (Menu_GUI.LevelNo == 2)
        {
            if (!list.Contains("1"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 24, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("4"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 72, Screen.height * .12f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("2"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 36, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("3"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 45, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("5"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 52, Screen.height * .11f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("6"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 40, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
        }

        // Level 3 checks ids 1 to 9.
        if (Menu_GUI.LevelNo == 3)
        {
            if (!list.Contains("1"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 24, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("4"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 72, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("2"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 36, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("3"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 48, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("5"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("6"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 40, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("7"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("8"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 84, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("9"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 90, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
        }

        // Level 4 adds id 0, checking 0 to 9.
        if (Menu_GUI.LevelNo == 4)
        {
            //----------------------------------
            // Ridar Points
            //----------------------------------
            if (!list.Contains("0"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 10, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("1"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 24, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("5"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 72, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("2"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 36, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("3"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 48, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("4"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("6"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 40, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("7"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("8"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 84, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("9"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 93, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

        }

        // Level 5 checks ids 0 to 10, eleven points in all.
        if (Menu_GUI.LevelNo == 5)
        {
            //----------------------------------
            // Ridar Points
            //----------------------------------
            if (!list.Contains("0"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 10, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("1"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 24, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("5"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 72, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("2"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 36, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("3"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 48, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("4"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("6"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 40, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("7"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("8"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 84, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("10"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 93, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("9"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 96, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
        }

        // Level 6 checks the same ids at the same positions as level 5; any level number outside 1
        // to 6 draws no points.
        if (Menu_GUI.LevelNo == 6)
        {
            //----------------------------------
            // Ridar Points
            //----------------------------------
            if (!list.Contains("0"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 10, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("1"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 24, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("5"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 72, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("2"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 36, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("3"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 48, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("4"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .20f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("6"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 40, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

            if (!list.Contains("7"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 60, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("8"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 84, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("10"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 93, Screen.height * .10f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }
            if (!list.Contains("9"))
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f + 96, Screen.height * .15f, Screen.width * 5 / 100, Screen.width * 5 / 100), ridarPoint);
            }

        }
    }


    /// <summary>
    /// The pause check comes first, so nothing is drawn while paused, including the radar and the
    /// on-screen buttons.
    /// </summary>
    void OnGUI()
    {
        //---------------------------------
        // Return on Pause Screen
        //--------------------------------
        if (Pause_Scene.isPause == true)
        {
            return;
        }
        // Top-right button 8% of width by 10% of height; a click sets the static pause flag and
        // calls AdManager.showUnityAd.
        if (GUI.Button(new Rect(Screen.width * .9f, Screen.height * .03f, Screen.width * 8 / 100, Screen.height * 10 / 100), "", pauseImage))
        {
            Pause_Scene.isPause = true;
            AdManager.showUnityAd();
        }

        //-----------------------------------
        // Setting Font Size And Drawing 
        // Level Label
        //-----------------------------------
        label.fontSize = Screen.width * 3 / 100;
        // On a 1920-pixel-wide screen the label font is 1920 × 3 / 100 = 57.
        GUI.Label(new Rect(Screen.width * .45f, 0f, Screen.width * .12f, Screen.height * .10f), "Level " + Menu_GUI.LevelNo, label);

        // Health text and bar appear only after the first shot has set isShoote.
        if (isShoote)
        {
            //--------------------------------
            // Draw Health text
            //--------------------------------
            GUI.DrawTexture(new Rect(Screen.width * 0.04f + 12, Screen.height * 0.02f, Screen.width * 8 / 100, Screen.height * 5 / 100), healthText);

            //--------------------------------
            // Drawing Healt Bar
            //--------------------------------
            health_bar.Initialize();
            // Initialize is called before DrawBar on every GUI pass while the bar is shown.
            health_bar.DrawBar();
        }

        //---------------------------------
        // Return on Pause Screen
        //--------------------------------
        if (GUI.Button(new Rect(Screen.width * .9f, Screen.height * .03f, Screen.width * 8 / 100, Screen.height * 10 / 100), "", pauseImage))
        {
            // Same rectangle and action as the earlier pause button, so clicking either path
            // pauses and shows an ad.
            Pause_Scene.isPause = true;
            AdManager.showUnityAd();
        }

      


        //----------------------------------
        //  Mobile Control Button
        //----------------------------------
        touchShoot.Draw();
        // Drawn after the bar and pause buttons, so the touch buttons appear on top of them.
        touchZoom.Draw();
        // Called last, so the radar points are drawn over everything else in this pass.
        setRidarPoints();
    }

}

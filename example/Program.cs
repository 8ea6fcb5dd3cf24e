// The example: plays the engine's part for one level. It loads the level's scene as the engine
// would from the scene file, then runs a frame for each line of typed input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// The player's object from the last Load; Play's show reports its position, turn and field of
    /// view from it, and the tests read it too.
    /// </summary>
    public static GameObject player;

    static void Main(string[] args)
    {
        int level;
        // Levels run 1 to 6 because Load indexes its enemy table by level.
        if (args.Length != 1 || !int.TryParse(args[0], out level) || level < 1 || level > 6)
        {
            Console.WriteLine("Usage: Example LEVEL (1 to 6), then one line a frame on standard input");
            return;
        }
        Load(level);
        string line;
        // Frames run until a scene is loaded (Application.LoadLevel moves loadedLevel from -1 to
        // its index and empties the scene) or standard input ends.
        while (Application.loadedLevel < 0 && (line = Console.ReadLine()) != null)
        {
            if (!Play(line))
            {
                Console.WriteLine("Cannot read: " + line);
            }
        }
    }

    //-----------------------------------
    // The Level's Scene
    //-----------------------------------
    public static FPSInputController Load(int level)
    {
        // Empties the previous scene and rewinds loadedLevel, so a scene loaded by an earlier win
        // or loss neither stops the frame loop nor leaves old objects behind.
        Engine.Clear();
        Application.loadedLevel = -1;
        Menu_GUI.LevelNo = level;
        Screen.width = 1280;
        Screen.height = 720;

        player = new GameObject("Player");
        // AddComponent runs Awake at once, so the Camera has to come first: GunHanddle's Awake
        // reads its field of view as the normal one.
        player.AddComponent<Camera>();
        player.AddComponent<FPSController>();
        player.AddComponent<GunHanddle>();
        FPSInputController input = player.AddComponent<FPSInputController>();
        // The inspector's art: blank placeholders named after their fields.
        foreach (FieldInfo field in typeof(FPSInputController).GetFields())
        {
            // Each texture and style field gets an object named after the field, and that name is
            // what GUI.draws records when it is drawn.
            if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D))
            {
                field.SetValue(input, new Texture2D { name = field.Name });
            }
            if (field.FieldType == typeof(GUIStyle))
            {
                field.SetValue(input, new GUIStyle { name = field.Name });
            }
        }
        // Move takes the left half of the 1280 by 720 screen and aim the right; the tests' shoot
        // touch (1170, 600) falls in the shoot button's 1100 to 1240 by 540 to 680, and their zoom
        // touch (1000, 600) in 950 to 1070 by 560 to 680.
        input.touchMove = new TouchScreenVal { area = new Rect(0, 0, 640, 720) };
        input.touchAim = new TouchScreenVal { area = new Rect(640, 0, 640, 720) };
        input.touchZoom = new TouchScreenVal1 { area = new Rect(950, 560, 120, 120), texture = new Texture2D { name = "touchZoom" } };
        input.touchShoot = new TouchScreenVal2 { area = new Rect(1100, 540, 140, 140), texture = new Texture2D { name = "touchShoot" } };

        // The enemies, named as the radar's markers, 20 m away and 12 degrees apart.
        int first = level < 4 ? 1 : 0;
        // Levels 1 to 3 number their enemies from 1 and levels 4 to 6 from 0: level 1 gives 1 to
        // 4, four enemies, and level 5 gives 0 to 10, eleven.
        int last = new int[] { 0, 4, 6, 9, 9, 10, 10 }[level];
        input.totalEnemy = last - first + 1;
        for (int i = 0; i < input.totalEnemy; i++)
        {
            // The integer halving centres the spread: with four enemies i - 2 runs -2 to 1, giving
            // bearings of -24, -12, 0 and 12 degrees, so enemy 3 of level 1 stands straight ahead.
            double bearing = (i - input.totalEnemy / 2) * 12 * Math.PI / 180;
            GameObject enemy = new GameObject((first + i).ToString());
            enemy.AddComponent<AS_BulletHiter>();
            // Bearing 0 lies along +z, the way Transform.forward points at yaw 0 and pitch 0.
            enemy.transform.position = new Vector3((float)(20 * Math.Sin(bearing)), 0, (float)(20 * Math.Cos(bearing)));
        }
        return input;
    }

    //-----------------------------------
    // One Line Of Typed Input; false when it cannot be read
    //-----------------------------------
    public static bool Play(string line)
    {
        List<Touch> touches = new List<Touch>();
        List<string> buttons = new List<string>();
        float seconds = 0;
        bool show = false;
        // All parts are read before anything reaches the engine, so a line with any unreadable
        // part plays no frame at all.
        foreach (string part in line.Split(';'))
        {
            string[] word = part.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float[] number = new float[4];
            TouchPhase phase;
            if (word.Length == 0)
            {
                continue;
            }
            else if (word[0] == "touch" && (word.Length == 4 || word.Length == 6) && Enum.TryParse(word[1], true, out phase) && Numbers(word, number))
            {
                // Typed from the top-left as the GUI draws; the engine reports touches from the bottom-left.
                touches.Add(new Touch { phase = phase, position = new Vector2(number[0], Screen.height - number[1]), deltaPosition = new Vector2(number[2], -number[3]) });
            }
            else if (word[0] == "jump" && word.Length == 1)
            {
                // The button is held for the first frame of this line only.
                buttons.Add("Jump");
            }
            else if (word[0] == "wait" && word.Length == 2 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
            }
            else if (word[0] == "show" && word.Length == 1)
            {
                // show only reports; it plays no frame, even when the line has other parts.
                show = true;
            }
            else
            {
                return false;
            }
        }
        if (show)
        {
            // These are the draws of the last frame played.
            GUI.draws.ForEach(Console.WriteLine);
            Console.WriteLine("Player at " + player.transform.position + ", turned " + player.transform.eulerAngles + ", field of view " + player.GetComponent<Camera>().fieldOfView);
            return true;
        }
        // Touches and buttons last one frame: the first frame sees them, then they are cleared for
        // the wait's frames.
        Input.touches = touches.ToArray();
        Input.buttons = buttons;
        Engine.Frame();
        Input.touches = new Touch[0];
        Input.buttons = new List<string>();
        // Counting from 1 takes in the frame just played, so the line spans about the given
        // seconds, at 60 frames a second wait 0.5 giving some 30 frames in all; a loaded scene
        // stops it early.
        for (int frame = 1; frame < seconds / Time.deltaTime && Application.loadedLevel < 0; frame++)
        {
            Engine.Frame();
        }
        return true;
    }

    /// <summary>
    /// Reads word[2] onward into number from index 0: a four-word touch fills x and y, a six-word
    /// one the drag as well; values not typed stay 0.
    /// </summary>
    static bool Numbers(string[] word, float[] number)
    {
        for (int i = 2; i < word.Length; i++)
        {
            // The invariant culture keeps a decimal point readable whatever the machine's locale.
            if (!float.TryParse(word[i], NumberStyles.Float, CultureInfo.InvariantCulture, out number[i - 2]))
            {
                return false;
            }
        }
        return true;
    }
}

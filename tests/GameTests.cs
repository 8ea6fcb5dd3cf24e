// Tests of what the player does, played through FPSInputController in the example's scene, then of
// the rules beneath. The game keeps its state in statics and the stand-in engine is global, so these
// run one at a time in this one class, and each starts by resetting that state.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Each press and release takes two lines, so two frames: the touch begins in one and ends in
    /// the next, inside the shoot or zoom button area that Example.Load lays out.
    /// </summary>
    const string Shoot = "touch began 1170 600", ShootRelease = "touch ended 1170 600";
    const string Zoom = "touch began 1000 600", ZoomRelease = "touch ended 1000 600";
    /// <summary>
    /// Takes over standard error, where Debug.Log writes, so the pause test can find the ad
    /// request.
    /// </summary>
    StringWriter log = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so these resets run before every test.
    /// </summary>
    public GameTests()
    {
        AS_BulletHiter.totalDestoryEnemy = 0;
        AS_BulletHiter.enemyName = "";
        Pause_Scene.isPause = false;
        FPSInputController.isShootBtnPress = false;
        FPSInputController.isZoomBtnPress = false;
        // Progress goes to a temp-folder file that is deleted first, so each test starts with
        // nothing stored.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "GameTests.PlayerPrefs.txt");
        File.Delete(PlayerPrefs.path);
        Console.SetError(log);
    }

    static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.True(Example.Play(line), line);
        }
    }

    //-----------------------------------
    //  What The Player Does
    //-----------------------------------
    [Fact]
    public void StartingALevelResetsZoomShotAndPauseAndSetsTheFrameRate()
    {
        // These are set away from their asserted starting values, so the checks below show that
        // the level's first frame resets them.
        FPSInputController.isZoom = true;
        Pause_Scene.isPause = true;
        Application.targetFrameRate = 30;
        Example.Load(2);
        Play("");
        Assert.False(FPSInputController.isZoom);
        Assert.False(Pause_Scene.isPause);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.DoesNotContain(GUI.draws, d => d.StartsWith("healthText"));
    }

    [Theory]
    [InlineData(1, 5, 0.55)]
    [InlineData(2, 3, 0.65)]
    [InlineData(3, 2, 0.65)]
    [InlineData(4, 1, 0.65)]
    [InlineData(5, 1, 0.7)]
    [InlineData(6, 1, 0.5)]
    public void TheBarFillsAtTheLevelsRateAndAFullBarLoses(int level, int step, double interval)
    {
        Example.Load(level);
        int frames = 0;
        // The 20000-frame cap ends the loop should no scene ever load.
        while (Application.loadedLevel < 0 && frames < 20000)
        {
            Engine.Frame();
            frames++;
        }
        // Start's frame, the ticks that fill to 200, and the tick that finds it full.
        int ticks = (200 + step - 1) / step + 1;
        Assert.Equal(1 + ticks * (int)Math.Round(interval * 60), frames);
        // Scene 8 is the one a full bar loads.
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void DraggingAimsLiftingStopsAndJumpLiftsThePlayer()
    {
        Example.Load(1);
        Transform player = Example.player.transform;
        // A drag at (700, 300) lies in the aim half; 720 right and 60 up as typed turn the view 12
        // degrees and pitch it to -1, which Transform.forward tilts upward.
        Play("touch moved 700 300 720 -60");
        Assert.Equal(12f, player.eulerAngles.y, 3);
        Assert.Equal(-1f, player.eulerAngles.x, 3);
        Play("touch ended 700 300");
        Assert.Equal(12f, player.eulerAngles.y, 3);
        // With jumpSpeed 5 and gravity 20 the player is about 5 * 0.1 - 10 * 0.01 = 0.4 up after
        // 0.1 s, and lands 0.5 s after the jump, inside the next wait.
        Play("touch moved 700 300 0 0; jump", "wait 0.1");
        Assert.True(player.position.y > 0.2f);
        Play("wait 1");
        Assert.Equal(0f, player.position.y);
    }

    [Fact]
    public void PressAndReleaseOnShootDestroysTheEnemyInAimAndShowsTheBar()
    {
        Example.Load(1);
        Play(Shoot, ShootRelease);
        Assert.Equal(1, AS_BulletHiter.totalDestoryEnemy);
        // Of level 1's enemies 1 to 4 only 3 stands at bearing 0; the name list starts with a
        // comma because each hit adds one before its name.
        Assert.Equal(",3", AS_BulletHiter.enemyName);
        Assert.DoesNotContain(Engine.objects, o => o.name == "3");
        Assert.Contains(GUI.draws, d => d.StartsWith("healthText"));
        Assert.Contains(GUI.draws, d => d.StartsWith("HealthTexture"));
    }

    [Fact]
    public void PressAndReleaseOnZoomTogglesTheFieldOfView()
    {
        Example.Load(1);
        Camera camera = Example.player.GetComponent<Camera>();
        Play(Zoom, ZoomRelease);
        Assert.True(camera.fieldOfView < 60f);
        Play(Zoom, ZoomRelease);
        Assert.Equal(60f, camera.fieldOfView);
    }

    [Fact]
    public void KillingEveryEnemySavesProgressAndLoadsTheWin()
    {
        Example.Load(1);
        // At 720 per 12 degrees the turns aim at -24 (enemy 1), then -12 (enemy 2) and, on the
        // next line, +12 (enemy 4), each shot once after the first at 3.
        Play(Shoot, ShootRelease, "touch moved 700 300 -1440 0", Shoot, ShootRelease, "touch moved 700 300 720 0", Shoot, ShootRelease);
        Play("touch moved 700 300 1440 0", Shoot, ShootRelease);
        Assert.Equal(-1, Application.loadedLevel);
        // The last kill does not load the win within its own line's frames; one more frame loads
        // scene 9 and stores "1,2".
        Play("");
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal("1,2", PlayerPrefs.GetString("Level"));
    }

    [Fact]
    public void PauseButtonRequestsAnAdAndStopsInputHudWinCheckAndFilling()
    {
        FPSInputController input = Example.Load(1);
        // An ending touch clicks where it lifts, as Engine.Frame turns ended touches into GUI
        // clicks; this click at (1200, 50) is asserted to pause.
        Play("touch ended 1200 50");
        Assert.True(Pause_Scene.isPause);
        Assert.Contains("Ad requested", log.ToString());
        // With no enemies the win check would pass at once, so staying at -1 through 30 s shows
        // that while paused the win check, the shooting and the filling all stop.
        input.totalEnemy = 0;
        Play(Shoot, ShootRelease, "wait 30");
        Assert.Equal(0, AS_BulletHiter.totalDestoryEnemy);
        Assert.Empty(GUI.draws);
        Assert.Equal(-1, Application.loadedLevel);
    }

    [Fact]
    public void HudShowsTheLevelTheButtonsAndARadarMarkerPerEnemy()
    {
        Example.Load(3);
        Play("");
        Assert.Contains(GUI.draws, d => d.StartsWith("Level 3 "));
        Assert.Contains(GUI.draws, d => d.StartsWith("touchShoot "));
        Assert.Contains(GUI.draws, d => d.StartsWith("touchZoom "));
        // Level 3 has enemies 1 to 9, so nine markers.
        Assert.Equal(9, GUI.draws.Count(d => d.StartsWith("ridarPoint ")));
    }

    //-----------------------------------
    //  The Rules Beneath
    //-----------------------------------
    [Fact]
    public void AReleaseWithoutAPressAndAMissDestroyNothing()
    {
        Example.Load(1);
        Play(ShootRelease);
        Assert.Equal(0, AS_BulletHiter.totalDestoryEnemy);
        // A 6-degree turn leaves every enemy beyond the 2-degree aim tolerance, the nearest being
        // 6 degrees off.
        Play("touch moved 700 300 360 0", Shoot, ShootRelease);
        Assert.Equal(0, AS_BulletHiter.totalDestoryEnemy);
        Assert.Equal(4, Engine.objects.Count(o => o.GetComponent<AS_BulletHiter>() != null));
    }

    [Fact]
    public void AWinAppendsTheNextLevelToStoredProgress()
    {
        // Stored progress "1,3" with level 3 won gains the next level, 4, at its end.
        PlayerPrefs.SetString("Level", "1,3");
        Example.Load(3);
        // Nine destroyed equals level 3's nine enemies, so the first frame finds the level won.
        AS_BulletHiter.totalDestoryEnemy = 9;
        Play("");
        Assert.Equal("1,3,4", PlayerPrefs.GetString("Level"));
    }

    [Fact]
    public void TheRadarHidesExactlyTheDestroyedMarkers()
    {
        Example.Load(5);
        // Level 5 has eleven markers, 0 to 10; hiding 1 and 10 leaves nine, so each name hides
        // only its own marker and no other.
        AS_BulletHiter.enemyName = ",1,10";
        Play("");
        Assert.Equal(9, GUI.draws.Count(d => d.StartsWith("ridarPoint ")));
    }
}

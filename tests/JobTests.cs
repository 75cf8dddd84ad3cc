using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//one test a job, through the example's levels and the real scripts, with input as the example takes it
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets a fresh writer and Count sees
    /// only that test's output.
    /// </summary>
    StringWriter log = new();

    /// <summary>
    /// GameObject.all is not cleared here; the Program.Load that starts each test drops every
    /// object not marked kept.
    /// </summary>
    public JobTests()
    {
        Console.SetOut(log);
        Input.held = new();
        Application.quit = false;
        CreateAmmo.ammoCount = Scoreholder.score = 0;
        Scoreholder.multiplier = 1;
    }

    static void Run(params string[] lines) => Array.ForEach(lines, Program.Step);
    /// <summary>
    /// Last picks the newest object with that name when several exist.
    /// </summary>
    static GameObject Find(string name) => GameObject.all.Last(g => g.name == name);
    static T Part<T>(string name) => Find(name).parts.OfType<T>().First();
    static Vector3 At(string name) => Find(name).transform.position;
    static bool Alive(GameObject g) => GameObject.all.Contains(g);
    /// <summary>
    /// The pattern is a regular expression, so "\n" in it matches the line break between two
    /// consecutive log lines and checks their order.
    /// </summary>
    int Count(string line) => Regex.Matches(log.ToString(), line).Count;

    //a cube from the spawner's prefab, put in a known place
    static GameObject Cube(float x, float y, float z) => ((Transform)UnityEngine.Object.Instantiate(Part<Create>("Spawner").newObject, new Vector3(x, y, z), System.Numerics.Quaternion.Identity)).gameObject;

    //runs frames; the lengths of the runs of 0s and 1s that read gives, from a first 0
    static int[] Blinks(int frames, Func<object> read)
    {
        // Each frame runs with no input and appends what read returns; alphas
        // 0,0,0,0,0,1,1,1,1,1,0 give "00000111110" and so the runs [5, 5, 1].
        var s = string.Concat(Enumerable.Range(0, frames).Select(i => { Run(""); return read(); }));
        Assert.StartsWith("0", s);
        return Regex.Matches(s, "0+|1+").Select(m => m.Length).ToArray();
    }

    [Fact]
    public void TitleFire1LoadsLevel1()
    {
        Program.Load(0);
        // Three frames with nothing held leave the title screen in place.
        Run("*3");
        Assert.Equal(0, Application.loadedLevel);
        Run("Fire1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StartTextBlinks()
    {
        Program.Load(0);
        // The first four runs of hidden and shown frames each last 5 or 6 frames, which is 0.5 to
        // 0.6 s at 0.1 s a frame.
        Assert.All(Blinks(30, () => Part<GUITexture>("StartText").color.a)[..4], n => Assert.InRange(n, 5, 6));
    }

    [Fact]
    public void CursorIsHidden()
    {
        Screen.showCursor = true;
        Program.Load(0);
        Run("");
        Assert.False(Screen.showCursor);
    }

    [Fact]
    public void EscapeQuitsOnAnyLevel()
    {
        for (int n = 0; n < 5; n++)
        {
            Application.quit = false;
            Program.Load(n);
            Run("escape *3");
            Assert.True(Application.quit);
        }
        // Each of the five levels must log its ESC line followed, after whitespace, by the "quit"
        // that Application.Quit prints.
        Assert.Equal(5, Count("ESC\\s+quit"));
    }

    [Fact]
    public void EnemiesSpawnInMirroredPairs()
    {
        Program.Load(1);
        // No enemy appears in the first 14 frames after the load; the 15th frame spawns a pair
        // with a single log line.
        Run("*14");
        Assert.Equal(0, Count("Cubes created"));
        Run("");
        var cubes = GameObject.all.Where(g => g.tag == "Enemy").Select(g => g.transform).ToArray();
        Assert.Equal((2, 1), (cubes.Length, Count("Cubes created")));
        // The pair is mirrored across x = 0 at height 0, and their forward vectors are mirrored in
        // x.
        Assert.Equal(cubes[0].position, new Vector3(-cubes[1].position.x, 0, cubes[1].position.z));
        Assert.Equal(cubes[0].forward.x, -cubes[1].forward.x, 5);
        Run("*15");
        Assert.Equal(4, GameObject.all.Count(g => g.tag == "Enemy"));
    }

    [Fact]
    public void EnemiesFlyAndSpin()
    {
        Program.Load(1);
        var flying = Cube(20, 0, 0);
        var high = Cube(20, 35.8f, 10);
        var pair = new[] { Cube(-20, 0, 0), Cube(-20, 0.2f, 0) };
        var hit = Cube(40, 0, 0);
        var box = new GameObject("Box", new SphereCollider()) { transform = { position = new Vector3(40, 0, 0) } };
        // After 10 frames (1 s), the free cube has sunk to about y = 5 and is pitched down by 10
        // degrees, since sin(pi/18) is the y part of its forward vector.
        Run("*10");
        Assert.InRange(flying.transform.position.y, 4.9f, 5);
        Assert.Equal(-MathF.Sin(MathF.PI / 18), flying.transform.forward.y, 3);
        // Two touching cubes and a cube beside a plain collider survive; only the cube at (40, 0,
        // 0) is removed, with one "cube hit!" line.
        Assert.True(Alive(pair[0]) && Alive(pair[1]) && Alive(box));
        Assert.False(Alive(high) || Alive(hit));
        Assert.Equal(1, Count("cube hit!"));
    }

    [Fact]
    public void PlayerMovesWithinBounds()
    {
        Program.Load(1);
        // Three frames with both axes at 1 move the camera +0.5 in x and -0.5 in y per frame, from
        // (0, 10, -20) to (1.5, 8.5, -20).
        Run("Horizontal=1 Vertical=1 *3");
        Assert.Equal(new Vector3(1.5f, 8.5f, -20), At("Camera"));
        // Twenty frames pushing left stop at x = -5 instead of reaching -8.5.
        Run("Horizontal=-1 *20");
        Assert.Equal(-5, At("Camera").x);
        Find("Camera").transform.position = new Vector3(0, 10, -10);
        Run("");
        // One frame moves a camera placed at z = -10 to z = -14, and one placed at z = -30 to z =
        // -24.
        Assert.Equal(-14, At("Camera").z);
        Find("Camera").transform.position = new Vector3(0, 10, -30);
        Run("");
        Assert.Equal(-24, At("Camera").z);
        Cube(0, 10, -24);
        Run("");
        Assert.Equal(1, Count("auts"));
    }

    [Fact]
    public void Fire1DropsAmmoUpToMaxAmmo()
    {
        Program.Load(1);
        Run("Fire1", "*3");
        // The shot starts at y = 9.5 and is 3 lower after the frames that follow, at the camera's
        // x and z.
        Assert.Equal(new Vector3(0, 9.5f - 3, -20), At("Ammo(Clone)"));
        Assert.Equal((1, 1), (Count("Ammo created\nsound shot"), Application.loadedLevel));
        // With the ammo count set to 10, Fire1 creates nothing new.
        CreateAmmo.ammoCount = 10;
        Run("Fire1");
        Assert.Equal(1, Count("Ammo created"));
        //shots in flight when a level loads free their slots
        Program.Load(2);
        Run("", "Fire1");
        Assert.Equal(2, Count("Ammo created"));
    }

    [Fact]
    public void AmmoHitsAndMisses()
    {
        Program.Load(1);
        Cube(0, 5, -20);
        Run("Fire1", "*4");
        // A hit logs then plays the hit sound, adds 1 to the score, removes the shot and gives
        // back its slot.
        Assert.Equal((1, 1, 0), (Count("ammo hit!\nsound hit"), Scoreholder.score, CreateAmmo.ammoCount));
        Assert.DoesNotContain(GameObject.all, g => g.name == "Ammo(Clone)");
        Run("Fire1", "*15");
        // A miss logs once and gives back the slot without scoring.
        Assert.Equal((1, 1, 0), (Count("ammo out of bounds"), Scoreholder.score, CreateAmmo.ammoCount));
    }

    [Fact]
    public void ScoreShowsAndSurvivesLoads()
    {
        Program.Load(1);
        var score = Find("Score");
        Scoreholder.score = 3;
        Scoreholder.multiplier = 2;
        Program.Load(2);
        Run("");
        Assert.True(Alive(score));
        // The score field stays 3 while the text shows 3 * 2 = 6, so the multiplier is applied
        // only on display.
        Assert.Equal((3, "Score: 6", Color.white), (Scoreholder.score, Part<GUIText>("Score").text, Part<GUIText>("Score").material.color));
    }

    [Fact]
    public void PlayerHitLoadsScoreScreen()
    {
        Program.Load(1);
        Run("Horizontal=1 Vertical=-1 *2");
        // After two frames the Player object sits where the camera is.
        Assert.Equal(At("Camera"), At("Player"));
        Cube(1, 11, -20);
        Run("");
        Assert.Equal((1, 4), (Count("hit!\nsound ouch"), Application.loadedLevel));
    }

    [Fact]
    public void BackWallRemovesWhatTouchesIt()
    {
        Program.Load(1);
        // The box is 2 units from the Wall's centre, under the sum of the radii (2 + 0.5), and it
        // has a Rigidbody, so the contact counts.
        var box = new GameObject("Box", new SphereCollider(), new Rigidbody()) { transform = { position = new Vector3(0, 10, 2) } };
        Run("");
        Assert.False(Alive(box));
    }

    [Fact]
    public void LaserShowsWhileMouseHeld()
    {
        Program.Load(1);
        Run("mouse=400,300 mouse0");
        var line = Part<LineRenderer>("Camera");
        // The screen centre (400, 300) casts a ray straight along the camera's forward direction.
        Assert.Equal((true, At("Camera"), new Vector3(0, 10, -3)), (line.enabled, line.points[0], line.points[1]));
        Run("mouse=0,0");
        Assert.True(line.enabled);
        Run("mouse=400,300");
        Assert.False(line.enabled);
    }

    [Fact]
    public void FollowerFacesTargetAndJumpSwitches()
    {
        Program.Load(1);
        Run("");
        // Strings compare the vectors after ToString rounds them to two decimals.
        Assert.Equal("(-0.24, 0, -0.97)", Find("Follower").transform.forward.ToString());
        Run("Jump", "");
        Assert.Equal("(-0.22, -0.44, -0.87)", Find("Follower").transform.forward.ToString());
    }

    [Fact]
    public void LevelTimerLoadsNextLevel()
    {
        Program.Load(1);
        for (int n = 2; n <= 4; n++)
        {
            //out of the cubes' reach
            Run("Vertical=-60", "*597");
            Assert.Equal(n - 1, Application.loadedLevel);
            Run("*4");
            Assert.Equal(n, Application.loadedLevel);
        }
    }

    [Fact]
    public void ScoreScreenFire1BackToTitleAfterTwoSeconds()
    {
        Program.Load(4);
        Scoreholder.score = 5;
        // Fire1 in the first frame and in the following 19 frames (under 2 s) is ignored; the next
        // Fire1 returns to the title and resets the score.
        Run("Fire1", "*19");
        Assert.Equal((4, 5), (Application.loadedLevel, Scoreholder.score));
        Run("Fire1");
        Assert.Equal((0, 0), (Application.loadedLevel, Scoreholder.score));
    }

    [Fact]
    public void ScoreScreenButtonBlinks()
    {
        Program.Load(4);
        var runs = Blinks(120, () =>
        {
            // The button texture is drawn exactly when MyGui is enabled, because Frame skips OnGUI
            // for disabled behaviours.
            Assert.Equal(Part<MyGui>("Button").enabled, GUI.drawn.Contains("button"));
            return GUI.drawn.Count;
        });
        // The first four blinks each last 25 to 27 frames, about 2.5 s.
        Assert.All(runs[..4], n => Assert.InRange(n, 25, 27));
    }

    [Fact]
    public void HiScoreTextIsWhite()
    {
        Program.Load(4);
        Run("");
        Assert.Equal(Color.white, Part<GUIText>("HiScore").material.color);
    }
}

// The start: does the host's part. It builds the five levels in code, runs a frame a line of typed input and prints what the game shows.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Load runs one frame right away; Frame builds a pending level only at the end of that
        // frame, so level 0 exists before the first input line.
        Load(0);
        string line;
        // The loop ends when input runs out or when a script calls Application.Quit.
        while (!Application.quit && (line = Console.ReadLine()) != null)
            Step(line);
    }

    public static void Load(int n)
    {
        // Frame calls build(level) after it drops every object that is not kept, so Build only
        // adds what is new for that level.
        Application.build = Build;
        Application.LoadLevel(n);
        Application.Frame();
    }

    //one line: the words held in a frame, a last word *N for N frames; ? prints the scene
    public static void Step(string line)
    {
        // RemoveEmptyEntries ensures that each word has at least one character, so words[^1][0]
        // below cannot fail.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        if (line.Trim() == "?")
        {
            Show();
            return;
        }
        int n = 1;
        // "Fire1 *3" gives n = 3 and words ["Fire1"]; a line of only "*5" runs five frames with
        // nothing held.
        if (words.Count > 0 && words[^1][0] == '*')
        {
            n = int.Parse(words[^1][1..]);
            words.RemoveAt(words.Count - 1);
        }
        // A new list is needed instead of Clear, because Frame sets Input.last to this same list
        // object; clearing it would also empty last, and GetButtonDown could never be true.
        Input.held = new();
        // Axis values last only for this line's frames, so any axis not named reads 0.
        Input.axes.Clear();
        foreach (var w in words)
        {
            // "mouse=400,300" splits into mouse, 400 and 300; "Vertical=-1" becomes an axis; a
            // bare word such as "escape" or "mouse0" is held.
            var kv = w.Split('=', ',');
            if (kv[0] == "mouse")
                Input.mousePosition = new Vector3(float.Parse(kv[1]), float.Parse(kv[2]), 0);
            else if (kv.Length > 1)
                Input.axes[kv[0]] = float.Parse(kv[1]);
            else
                Input.held.Add(w);
        }
        // Every frame of a run sees the same held list, so GetButtonDown is true only in the first
        // frame, after which last equals held.
        for (int i = 0; i < n && !Application.quit; i++)
            Application.Frame();
    }

    static void Show()
    {
        Console.WriteLine($"level {Application.loadedLevel}, {Time.timeSinceLevelLoad:0.0} s, cursor {(Screen.showCursor ? "shown" : "hidden")}, drawn: {string.Join(" ", GUI.drawn)}");
        foreach (var g in GameObject.all)
        {
            var s = $"{g.name} [{g.tag}] at {g.transform.position} facing {g.transform.forward}";
            foreach (var c in g.parts)
            {
                if (c is GUIText t)
                    s += $", text \"{t.text}\" in {t.material.color}";
                if (c is GUITexture x)
                    s += $", alpha {x.color.a}";
                // A LineRenderer is a Behaviour through Renderer; the else keeps a disabled one
                // from also being listed as "LineRenderer off".
                if (c is LineRenderer l)
                    s += l.enabled ? $", line from {l.points[0]} to {l.points[1]}" : ", line off";
                else if (c is Behaviour b && !b.enabled)
                    s += $", {c.GetType().Name} off";
            }
            Console.WriteLine(s);
        }
    }

    static GameObject Go(string name, float x, float y, float z, params Component[] cs)
    {
        var g = new GameObject(name, cs);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// Taking the object out of GameObject.all keeps it out of frames, contacts and ray casts; only
    /// clones made by Instantiate take part.
    /// </summary>
    static Transform Prefab(string name, params Component[] cs)
    {
        var g = Go(name, 0, 0, 0, cs);
        GameObject.all.Remove(g);
        return g.transform;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static void Cam(params Component[] cs)
    {
        // Every level's camera gets Camera, AudioSource and EscExit added, and the MainCamera tag
        // is what Camera.main searches for.
        Go("Camera", 0, 10, -20, cs.Concat(new Component[] { new Camera(), new AudioSource(), new EscExit() }).ToArray()).tag = "MainCamera";
    }

    /// <summary>
    /// Level 0 is the title, 4 is the score screen, and 1 to 3 share one play layout.
    /// </summary>
    static void Build(int n)
    {
        if (n == 0)
        {
            Cam(new HideMouse(), new ButtonPress());
            Go("StartText", 0, 0, 0, new GUITexture(), new StartButton());
        }
        else if (n == 4)
        {
            Cam(new ScoreButton());
            Go("HiScore", 0, 0, 0, new GUIText(), new HiScore());
            var gui = new MyGui { button = new Texture { name = "button" } };
            Go("Button", 0, 0, 0, gui, new Controller { guiscript = gui });
        }
        else
        {
            var ammo = Prefab("Ammo", new SphereCollider { radius = 0.35f }, new Rigidbody(), new MoveAmmo { hitSound = Clip("hit"), destroyY = -5 });
            var enemy = Prefab("Enemy", new SphereCollider(), new Rigidbody(), new Movecube(), new RotateEnemy());
            enemy.gameObject.tag = "Enemy";
            Cam(new SphereCollider { radius = 0.1f }, new LevelTime(), new Move1(), new CreateAmmo { newObject = ammo, ammoSound = Clip("shot") }, new Laser { lineMaterial = new Material { name = "laser" } }, new LineRenderer { enabled = false });
            // Only level 1 builds a score display; levels 2 and 3 have one only if the level-1
            // object survived the load.
            if (n == 1)
                Go("Score", 0, 0, 0, new GUIText(), new Scoreholder(), new ScoreText());
            var player = Go("Player", 0, 10, -20, new SphereCollider { radius = 0.1f }, new Player { playerHitSound = Clip("ouch") });
            var create = new Create { newObject = enemy };
            var spawner = Go("Spawner", 0, 0, -20, create);
            // Set after Go, because the spawner's Transform exists only once its GameObject has
            // been made.
            create.oldObject = spawner.transform;
            Go("Wall", 0, 10, 0, new SphereCollider { radius = 2 }, new BackCollider());
            Go("Follower", 5, 10, 0, new Follow { target = player.transform }, new Switch { switchToTarget = spawner.transform });
        }
    }
}

// The start: does the engine's part. It loads the levels, runs the frames with the input of each word and sends the physics messages.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Program
{
    // The pairs of colliders that overlapped in the last frame.
    static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    public static void Main(string[] args)
    {
        Load("title");
        foreach (string word in args)
        {
            Play(word);
        }
        // On the title there is no tilescript and nothing prints; otherwise rows print top row
        // first, so with cells 0 and 1 of row 0 tagged home the first line starts '##.'.
        tilescript ts = Find<tilescript>();
        for (int row = 0; ts != null && row < ts.rows; row++)
        {
            string line = "";
            for (int col = 0; col < ts.columns; col++)
            {
                string tag = ts.cells[col, row].tag;
                line += tag == "home" ? "#" : tag == "enemy_base" ? "E" : ".";
            }
            Console.WriteLine(line);
        }
    }

    public static void Play(string word)
    {
        // A click lands at the screen centre, 400,300 on the fixed 800x600 screen, for one frame;
        // any other word holds its key for 15 frames, a quarter second at the fixed 1/60 step, and
        // 'wait' holds no key.
        if (word == "click")
        {
            GUI.click = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            Frame();
            GUI.click = null;
            return;
        }
        Input.held = word == "wait" ? null : word;
        for (int i = 0; i < 15; i++)
        {
            Frame();
        }
        Input.held = null;
    }

    public static void Load(string level)
    {
        GameObject.scene.Clear();
        touching.Clear();
        Console.WriteLine("level " + level);
        if (level == "title")
        {
            Place<title>(0, 0).style = new GUIStyle();
        }
        else
        {
            tilescript ts = Place<tilescript>(0, 0);
            ts.columns = 16;
            ts.rows = 10;
            ts.prefab = new GameObject();
            basescript bs = Place<basescript>(0, 0);
            bs.prefab = new GameObject();
            bs.ts = ts;
            enemybasescript ebs = Place<enemybasescript>(0, 0);
            ebs.prefab = new GameObject();
            ebs.ts = ts;
            // Cell col,row is centred at col + 0.5, -row - 0.5, so the player starts in cell 0,0
            // and the enemy in the far corner cell 15,9.
            GameObject player = Place<BoxCollider2D>(0.5f, -0.5f).gameObject;
            player.tag = "Player";
            squre sq = player.AddComponent<squre>();
            sq.square = player;
            sq.ts = ts;
            sq.bs = bs;
            enemy en = Place<BoxCollider2D>(15.5f, -9.5f).gameObject.AddComponent<enemy>();
            en.c = en.gameObject;
            en.ebs = ebs;
            Place<BoxCollider2D>(8, -5).gameObject.AddComponent<pathfinding>();
            Place<Renderer>(8, -5).gameObject.AddComponent<grid>();
            // Walls ring the 16x10 board one cell outside it: 18 x 12 - 160 = 56 boxes.
            for (int col = -1; col <= 16; col++)
            {
                for (int row = -1; row <= 10; row++)
                {
                    if (col < 0 || row < 0 || col == 16 || row == 10)
                    {
                        Place<BoxCollider2D>(col + 0.5f, -row - 0.5f).gameObject.tag = "wall";
                    }
                }
            }
        }
        // Every object gets Awake before any gets Start; objects made during the Awake pass miss
        // Awake but get Start, as each Send takes a fresh snapshot of the scene.
        Send("Awake");
        Send("Start");
    }

    public static void Frame()
    {
        Send("Update");
        List<Collider2D> colliders = GameObject.scene.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider2D a = colliders[i];
                Collider2D b = colliders[j];
                // Two 1x1 boxes overlap when their centres are under 1 apart on both axes; the
                // player at x 0.5 and the wall at x -0.5 are exactly 1 apart and do not touch.
                if (Math.Abs(a.transform.position.x - b.transform.position.x) < 1 && Math.Abs(a.transform.position.y - b.transform.position.y) < 1)
                {
                    now.Add((a, b));
                    // Enter goes out only on an overlap's first frame; since touching is replaced
                    // by now below, a pair that parts and meets again gets Enter again.
                    if (touching.Contains((a, b)))
                    {
                        continue;
                    }
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            }
        }
        touching = now;
        Send("OnGUI");
        // The load waits until after OnGUI, so the whole frame runs on the old level; clearing the
        // request before Load keeps a LoadLevel made during the new level's Awake or Start for the
        // next frame.
        if (Application.loading != null)
        {
            string level = Application.loading;
            Application.loading = null;
            Load(level);
        }
    }

    public static T Find<T>()
    {
        return GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    static T Place<T>(float x, float y) where T : Component, new()
    {
        GameObject o = new GameObject();
        o.transform.position = new Vector3(x, y, 0);
        GameObject.scene.Add(o);
        return o.AddComponent<T>();
    }

    static void Send(string message)
    {
        // Iterating a copy lets handlers add objects, as Instantiate does, without breaking the
        // loop; objects added now miss this message.
        foreach (GameObject o in GameObject.scene.ToList())
        {
            Send(o, message);
        }
    }

    static void Send(GameObject o, string message, params object[] args)
    {
        foreach (Component c in o.components.ToList())
        {
            // GetMethod finds only public methods of that name; components without one are
            // skipped, and a handler must take exactly the arguments sent or Invoke throws.
            c.GetType().GetMethod(message)?.Invoke(c, args);
        }
    }
}

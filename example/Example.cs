/*
 * Drives the game scripts without the engine. Open loads the menu scene. Each call to Frame turns
 * one word into mouse input or a sent message, steps the bird by its velocity, sends Update to
 * every active object and returns a text report of the state. A scene load asked for during a
 * frame takes effect only at its end, when Build consumes SceneManager.loading, creates that
 * scene's objects, wires their fields and then sends Awake, OnEnable and Start. Main prints the
 * report after opening and after each word, and stops once Application.quitting is set.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the Unity editor's part over the stand-in: builds the scenes "UI" and "player", runs one frame a word.
/// </summary>
public static class Example
{
    /// <summary>
    /// Name of the scene Build last built; Report and the tests read it to tell the menu from the
    /// player scene.
    /// </summary>
    public static string scene;

    public static void Main(string[] args)
    {
        Open();
        Console.WriteLine("open: " + Report());
        foreach (var word in args)
        {
            Console.WriteLine(word + ": " + Frame(word));
            // Checked after each word, so a quit that set the flag ends the run before any later
            // word is played.
            if (Application.quitting)
            {
                return;
            }
        }
    }

    public static void Open()
    {
        // Fixed step: the bird moves velocity times 0.02 per frame, so a y velocity of 15 moves it
        // 0.3.
        Time.deltaTime = 0.02f;
        // LoadScene only empties the object list and records the name; the Build call right after
        // creates the UI objects.
        SceneManager.LoadScene("UI");
        Build();
    }

    public static string Frame(string word)
    {
        var bird = GameObject.Find("bird");
        var collider = bird?.GetComponent<Collider2D>();
        // A word like "drag:3,4" yields ["3","4"]; any other word yields an empty array, so the
        // drag branch below is skipped.
        var xy = word.StartsWith("drag:") ? word.Substring(5).Split(',') : new string[0];
        // Input holds only this frame's button state: "click" is both a press and a hold, "hold"
        // is only a hold, and every other word releases the button.
        Input.down = word == "click";
        Input.held = Input.down || word == "hold";
        // done decides whether the frame runs; "click", "hold" and "wait" always run it, and each
        // case below replaces it with whether its target was found.
        bool done = Input.held || word == "wait";
        switch (word)
        {
            case "pass":
                done = Send(With<guandao>(), collider, "OnTriggerEnter2D", "OnTriggerExit2D");
                break;
            case "hit":
                done = Send(With<siwangguanzi>(), new Collision2D { gameObject = bird }, "OnCollisionEnter2D");
                break;
            case "bg":
                // Picks the background whose transform is not game._instance.diyibj; right after
                // Build that is bg0, because the loop there leaves diyibj on bg1.
                done = Send(GameObject.scene.Find(o => o.GetComponent<chufaqi>() != null && o.transform != game._instance.diyibj), collider, "OnTriggerEnter2D");
                break;
            case "ground":
                done = Send(With<chufa>(), collider, "OnTriggerEnter2D");
                break;
            case "play":
                // With skips inactive objects, so in the player scene this finds a gamestart only
                // once the shibai panel is shown.
                done = Press<gamestart>(button => button.ll());
                break;
            case "menu":
                done = Press<tuichu>(button => button.ll());
                break;
            case "quit":
                done = Press<tuiichu>(button => button.Exti());
                // Returns before the frame runs, so no movement, Update, Build or report follows a
                // quit.
                return done ? "quit asked, the run ends" : "skipped";
        }
        // A drag word with two numbers overrides done: the frame runs only if an active tuozhuai
        // exists, and Build creates one only in the UI scene.
        if (xy.Length == 2 && float.TryParse(xy[0], out float x) && float.TryParse(xy[1], out float y))
        {
            Input.mousePosition = new Vector3(x, y, 0);
            done = Send(With<tuozhuai>(), null, "OnMouseDrag");
        }
        if (!done)
        {
            return "skipped";
        }
        var body = bird?.GetComponent<Rigidbody2D>();
        if (body != null && body.simulated)
        {
            // Moves the bird before Update, and only once its body is simulated; Build starts it
            // unsimulated.
            bird.transform.position += new Vector3(body.velocity.x * Time.deltaTime, body.velocity.y * Time.deltaTime, 0);
        }
        // Iterates over a copy because an Update may add objects or clear the list through
        // LoadScene, which would break enumeration of the live list.
        foreach (var o in GameObject.scene.ToArray())
        {
            if (o.activeSelf)
            {
                o.SendMessage("Update");
            }
        }
        // Builds any scene an Update asked to load, so its objects first receive Update on the
        // next frame.
        Build();
        return Report();
    }

    static GameObject With<T>() where T : Component => GameObject.scene.Find(o => o.activeSelf && o.GetComponent<T>() != null);

    static bool Press<T>(Action<T> click) where T : Component
    {
        var button = With<T>()?.GetComponent<T>();
        if (button != null)
        {
            click(button);
        }
        return button != null;
    }

    static bool Send(GameObject target, object value, params string[] methods)
    {
        if (target == null)
        {
            return false;
        }
        foreach (var method in methods)
        {
            target.SendMessage(method, value);
        }
        return true;
    }

    static string Show(Vector3 v) => $"({v.x:0.#####}, {v.y:0.#####}, {v.z:0.#####})";

    static string Report()
    {
        if (scene == "UI")
        {
            return "UI | dragged " + Show(With<tuozhuai>().transform.position);
        }
        var g = game._instance;
        var bird = GameObject.Find("bird");
        var body = bird.GetComponent<Rigidbody2D>();
        var backgrounds = GameObject.scene.Select(o => o.GetComponent<chufaqi>()).Where(c => c != null)
            .Select(c => $"{c.transform.position.x:0.##} pipes {c.guandao1.transform.localPosition.y:0.##}/{c.guandao2.transform.localPosition.y:0.##}");
        return $"player | {g.text.text} | score {g.dangqin.text} | best {g.zuigao.text} | state {g.gamestate} | life {(global::bird.life)}"
            + $" | bird {Show(bird.transform.position)} v {Show(body.velocity)} dianji {bird.GetComponent<Animator>().GetBool("dianji")}"
            + $" | camera {Show(Camera.main.transform.position)} | fail panel {(GameObject.scene.Find(o => o.name == "shibai").activeSelf ? "shown" : "hidden")}"
            + $" | backgrounds {string.Join(", ", backgrounds)} | ground {With<chufa>().transform.position.x:0.##}"
            + $" | timer {g.GetComponent<jishiqi>().time:0.##} | sounds: flap {Plays<bird>(b => b.GetComponent<AudioSource>())}"
            + $", score {Plays<guandaopengzhuang>(p => p.a)}, hit {Plays<siwangguanzi>(s => s.a)}, ground {Plays<music>(m => m.a)}+{Plays<music>(m => m.b)}";
    }

    /// <summary>
    /// Adds up plays over every object with a T, for example both pipes' guandaopengzhuang sources
    /// for the score sound.
    /// </summary>
    static int Plays<T>(Func<T, AudioSource> sound) where T : Component => GameObject.scene.Sum(o => o.GetComponent<T>() is T c ? sound(c).plays : 0);

    static void Build()
    {
        // Nothing pending: the current objects are kept with their state.
        if (SceneManager.loading == null)
        {
            return;
        }
        scene = SceneManager.loading;
        // Cleared so the next Build does nothing until another LoadScene.
        SceneManager.loading = null;
        var camera = new GameObject("camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        if (scene == "UI")
        {
            new GameObject("start").AddComponent<gamestart>();
            new GameObject("quit").AddComponent<tuiichu>();
            new GameObject("drag").AddComponent<tuozhuai>().transform.position = new Vector3(1, 1, 5);
        }
        else
        {
            camera.gameObject.AddComponent<niaozhuangtai>();
            var niao = new GameObject("bird") { tag = "Player" };
            niao.AddComponent<Collider2D>();
            niao.AddComponent<AudioSource>();
            var flyer = niao.AddComponent<bird>();
            flyer.a = niao.AddComponent<Rigidbody2D>();
            flyer.a.simulated = false;
            flyer.l = niao.AddComponent<Animator>();
            var g = new GameObject("game").AddComponent<game>();
            // Three Text components sit on one object and are told apart only by these fields;
            // GetComponent<Text> would return the first.
            g.text = g.gameObject.AddComponent<Text>();
            g.dangqin = g.gameObject.AddComponent<Text>();
            g.zuigao = g.gameObject.AddComponent<Text>();
            g.gameObject.AddComponent<jishiqi>();
            var panel = new GameObject("shibai");
            panel.AddComponent<gamestart>();
            panel.AddComponent<tuichu>();
            panel.AddComponent<tuiichu>();
            // Hidden at start, so GameObject.Find and With skip it until the game activates it.
            panel.SetActive(false);
            for (int i = 0; i < 2; i++)
            {
                var bg = new GameObject("bg" + i);
                // Backgrounds sit 56 apart, at x 0 and 56, so their pipes at local x 20 and 48
                // land at world x 20, 48, 76 and 104.
                bg.transform.position = new Vector3(56 * i, 0, 0);
                var trigger = bg.AddComponent<chufaqi>();
                trigger.bg = bg.transform;
                trigger.guandao1 = Pipe(bg, 20, panel);
                trigger.guandao2 = Pipe(bg, 48, panel);
                // Overwritten on each pass, so diyibj ends as bg1.
                g.diyibj = bg.transform;
            }
            var ground = new GameObject("ground");
            ground.AddComponent<chufa>().aa = ground;
            var sounds = ground.AddComponent<music>();
            sounds.a = ground.AddComponent<AudioSource>();
            sounds.b = ground.AddComponent<AudioSource>();
        }
        // Each message goes to every object, inactive ones included, before the next message
        // starts, so every Awake runs before any OnEnable or Start.
        foreach (var message in new[] { "Awake", "OnEnable", "Start" })
        {
            foreach (var o in GameObject.scene.ToArray())
            {
                o.SendMessage(message);
            }
        }
    }

    static guandao Pipe(GameObject bg, float x, GameObject panel)
    {
        var pipe = new GameObject("pipe");
        // The parent is set before localPosition, so the pipe's world position follows the
        // background when it moves.
        pipe.transform.parent = bg.transform;
        pipe.transform.localPosition = new Vector3(x, 0, 0);
        pipe.AddComponent<guandaopengzhuang>().a = pipe.AddComponent<AudioSource>();
        var death = pipe.AddComponent<siwangguanzi>();
        death.a = pipe.AddComponent<AudioSource>();
        death.shibai = panel;
        return pipe.AddComponent<guandao>();
    }
}

/*
 * Checks the game scripts' behavior by driving Example.Frame with words, then inspecting the
 * objects left in GameObject.scene and the game's static fields. xUnit runs the constructor before
 * every test: it sets game.zuigaoshu to 0 and opens the menu scene, so each test starts from the
 * UI scene. Most tests begin with "play" to build the player scene and "click" to start play. Run
 * passes words to Frame in order and ignores its reports.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class JobTests
{
    public JobTests()
    {
        game.zuigaoshu = 0;
        Example.Open();
    }

    static void Run(params string[] words)
    {
        foreach (var word in words)
        {
            Example.Frame(word);
        }
    }

    /// <summary>
    /// Null in the UI scene, where no active object is named bird.
    /// </summary>
    static GameObject Bird => GameObject.Find("bird");

    /// <summary>
    /// One entry per object that has a T, since GetComponent returns only the first.
    /// </summary>
    static T[] All<T>() where T : Component => GameObject.scene.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();

    [Fact]
    public void ClickStartsPlay()
    {
        Run("play", "wait");
        // The wait frame runs Update before any click, and the body must stay unsimulated until
        // then.
        Assert.False(Bird.GetComponent<Rigidbody2D>().simulated);
        Run("click");
        var body = Bird.GetComponent<Rigidbody2D>();
        Assert.Equal(game.gameplay, game._instance.gamestate);
        Assert.True(body.simulated);
        Assert.Equal((10f, 0f), (body.velocity.x, body.velocity.y));
    }

    [Fact]
    public void HoldFlapsOnlyInPlayWhileAlive()
    {
        Run("play", "hold");
        var animator = Bird.GetComponent<Animator>();
        // A hold before any click must not set dianji.
        Assert.False(animator.GetBool("dianji"));
        Run("click", "hold");
        Assert.Equal(15, Bird.GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(animator.GetBool("dianji"));
        // After the hit, holding no longer sets dianji, and the flap sound has played exactly once
        // over the whole run.
        Run("hit", "hold");
        Assert.False(animator.GetBool("dianji"));
        Assert.Equal(1, Bird.GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void PassScoresOnEntryAndExit()
    {
        Run("play", "click", "pass");
        // pass sends both enter and exit to one pipe, so the score reaches 2 while the score sound
        // plays once.
        Assert.Equal("当前得到分数为:2分", game._instance.text.text);
        Assert.Equal("2", game._instance.dangqin.text);
        Assert.Equal(1, All<guandaopengzhuang>().Sum(pipe => pipe.a.plays));
    }

    [Fact]
    public void BestScoreOutlivesARestart()
    {
        // The second play is pressed on the shibai panel that the hit showed; zuigaoshu is static,
        // so the best of 2 survives the rebuild while the current score reads 0.
        Run("play", "click", "pass", "hit", "play", "wait");
        Assert.Equal("0", game._instance.dangqin.text);
        Assert.Equal("2", game._instance.zuigao.text);
    }

    [Fact]
    public void HitKillsAndShowsTheFailPanel()
    {
        Run("play", "click");
        // Find skips inactive objects, so null means the panel is still hidden.
        Assert.Null(GameObject.Find("shibai"));
        Run("hit");
        Assert.Equal(0, bird.life);
        Assert.NotNull(GameObject.Find("shibai"));
        Assert.Equal(1, All<siwangguanzi>().Sum(pipe => pipe.a.plays));
    }

    [Fact]
    public void PipesStartBetween2Point5And4()
    {
        Run("play");
        Assert.All(All<guandao>(), pipe => Assert.InRange(pipe.transform.localPosition.y, 2.5f, 4f));
    }

    [Fact]
    public void BackgroundBehindMovesPastTheLastWithNewPipes()
    {
        Run("play", "click");
        var behind = GameObject.Find("bg0").GetComponent<chufaqi>();
        var pipes = new[] { behind.guandao1, behind.guandao2 };
        foreach (var pipe in pipes)
        {
            // Local y is set to 0, outside 2.5 to 4, so the range check below proves the pipes got
            // new heights.
            pipe.transform.localPosition = new Vector3(20, 0, 0);
        }
        Run("bg");
        // bg0 jumps from 0 to 112, one spacing of 56 past bg1, and becomes diyibj; the next bg
        // word then picks bg1, which moves from 56 to 168.
        Assert.Equal(112, behind.transform.position.x);
        Assert.Same(behind.transform, game._instance.diyibj);
        Assert.All(pipes, pipe => Assert.InRange(pipe.transform.localPosition.y, 2.5f, 4f));
        Run("bg");
        Assert.Equal(168, GameObject.Find("bg1").transform.position.x);
    }

    [Fact]
    public void GroundMoves112On()
    {
        Run("play", "click", "ground");
        Assert.Equal(112, GameObject.Find("ground").transform.position.x);
    }

    [Fact]
    public void CameraFollowsTheBird()
    {
        Run("play", "click", "hold", "wait");
        var bird = Bird.transform.position;
        var camera = Camera.main.transform.position;
        // The camera must keep this offset from the bird to 4 decimals, with z left at the -10
        // that Build set.
        Assert.Equal(bird.x + 3.63223f, camera.x, 4);
        Assert.Equal(bird.y - 3.5088f, camera.y, 4);
        Assert.Equal(-10, camera.z);
    }

    [Fact]
    public void PlayLoadsPlayerAfreshWithScoreZero()
    {
        Run("play", "click", "pass", "hit", "menu", "play");
        Assert.Equal("player", Example.scene);
        // fenshu is static, so this checks that the new scene resets it rather than carrying the 2
        // over.
        Assert.Equal(0, game.fenshu);
        Assert.Equal(game.gamemenu, game._instance.gamestate);
    }

    [Fact]
    public void MenuLoadsUI()
    {
        Run("play", "click", "hit", "menu");
        Assert.Equal("UI", Example.scene);
        // LoadScene emptied the object list, so no bird remains.
        Assert.Null(Bird);
    }

    [Fact]
    public void QuitEndsTheRun()
    {
        // Main stops once Application.quitting is set, so "play" never runs and the scene stays
        // UI.
        Example.Main(new[] { "quit", "play" });
        Assert.True(Application.quitting);
        Assert.Equal("UI", Example.scene);
    }

    [Fact]
    public void DragKeepsTheObjectUnderTheMouseAtItsDepth()
    {
        // The expected (4,6,5) is the mouse (3,4) plus the camera (1,2), with z kept at the 5 that
        // Build gave the drag object.
        Camera.main.transform.position = new Vector3(1, 2, -10);
        Run("drag:3,4");
        var position = GameObject.Find("drag").transform.position;
        Assert.Equal((4f, 6f, 5f), (position.x, position.y, position.z));
    }

    [Fact]
    public void AnyColliderPlaysBothTriggerSounds()
    {
        Run("play");
        var sounds = GameObject.Find("ground").GetComponent<music>();
        // rock keeps the default Untagged tag, yet both ground sounds play once each.
        sounds.gameObject.SendMessage("OnTriggerEnter2D", new GameObject("rock").AddComponent<Collider2D>());
        Assert.Equal((1, 1), (sounds.a.plays, sounds.b.plays));
    }

    [Fact]
    public void TimerGrowsByDeltaTime()
    {
        Run("play", "wait", "wait");
        // The play frame ran Update on the menu objects before Build, so only the two waits count:
        // 2 × 0.02 = 0.04.
        Assert.Equal(0.04f, GameObject.Find("game").GetComponent<jishiqi>().time, 5);
    }

    [Fact]
    public void UntaggedColliderScoresMovesAndKillsNothing()
    {
        Run("play", "click");
        var rock = new GameObject("rock").AddComponent<Collider2D>();
        var pipe = All<guandao>()[0].gameObject;
        pipe.SendMessage("OnTriggerEnter2D", rock);
        pipe.SendMessage("OnTriggerExit2D", rock);
        // Each trigger and collision gets the untagged rock instead of the bird, which is tagged
        // Player.
        pipe.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = rock.gameObject });
        GameObject.Find("bg0").SendMessage("OnTriggerEnter2D", rock);
        GameObject.Find("ground").SendMessage("OnTriggerEnter2D", rock);
        Assert.Equal(0, game.fenshu);
        Assert.Equal(1, bird.life);
        Assert.Null(GameObject.Find("shibai"));
        Assert.Equal(0, GameObject.Find("bg0").transform.position.x);
        Assert.Equal(0, GameObject.Find("ground").transform.position.x);
    }
}

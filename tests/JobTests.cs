/*
 * One test for each job the scripts offer, with the branches it rests on. Each test builds its
 * objects as a scene would and sends the messages the engine sends. The stand-in engine's state
 * is static, so the tests run one at a time and each starts from a cleared scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests drive scripts directly, by calling their methods or sending messages, with no frame
/// loop; a removal timed by Destroy comes due only when a test sets Time.time, since that setter
/// runs the removal check.
/// </summary>
public class JobTests
{
    static readonly Type[] Parts = { typeof(Collider2D), typeof(Renderer), typeof(AudioSource), typeof(Animation), typeof(Rigidbody2D), typeof(GUIText) };

    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        GameObject.live.Clear();
        PlayerPrefs.DeleteAll();
        GUI.drawn.Clear();
        Time.time = 0;
        Time.timeScale = 1;
        Input.mouseDown = false;
        Input.keyDown = KeyCode.None;
        Application.isLoadingLevel = false;
        Application.loadedLevel = -1;
        Application.loadedLevelName = null;
        Console.SetOut(output);
    }

    /// <summary>
    /// Unlike the host's Add, this leaves the script's fields empty, so each test sets only the
    /// references it needs.
    /// </summary>
    static Component Add(Type type)
    {
        var go = new GameObject(type.Name);
        foreach (var part in Parts)
        {
            go.AddComponent(part);
        }
        return go.AddComponent(type);
    }

    static T Add<T>() where T : Component
    {
        return (T)Add(typeof(T));
    }

    // A thrown item with a Collide_ script, wired to its popups and to the level's Drag, Score,
    // Items and boss.
    static dynamic Item(Type type)
    {
        // It is dynamic so that the test can reach the script's fields by name, whatever the
        // Collide_ type is.
        dynamic item = Add(type);
        foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // Each GameObject field gets an object named after the field; Instantiate names a copy
            // after its source plus "(Clone)", so the popups the theory looks for carry these
            // field names.
            field.SetValue(item, new GameObject(field.Name));
        }
        item.X = Add<Drag>();
        item.P = Add<Score>();
        item.i = Add<Items>();
        item.a = Add<SteveAnimation>();
        return item;
    }

    // The left button goes down with the pointer over the script's object.
    static void Click(Component script, string message = "OnMouseOver")
    {
        // The button counts as down only while this one message runs, so later messages see it up
        // again.
        Input.mouseDown = true;
        script.gameObject.SendMessage(message);
        Input.mouseDown = false;
    }

    // The left button goes down at a GUI point (y down from the top) during a GUI pass.
    static void ClickGui(Component script, float x, float y)
    {
        // This converts a GUI point to a pointer y that runs up from the bottom; Pressed converts
        // it back. For example, y 330 becomes 600 - 330 = 270 and returns as 330.
        Input.mousePosition = new Vector3(x, Screen.height - y, 0);
        Click(script, "OnGUI");
    }

    static void Hit(Component script, string tag)
    {
        var contact = new ContactPoint2D { point = new Vector2(1, 2) };
        // The other object is made fresh with the tag, so it joins the live list;
        // HitsScoreByTheTagHit relies on this when it counts objects.
        script.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(tag) { tag = tag }, contacts = new[] { contact } });
    }

    int Said(string line)
    {
        // Only whole lines that match exactly are counted, so a line printed twice gives 2.
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }

    [Fact]
    public void ScreenButtonsLoadTheirSceneOnAClickOnly()
    {
        var buttons = new (Type, object)[] { (typeof(ALoadscript), 3), (typeof(BackScene), 3), (typeof(BackScene5), 4), (typeof(CLoadscript), 2), (typeof(HomeLoad), 1), (typeof(Menu), "Menu") };
        foreach (var (type, scene) in buttons)
        {
            var button = Add(type);
            button.gameObject.SendMessage("OnMouseOver");
            Assert.False(Application.isLoadingLevel);
            Click(button);
            Assert.True(Application.isLoadingLevel);
            // An int scene is checked against the loaded index and a string against the loaded
            // name.
            Assert.Equal(scene, scene is int ? Application.loadedLevel : Application.loadedLevelName);
            // This is cleared so that the next button's hover check starts with no load pending.
            Application.isLoadingLevel = false;
        }
    }

    [Fact]
    public void EscapeGoesBackToStart()
    {
        var start = Add<GotoStart>();
        start.Update();
        Assert.False(Application.isLoadingLevel);
        Input.keyDown = KeyCode.Escape;
        start.Update();
        Assert.Equal("StartScene", Application.loadedLevelName);
    }

    [Fact]
    public void EscapePausesOnce()
    {
        var pause = Add<Pause>();
        Input.keyDown = KeyCode.Escape;
        pause.Update();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Resume", Application.loadedLevelName);
        Application.isLoadingLevel = false;
        // Escape is still down here, so a second pause would print Paused again; the check below
        // expects only one.
        pause.Update();
        Assert.False(Application.isLoadingLevel);
        Assert.Equal(1, Said("Paused"));
    }

    [Fact]
    public void GameOverRestartsAndQuits()
    {
        var over = Add<GameOver>();
        over.aTexture = new Texture { name = "over" };
        Time.timeScale = 0;
        over.OnGUI();
        Assert.Equal(new object[] { over.aTexture, "Restart", "Quit" }, GUI.drawn);
        // The point (400, 330) in GUI coordinates should fall inside the Restart button and not
        // the Quit button; (400, 430) should hit Quit.
        ClickGui(over, 400, 330);
        Assert.Equal(7, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        ClickGui(over, 400, 430);
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void LevelButtonsStayLockedUntilTheirFlagIsSaved()
    {
        string[] flags = { "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven" };
        for (var n = 2; n <= 11; n++)
        {
            // The flag for button n sits at index n - 2, so Level2 reads LevelTwoEnabled and
            // Level11 reads LevelElevenEnabled.
            var type = typeof(Level1).Assembly.GetType("Level" + n);
            var button = Add(type);
            var padlock = new GameObject("lock");
            type.GetField("lock" + n).SetValue(button, padlock);
            button.collider2D.enabled = false;
            // Awake is sent twice: first with no flag saved, when the lock must stay and the
            // collider must stay off, then after the flag is saved.
            button.gameObject.SendMessage("Awake");
            Assert.Contains(padlock, GameObject.live);
            Assert.False(button.collider2D.enabled);
            PlayerPrefs.SetInt("Level" + flags[n - 2] + "Enabled", 1);
            button.gameObject.SendMessage("Awake");
            Assert.DoesNotContain(padlock, GameObject.live);
            Assert.True(button.collider2D.enabled);
            Click(button);
            Assert.Equal("Level" + n, Application.loadedLevelName);
        }
    }

    [Fact]
    public void LevelSelectScreen()
    {
        Click(Add<Level1>());
        Assert.Equal("Level1", Application.loadedLevelName);
        Click(Add<Lock>());
        Assert.Equal(1, Said("This level is Locked!"));
        var selection = Add<LevelSelection>();
        selection.Trigger = new AudioClip { name = "Trigger" };
        Click(selection);
        Assert.Equal(new[] { selection.Trigger }, selection.audio.played);
        var prefs = Add<DeletePrefs>();
        PlayerPrefs.SetInt("LevelTwoEnabled", 1);
        prefs.tick = false;
        prefs.Awake();
        Assert.Equal(1, PlayerPrefs.GetInt("LevelTwoEnabled"));
        prefs.tick = true;
        prefs.Awake();
        Assert.Equal(0, PlayerPrefs.GetInt("LevelTwoEnabled"));
    }

    [Fact]
    public void LastItemEndsTheLevelAndNextLoadsTheNextLevel()
    {
        var item = Item(typeof(Collide_B));
        Items items = item.i;
        items.itms = 1;
        items.nextLevel = 9;
        items.nextLevelFlag = "LevelTwoEnabled";
        items.endScene = "LevelEnd";
        items.Update();
        Assert.False(Application.isLoadingLevel);
        // This single hit takes itms from 1 to 0, so the next Update runs the end branch of Items:
        // it saves Level as 9, sets the flag to 1 and loads LevelEnd.
        Hit(item, "Head");
        items.Update();
        Assert.Equal("LevelEnd", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelTwoEnabled"));
        // Clearing the scene stands for the load, so Next runs in an empty scene with only the
        // saved settings left.
        GameObject.live.Clear();
        var next = Add<Next>();
        next.Start();
        next.Update();
        Click(next);
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void FlickTurnsTheDragIntoAForce()
    {
        var drag = Add<Drag>();
        drag.Trigger = new AudioClip { name = "Trigger" };
        Input.mousePosition = new Vector3(400, 300, 0);
        drag.OnMouseDown();
        Assert.Equal(1.5f, drag.transform.localScale.x);
        Time.time = 0.5f;
        // 3 and 4 world units on, at 40 pixels a unit.
        Input.mousePosition = new Vector3(520, 460, 0);
        drag.OnMouseUp();
        // The drag is 120 by 160 pixels, or 3 by 4 units at 40 pixels a unit, and the expected
        // force is 200 times that: (600, 800).
        Assert.Equal(new Vector2(600, 800), drag.rigidbody2D.force);
        Assert.Equal(2, drag.rigidbody2D.gravityScale);
        Assert.NotNull(drag.animation.playing);
        Assert.Equal(new[] { drag.Trigger }, drag.audio.played);
        Assert.Equal(1, drag.transform.localScale.x);
    }

    [Fact]
    public void ThrownItemReachesTheClickOneSecondLater()
    {
        var item = Add<ItemThrow>();
        item.transform.position = new Vector3(2, 1, 0);
        item.Start();
        // No click yet: the item stays where it is.
        Time.time = 0.5f;
        item.Update();
        Assert.Equal(new Vector3(2, 1, 0), item.transform.position);
        Time.time = 1;
        // The world point (6, 5).
        Input.mousePosition = new Vector3(640, 500, 0);
        Input.mouseDown = true;
        item.Update();
        Input.mouseDown = false;
        Assert.Equal(new Vector2(2, 1), (Vector2)item.transform.position);
        Time.time = 1.25f;
        item.Update();
        // The click came at 1 s and this is 0.25 s later, a quarter of the way from (2, 1) to (6,
        // 5): 2 + 4 × 0.25 = 3 and 1 + 4 × 0.25 = 2.
        Assert.Equal(new Vector2(3, 2), (Vector2)item.transform.position);
        Time.time = 2.5f;
        // At 1.5 s past the click the item should sit at the click, with no overshoot.
        item.Update();
        // On the item's own plane, not the camera's.
        Assert.Equal(new Vector3(6, 5, 0), item.transform.position);
    }

    [Theory]
    [InlineData(typeof(Collide_B), 10, 40, 30, 50, -40)]
    [InlineData(typeof(Collide_F), 20, 10, 40, 50, -30)]
    [InlineData(typeof(Collide_I), 30, 50, 20, 50, -20)]
    [InlineData(typeof(Collide_L), 10, 30, 10, 40, -50)]
    [InlineData(typeof(Collide_P), 30, 50, 30, 50, -10)]
    public void HitsScoreByTheTagHit(Type type, int body, int head, int leg, int foot, int office)
    {
        var item = Item(type);
        // The five scores follow the order of tags; with Collide_B the running total goes 10, 50,
        // 80, 130, then 90 after the Office hit.
        int[] points = { body, head, leg, foot, office };
        string[] tags = { "Body", "Head", "Leg", "Foot", "Office" };
        string[] reactions = { "Body", "Head", "Leg", "Foot", "Laugh" };
        item.i.itms = 5;
        var total = 0;
        for (var n = 0; n < 5; n++)
        {
            // A new ball each round lets the test check that this round's ball is removed one
            // second after the hit.
            GameObject ball = item.X.ball = new GameObject("ball");
            Hit(item, tags[n]);
            total += points[n];
            Assert.Equal(total, (int)item.P.TPoints);
            Assert.Equal(total.ToString(), GameObject.Find("Score").guiText.text);
            Assert.Equal(4 - n, (int)item.i.itms);
            Assert.Equal(reactions[n], (string)item.a.animation.playing);
            var popup = (n < 4 ? "point" + points[n] : "pointneg") + "(Clone)";
            Assert.NotNull(GameObject.Find(popup));
            Assert.Equal(n < 4, GameObject.Find("blow(Clone)") != null);
            // Moving the clock on one second brings any timed removals due, and the next two
            // checks depend on that.
            Time.time += 1;
            Assert.DoesNotContain(ball, GameObject.live);
            Assert.Null(GameObject.Find(popup));
        }
        Hit(item, "Obstacle");
        Assert.Equal(1.98f, (float)item.rigidbody2D.gravityScale);
        var objects = GameObject.live.Count;
        Hit(item, "Untagged");
        // Only the collision's own new object is added, so the untagged hit spawns nothing and
        // leaves the score and the count unchanged.
        Assert.Equal(objects + 1, GameObject.live.Count);
        Assert.Equal(total, (int)item.P.TPoints);
        Assert.Equal(0, (int)item.i.itms);
    }

    [Fact]
    public void HitSoundsFollowTheTag()
    {
        var plain = Add<CollitionEnter>();
        var pained = Add<MCollitionEnter>();
        var item = Add<Collision_Item>();
        pained.pain = new AudioClip { name = "pain" };
        item.file1 = new AudioClip { name = "file1" };
        foreach (var tag in new[] { "File", "Pin", "Book", "Laptop", "Phone" })
        {
            var clip = new AudioClip { name = tag.ToLower() };
            typeof(CollitionEnter).GetField(clip.name).SetValue(plain, clip);
            typeof(MCollitionEnter).GetField(clip.name).SetValue(pained, clip);
            Hit(plain, tag);
            Hit(pained, tag);
            Hit(item, tag);
            Assert.Equal(clip, plain.audio.played.Last());
            Assert.Equal(new[] { clip, pained.pain }, pained.audio.played.TakeLast(2));
            // Play cuts a clip that Play started at the same Time.time, so moving the clock on
            // keeps an earlier round's clip from being cut.
            Time.time += 1;
        }
        Assert.Equal(new[] { item.file1 }, item.audio.played);
        Hit(plain, "Untagged");
        Hit(pained, "Untagged");
        Assert.Equal(5, plain.audio.played.Count);
        Assert.Equal(pained.pain, pained.audio.played.Last());
        // Each of the five tags gives the tag's clip and pain, which makes 10, and the untagged
        // hit adds one more pain, for 11.
        Assert.Equal(11, pained.audio.played.Count);
    }

    [Fact]
    public void BossReactions()
    {
        var steve = Add<SteveAnimation>();
        var manager = Add<ManagerAnim>();
        string[] clips = { "Head", "Body", "Leg", "Foot", "Laugh" };
        for (var n = 0; n < 5; n++)
        {
            steve.gameObject.SendMessage("Playanim" + (n + 1));
            manager.gameObject.SendMessage("Playanim" + (n + 1));
            Assert.Equal(clips[n], steve.animation.playing);
            Assert.Equal(Enumerable.Repeat("Jump", n + 1), steve.animation.queued);
            Assert.Equal(clips[n], manager.animation.playing);
        }
        Assert.Empty(manager.animation.queued);
        steve.Playanim();
        Assert.Equal("Jump", steve.animation.playing);
        steve.Stopanim();
        Assert.Null(steve.animation.playing);
        Assert.Empty(steve.animation.queued);
    }

    [Fact]
    public void DemoPlaysThenCleansUp()
    {
        var demo = Add<Demo>();
        demo.hand = new GameObject("hand");
        demo.lap = new GameObject("lap");
        demo.a = Add<DemoLapAnim>();
        demo.b = Add<DemoHandAnim>();
        demo.Awake();
        var copy = GameObject.Find("hand(Clone)");
        Assert.Equal(new Vector2(-9.7f, -2), (Vector2)copy.transform.position);
        Assert.NotNull(demo.a.animation.playing);
        Assert.NotNull(demo.b.animation.playing);
        Time.time = 1.5f;
        // Intersect keeps the live list's order, and hand was made before its copy; lap must
        // already be gone at 1.5 s.
        Assert.Equal(new[] { demo.hand, copy }, GameObject.live.Intersect(new[] { demo.lap, demo.hand, copy }));
        Time.time = 2;
        // By 2 s both the hand and its copy must be gone.
        Assert.Empty(GameObject.live.Intersect(new[] { demo.hand, copy }));
    }

    [Fact]
    public void MusicToggle()
    {
        var on = Add<MusicOn>();
        var off = Add<MusicOff>();
        off.x = on;
        on.Main();
        off.Main();
        // MusicOff starts hidden.
        off.rend.enabled = off.other.enabled = false;
        // The first round clicks MusicOn, which should pause the sound, hide that button and show
        // MusicOff; the second clicks MusicOff back.
        foreach (var (clicked, other, paused) in new (Component, Component, bool)[] { (on, off, true), (off, on, false) })
        {
            Click(clicked, "OnMouseDown");
            on.Update();
            off.Update();
            Assert.Equal(paused, AudioListener.pause);
            Assert.Equal((false, false), Shown(clicked));
            Assert.Equal((true, true), Shown(other));
        }
    }

    // Whether the button's Renderer and Collider2D are on.
    static (bool, bool) Shown(Component button)
    {
        return (((Renderer)button.GetComponent(typeof(Renderer))).enabled, button.collider2D.enabled);
    }

    [Fact]
    public void HelpPausesAndItsImageResumes()
    {
        var help = Add<Help>();
        help.hlp = new Texture2D { name = "hlp" };
        help.Start();
        help.OnGUI();
        Assert.Empty(GUI.drawn);
        Click(help);
        Click(help);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Said("Paused"));
        help.OnGUI();
        Assert.Equal(new object[] { "Help", help.hlp }, GUI.drawn);
        // The screen centre is the GUI point that is expected to hit the help image and resume the
        // game.
        ClickGui(help, 400, 300);
        Assert.Equal(1, Time.timeScale);
        Assert.False(help.isPaused);
    }
}

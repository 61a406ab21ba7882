/*
 * Checks the game's scripts against the stub engine: each test builds objects with Add, drives
 * frames with Steps, feeds keys, axes, trigger and collision messages, and asserts on velocity,
 * transforms, the active scene, PlayerPrefs and the object list. The constructor loads a scene,
 * which empties Engine.objects, but Time.time, PlayerPrefs and held keys and axes carry over
 * between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: the engine's state is global, so the tests run one at a time.
public class JobTests
{
    public JobTests() => SceneManager.LoadScene("test");

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
    static void Steps(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
    static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// 45 frames are 0.9 s, before the change; 10 more reach 1.1 s, after it, so the delay must
    /// fall between the two.
    /// </summary>
    static void OneSecondThen(string scene) { Steps(45); Assert.NotEqual(scene, Scene); Steps(10); Assert.Equal(scene, Scene); }
    static void Touch(Component a, string name) => a.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>(name));
    /// <summary>
    /// The bare GameObject made as the other side also joins Engine.objects and stays there.
    /// </summary>
    static void Hit(Component a, string name) => a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(name) });

    [Fact]
    public void LevelSelectOpensStoredLevelsAndTheKeysLockThem()
    {
        var buttons = new[] { "s1", "s2", "s3" }.Select(Add<Button>).ToArray();
        PlayerPrefs.SetInt("s1", 0);
        PlayerPrefs.SetInt("s2", 1);
        Add<bölümsistemi>("menu").levels = buttons;
        bool[] Open() { Steps(1); return buttons.Select(b => b.interactable).ToArray(); }
        // s1 is expected open though it stores 0, while s3, never stored, reads 0 and stays shut.
        Assert.Equal(new[] { true, true, false }, Open());
        Input.held.UnionWith(new[] { KeyCode.LeftControl, KeyCode.J });
        Assert.Equal(new[] { true, true, false }, Open());
        // Step never clears held keys, so Ctrl and J are still down when Delete joins them.
        Input.held.Add(KeyCode.Delete);
        Assert.Equal(new[] { true, false, false }, Open());
        Assert.Equal(0, PlayerPrefs.GetInt("s2"));
    }

    [Fact]
    public void SceneButtonsLoadTheNamedScene()
    {
        Add<butonlar>("start").StartLevel("1");
        Assert.Equal("1", Scene);
        Add<sahne>("back").Sahne("menu");
        Assert.Equal("menu", Scene);
    }

    [Fact]
    public void PlayerRunsAndJumpsTwiceUntilAContact()
    {
        var player = Add<playercontroller>("player");
        var rb = player.gameObject.AddComponent<Rigidbody2D>();
        player.speed = 5;
        player.jump = 8;
        Input.axes["Horizontal"] = -1;
        foreach (var key in new[] { KeyCode.Space, KeyCode.UpArrow, KeyCode.Space })
        {
            Input.pressed.Add(key);
            Steps(1);
        }
        // Speed 5 times axis -1, scaled by 200/60, is about -16.667, compared to three decimals.
        Assert.Equal(-5 * 200 / 60f, rb.velocity.x, 3);
        // Three presses give 16, two jumps of 8; after the hit on the wall, one more press adds 8.
        Assert.Equal(16, rb.velocity.y);
        Hit(player, "wall");
        Input.pressed.Add(KeyCode.Space);
        Steps(1);
        Assert.Equal(24, rb.velocity.y);
    }

    static ObjectChecker Player(string acilacak)
    {
        var checker = Add<ObjectChecker>("player");
        checker.objectTag = "Respawn";
        checker.acilacak = acilacak;
        checker.patlama = new GameObject("patlama");
        checker.transform.position = new Vector3(3, 4, 0);
        return checker;
    }

    [Fact]
    public void PickupsTakenEndTheLevelAfterASecond()
    {
        var checker = Player("k2");
        var coin = Add<Collider2D>("coin");
        coin.gameObject.tag = "Respawn";
        Steps(60);
        Assert.Equal("test", Scene);
        checker.gameObject.SendMessage("OnTriggerEnter2D", coin);
        // The last object is expected to be one made at the player's x of 3, set in Player.
        Assert.Equal(3, Engine.objects.Last().transform.position.x);
        OneSecondThen("sonraki");
        Assert.Equal(1, PlayerPrefs.GetInt("k2"));
        // The scene load to sonraki emptied the list, so this player starts with no Respawn-tagged
        // object left.
        Player("!");
        OneSecondThen("bitiş");
        Assert.Equal(0, PlayerPrefs.GetInt("!"));
    }

    [Fact]
    public void HazardDestroysThePlayer()
    {
        var checker = Player("k3");
        Touch(checker, "wall");
        Assert.Contains(checker.gameObject, Engine.objects);
        Touch(checker, "Danger spikes");
        Assert.DoesNotContain(checker.gameObject, Engine.objects);
        // The original patlama plus a copy, which keeps the name under the stub's Instantiate.
        Assert.Equal(2, Engine.objects.Count(g => g.name == "patlama"));
    }

    [Fact]
    public void OnlyThePlayerOpensTheDoor()
    {
        var button = Add<buto>("switch");
        button.kapi = new GameObject("door");
        Hit(button, "players");
        Assert.Contains(button.kapi, Engine.objects);
        Hit(button, "player");
        // Both the switch and the door are expected gone, leaving only the two objects Hit made.
        Assert.Equal(new[] { "players", "player" }, Engine.objects.Select(g => g.name));
    }

    [Fact]
    public void CollectibleSpins()
    {
        var coin = Add<collectible>("coin");
        coin.donus = 5;
        Steps(3);
        // Three frames at donus 5 give 15 degrees, so the spin is per frame, not per second.
        Assert.Equal(15, coin.transform.rotation.eulerAngles.z);
    }

    [Fact]
    public void IntroHoldsAboveThenEasesDown()
    {
        var intro = Add<giriş>("title");
        intro.transform.position = new Vector3(1, 2, 0);
        float Y() { Steps(1); return intro.transform.position.y; }
        Steps(23);
        // After 24 frames the title is expected 800 above its start y of 2.
        Assert.Equal(802, Y());
        Steps(5);
        float a = Y(), b = Y(), c = Y();
        // Each frame's drop is expected to be smaller than the last, with y still above its start.
        Assert.True(a - b > b - c && c > 2);
    }

    [Fact]
    public void NextSceneTriggerWaitsForThePlayer()
    {
        var trigger = Add<sonraki>("exit");
        trigger.sonrakiS = "2";
        Touch(trigger, "enemy");
        // Had the enemy's touch started a one-second timer, the scene would change during these 45
        // frames plus the next 45, failing OneSecondThen's first check.
        Steps(45);
        Touch(trigger, "player");
        OneSecondThen("2");
    }
}

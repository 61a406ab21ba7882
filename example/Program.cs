// The start: plays the engine's part on stubs/ and prints what the scripts do.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Every object made here joins Engine.objects at once, so each later Step runs its scripts until a
// scene load clears the list.
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
// Frames last a fixed 0.02 s, so 50 steps are one second.
void Steps(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
void Show(string what) =>
    Console.WriteLine($"[{SceneManager.GetActiveScene().name}] {what}; objects: {string.Join(", ", Engine.objects.Select(g => g.name))}");

void Menu()
{
    var title = Add<giriş>("title");
    var menu = Add<bölümsistemi>("menu");
    menu.levels = new[] { Add<Button>("1"), Add<Button>("2") };
    // One frame runs Start and the first Update, so y is read after them, not at the zero the
    // title was made with.
    Steps(1);
    var y = title.transform.position.y;
    Steps(50);
    Show($"title from y {y} down to {title.transform.position.y:0}, level 2 open: {menu.levels[1].interactable}");
}

(GameObject, Collider2D, Collider2D, buto) Level1()
{
    var player = Add<playercontroller>("player");
    var rb = player.gameObject.AddComponent<Rigidbody2D>();
    player.speed = 5;
    player.jump = 8;
    var checker = player.gameObject.AddComponent<ObjectChecker>();
    checker.objectTag = "Respawn";
    checker.acilacak = "2";
    checker.patlama = new GameObject("patlama");
    var coin = Add<collectible>("coin");
    coin.donus = 3;
    coin.gameObject.tag = "Respawn";
    Input.axes["Horizontal"] = 1;
    // Step clears pressed keys, so each key is a new press in its own frame; the tests expect only
    // two of the three presses to jump.
    foreach (var key in new[] { KeyCode.Space, KeyCode.UpArrow, KeyCode.Space })
    {
        Input.pressed.Add(key);
        Steps(1);
    }
    var button = Add<buto>("switch");
    button.kapi = new GameObject("door");
    Show($"velocity after 3 jump keys ({rb.velocity.x:0.#}, {rb.velocity.y}), coin at {coin.transform.rotation.eulerAngles.z}°");
    return (player.gameObject, coin.gameObject.AddComponent<Collider2D>(), Add<Collider2D>("Danger spikes"), button);
}

SceneManager.LoadScene("menu");
Menu();
Add<butonlar>("start").StartLevel("1");
var (player, coin, hazard, button) = Level1();
player.SendMessage("OnTriggerEnter2D", hazard);
Show("touched the hazard");
Add<sahne>("retry").Sahne("1");
(player, coin, hazard, button) = Level1();
button.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
player.SendMessage("OnTriggerEnter2D", coin);
Show("pressed the switch, took the coin");
// The tests expect a taken pickup to end the level a second later and store 1 under acilacak,
// which the next Show reads for key 2.
Steps(60);
var exit = Add<sonraki>("exit");
exit.sonrakiS = "menu";
Show("level 2 stored as " + PlayerPrefs.GetInt("2"));
exit.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("player"));
Steps(60);
// PlayerPrefs outlives scene loads, so this second menu can find level 2 stored, where the first
// menu found the key unset.
Menu();

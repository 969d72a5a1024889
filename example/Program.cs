// The example start: it does the engine's part for one session of the game, building each scene's
// objects and sending the engine's messages to the scripts. Every figure it prints is read from them.
// dotnet run --project example -- [missionUnlock] [level]
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Both arguments default to 1 and go through int.Parse, so text that is not a number throws. The
// level indexes five buttons, so only 0 to 4 fit.
int missionUnlock = args.Length > 0 ? int.Parse(args[0]) : 1;
int level = args.Length > 1 ? int.Parse(args[1]) : 1;

// Menu scene
PlayerPrefs.SetInt("MissionUnlock", missionUnlock);
// MissionUnlock is stored before Start is sent. The menu test shows the open buttons follow it: 2
// opens levels 0 to 2.
var menu = MenuScene.Load();
menu.gameObject.SendMessage("Start");
Console.WriteLine("Open levels: " + string.Join(", ", Enumerable.Range(0, 5).Where(i => menu.levels[i].interactable)));
// A locked level ends the run before any Game scene object is built.
if (!menu.levels[level].interactable) {
    Console.WriteLine($"Level {level} is locked");
    return;
}
menu.levelbtnClick(level);

// Game scene, as the engine would load it
var manager = new GameObject().AddComponent<ItemManager>();
manager.Alarm = manager.gameObject.AddComponent<AudioSource>();
new GameObject().AddComponent<GoogleMobileAdsDemoScript>();
var loader = new GameObject().AddComponent<LevelLoader>();
loader.Levels = new GameObject[5];
var handlerObject = new GameObject();
// The handler's object stays inactive until the loader, trigger and pause have started. Its
// activation is what places the player, as the tests exercise.
handlerObject.SetActive(false);
var handler = handlerObject.AddComponent<levelHandler>();
handler.Player = new GameObject { tag = "Player" };
handler.Player.AddComponent<Collider>();
handler.playerPosition = new Transform[5];
handler.angle_y = new float[] { 0, 45, 90, 135, 180 };
// Handler and loader share one array, so both work on the same level objects.
handler.ItemList = loader.Levels;
for (int i = 0; i < 5; i++) {
    loader.Levels[i] = new GameObject();
    loader.Levels[i].SetActive(false);
    // Level i holds i + 2 items, so level 1 should report 3 items counted. The loader test shows
    // the count follows the picked level (its level 3 with 4 items gives 4).
    for (int n = 0; n < i + 2; n++) {
        var item = new GameObject { tag = "Item" };
        item.transform.parent = loader.Levels[i].transform;
        item.AddComponent<Item>();
        item.AddComponent<Collider>();
    }
    handler.playerPosition[i] = new GameObject().transform;
    // Level 1 puts the player at (10, 0, 5). Its 45 degree turn gives a rotation of about (0,
    // 0.383, 0, 0.924).
    handler.playerPosition[i].position = new Vector3(i * 10, 0, 5);
}
var trigger = new GameObject().AddComponent<ItemTrigger>();
var pause = new GameObject().AddComponent<Pause>();
pause.PauseMenu = new GameObject();
pause.PauseMenu.SetActive(false);
pause.ScoreText = new GameObject().AddComponent<Text>();
// The handler is left out here because its work comes from being activated.
foreach (var script in new MonoBehaviour[] { loader, trigger, pause })
    script.gameObject.SendMessage("Start");
handlerObject.SetActive(true);
var player = handler.Player.transform;
Console.WriteLine($"Level loaded: {Array.FindIndex(loader.Levels, l => l.activeSelf)}, items counted: {ItemManager.TotalitemCount}");
Console.WriteLine($"Player at ({player.position.x}, {player.position.y}, {player.position.z}), rotation ({player.rotation.x:0.###}, {player.rotation.y:0.###}, {player.rotation.z:0.###}, {player.rotation.w:0.###})");

// Play
void Touch(GameObject other) => trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
foreach (var item in loader.Item)
    Touch(item);
// The first item is touched twice in a row; the tests show a repeat within its wait time adds
// nothing.
Touch(loader.Item[0]);
Console.WriteLine($"Score after each item, the first twice: {manager.TotalScore}");
Time.Pass(10);
Touch(loader.Item[0]);
Console.WriteLine($"Score after 10 s and the first again: {manager.TotalScore}");
// An item that hits an object tagged scene is expected to be destroyed and to lower the count by
// one.
loader.Item[1].SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "scene" } });
Console.WriteLine($"Items left after one fell on the scene: {ItemManager.TotalitemCount}");
// Touching the player is expected to add fuel, start the alarm and deactivate the trigger.
Touch(handler.Player);
Console.WriteLine($"Fuel: {manager.TotalFuel}, alarm playing: {manager.Alarm.isPlaying}, trigger active: {trigger.gameObject.activeSelf}");
// A pause is expected to show the score, stop time with scale 0 and ask one ad. Exit asks another.
pause.SetPause();
Console.WriteLine($"Paused: score shown {pause.ScoreText.text}, time scale {Time.timeScale}, ads asked {pause.googleMobileAdsDemoScript.interstitialsAsked}");
pause.Resume();
Console.WriteLine($"Resumed: time scale {Time.timeScale}");
pause.Exit("Menu");
Console.WriteLine($"Exit: scene {SceneManager.GetActiveScene().name}, ads asked {pause.googleMobileAdsDemoScript.interstitialsAsked}");

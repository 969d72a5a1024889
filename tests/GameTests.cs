/*
 * These tests build each scene's objects by hand and send the engine's messages themselves, as the
 * example does. They then check what the scripts leave in Global, PlayerPrefs, the active scene,
 * game time and the static item count. Those values are static and outlive a test, so a test sets
 * whichever ones it reads before acting. The constructor puts back the scene and time scale before
 * each test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts share static state: Global, PlayerPrefs, the loaded scene and game time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new GameTests for every test, so this runs first each time. It undoes the time
    /// scale of 0 left by a pause, but Global and PlayerPrefs are not reset here.
    /// </summary>
    public GameTests() {
        SceneManager.LoadScene("Game");
        Time.timeScale = 1;
    }

    [Theory]
    [InlineData(Global.MARKEET.GOOGLE_PLAY, "http://play.google.com/store/apps/details?id=", "https://play.google.com/store/apps/developer?id=PelviDor&hl=en")]
    [InlineData(Global.MARKEET.APP_STORE, "itms://itunes.com/apps/", null)]
    [InlineData(Global.MARKEET.SAMSUNG, "http://apps.samsung.com/earth/appquery/appDetail.as?COUNTRY_CODE=PAK&appId=", null)]
    [InlineData(Global.MARKEET.AMAZON, "http://www.amazon.com/gp/mas/dl/android?p=", null)]
    [InlineData((Global.MARKEET)9, "https://play.google.com/store/apps/details?id=", null)]
    public void StoreLinksFollowTheMarket(Global.MARKEET markeet, string store, string moreApps) {
        Global.currentMarkeet = markeet;
        Assert.Equal(store + Global.appPackage, Global.MarkeetLink);
        Assert.Equal(moreApps ?? Global.MarkeetLink, Global.MoreappsLink);
        Assert.EndsWith("http://play.google.com/store/apps/details?id=" + Global.appPackage, Global.shareText);
    }

    [Fact]
    public void EnablingTheLevelPlacesThePlayer() {
        var handlerObject = new GameObject();
        handlerObject.SetActive(false);
        var handler = handlerObject.AddComponent<levelHandler>();
        handler.Player = new GameObject();
        handler.playerPosition = new Transform[5];
        handler.angle_y = new float[] { 0, 0, 90, 0, 0 };
        handler.ItemList = new GameObject[5];
        for (int i = 0; i < 5; i++) {
            handler.playerPosition[i] = new GameObject().transform;
            handler.playerPosition[i].position = new Vector3(i, 1, 0);
            handler.ItemList[i] = new GameObject();
            handler.ItemList[i].SetActive(false);
        }
        // Health 3 and the timer on are set so the reset to 100 and off can be seen; level 2 has
        // angle 90 and position (2, 1, 0).
        Global.playerHealth = 3;
        Global.useTimer = true;
        Global.currentLevel = 2;

        handlerObject.SetActive(true);

        Assert.Equal(100, Global.playerHealth);
        Assert.False(Global.useTimer);
        Assert.Equal(new Vector3(2, 1, 0), handler.Player.transform.position);
        // A 90 degree turn about y is the quaternion (0, sin 45, 0, cos 45), so y and w are both
        // about 0.7071, compared to 4 places.
        Assert.Equal(0.7071, handler.Player.transform.rotation.y, 4);
        Assert.Equal(0.7071, handler.Player.transform.rotation.w, 4);
        Assert.Equal(new[] { false, false, true, false, false }, handler.ItemList.Select(i => i.activeSelf));

        handlerObject.SetActive(false);
        // Level 5 is past the five entries. The test expects health still reset, but the player
        // left at the origin and no exception.
        Global.currentLevel = 5;
        Global.playerHealth = 3;
        handler.Player.transform.position = new Vector3();
        handlerObject.SetActive(true);
        Assert.Equal(100, Global.playerHealth);
        Assert.Equal(new Vector3(), handler.Player.transform.position);
    }

    [Fact]
    public void TriggerScoresItemsAndRefuelsThePlayer() {
        var manager = new GameObject().AddComponent<ItemManager>();
        manager.Alarm = manager.gameObject.AddComponent<AudioSource>();
        var trigger = new GameObject().AddComponent<ItemTrigger>();
        // Start is sent by hand, and the trigger is expected to find the ItemManager made above.
        trigger.gameObject.SendMessage("Start");
        Assert.Same(manager, trigger.manager);
        var item = new GameObject { tag = "Item" };
        item.AddComponent<Item>().score = 3;
        item.GetComponent<Item>().waitTime = 2f;
        var itemCollider = item.AddComponent<Collider>();

        trigger.gameObject.SendMessage("OnTriggerEnter", itemCollider);
        // A second touch right away adds nothing. With waitTime 2 it still adds nothing after 1.5
        // s, and adds 3 again once 2 s have passed, giving 6.
        trigger.gameObject.SendMessage("OnTriggerEnter", itemCollider);
        Assert.Equal(3, manager.TotalScore);
        Time.Pass(1.5f);
        trigger.gameObject.SendMessage("OnTriggerEnter", itemCollider);
        Assert.Equal(3, manager.TotalScore);
        Time.Pass(0.5f);
        trigger.gameObject.SendMessage("OnTriggerEnter", itemCollider);
        Assert.Equal(6, manager.TotalScore);

        var player = new GameObject { tag = "Player" }.AddComponent<Collider>();
        // Starting from 0 fuel, touching the player is expected to give 101 fuel, start the alarm
        // and deactivate the trigger's object.
        trigger.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.Equal(101, manager.TotalFuel);
        Assert.True(manager.Alarm.isPlaying);
        Assert.False(trigger.gameObject.activeSelf);
    }

    [Fact]
    public void AnItemFallingOnTheSceneIsLost() {
        var item = new GameObject { tag = "Item" }.AddComponent<Item>();
        ItemManager.TotalitemCount = 2;

        item.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "Player" } });
        // Assert.True(item) uses Unity's bool conversion, which turns false once the object is
        // destroyed. A hit from a Player leaves the item and the count alone.
        Assert.True(item);
        Assert.Equal(2, ItemManager.TotalitemCount);

        item.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "scene" } });
        Assert.False(item);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Item"));
        Assert.Equal(1, ItemManager.TotalitemCount);
    }

    [Fact]
    public void PauseShowsTheScoreAndOneAd() {
        var ads = new GameObject().AddComponent<GoogleMobileAdsDemoScript>();
        var manager = new GameObject().AddComponent<ItemManager>();
        manager.AddScore(7);
        var pause = new GameObject().AddComponent<Pause>();
        pause.PauseMenu = new GameObject();
        pause.PauseMenu.SetActive(false);
        pause.ScoreText = new GameObject().AddComponent<Text>();
        pause.gameObject.SendMessage("Start");

        pause.SetPause();
        // Two pauses in a row are expected to ask for only one ad and to show the score 7 as text.
        pause.SetPause();
        Assert.Equal("7", pause.ScoreText.text);
        Assert.True(pause.PauseMenu.activeSelf);
        Assert.Equal(1, ads.interstitialsAsked);
        Assert.Equal(0, Time.timeScale);

        pause.Resume();
        Assert.False(pause.PauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // After Resume a new pause asks again. Retry then reloads Game, destroys the manager and
        // puts the time scale back to 1, and Exit asks a third ad.
        pause.SetPause();
        Assert.Equal(2, ads.interstitialsAsked);
        pause.Retry();
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.False(manager);
        Assert.Equal(1, Time.timeScale);

        pause.Exit("Menu");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.Equal(3, ads.interstitialsAsked);
    }

    /// <summary>
    /// Level i gets i + 1 children tagged Item, and all five levels start inactive under one shared
    /// parent.
    /// </summary>
    static LevelLoader Loader() {
        var loader = new GameObject().AddComponent<LevelLoader>();
        var parent = new GameObject().transform;
        loader.Levels = new GameObject[5];
        for (int i = 0; i < 5; i++) {
            loader.Levels[i] = new GameObject();
            loader.Levels[i].SetActive(false);
            loader.Levels[i].transform.parent = parent;
            for (int n = 0; n <= i; n++)
                new GameObject { tag = "Item" }.transform.parent = loader.Levels[i].transform;
        }
        return loader;
    }

    [Fact]
    public void TheMenuOpensTheUnlockedLevels() {
        // A stored 2 is expected to open buttons 0 to 2 and show the locks on 3 and 4.
        PlayerPrefs.SetInt("MissionUnlock", 2);
        var menu = MenuScene.Load();
        menu.gameObject.SendMessage("Start");
        Assert.Equal(new[] { true, true, true, false, false }, menu.levels.Select(b => b.interactable));
        Assert.Equal(new[] { false, false, false, true, true }, menu.lockimgelist.Select(l => l.activeSelf));

        PlayerPrefs.SetInt("MissionUnlock", 5);
        menu.ulocklevel();
        Assert.False(menu.levels[3].interactable);
        // With 4 stored, ulocklevel is expected to open every button and hide every lock.
        PlayerPrefs.SetInt("MissionUnlock", 4);
        menu.ulocklevel();
        Assert.All(menu.levels, b => Assert.True(b.interactable));
        Assert.All(menu.lockimgelist, l => Assert.False(l.activeSelf));

        // Clicking records the level in Global, loads Game and shows the loading image.
        menu.levelbtnClick(2);
        Assert.Equal(2, Global.currentLevel);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.True(menu.loadingImg.activeSelf);
    }

    [Fact]
    public void TheLoaderActivatesThePickedLevel() {
        // The click stores level 3, so Start is expected to activate level 3 alone. It should also
        // take level 3 off its parent and count its 4 items.
        MenuScene.Load().levelbtnClick(3);
        var loader = Loader();
        loader.gameObject.SendMessage("Start");
        Assert.True(loader.Levels[3].activeSelf);
        Assert.False(loader.Levels[0].activeSelf);
        Assert.Null(loader.Levels[3].transform.parent);
        Assert.Equal(4, ItemManager.TotalitemCount);

        // With MainMenu active, the loader is expected to activate no level.
        SceneManager.LoadScene("MainMenu");
        loader = Loader();
        loader.gameObject.SendMessage("Start");
        Assert.DoesNotContain(loader.Levels, l => l.activeSelf);
    }
}

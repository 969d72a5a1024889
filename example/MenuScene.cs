// The Menu scene's objects, as the engine would load them: five locked level buttons with their lock
// images, and the loading image hidden. The tests build their menu with it too.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class MenuScene
{
    public static LevelSelectionController Load() {
        SceneManager.LoadScene("Menu");
        var menu = new GameObject().AddComponent<LevelSelectionController>();
        menu.scene_Name = "Game";
        menu.levels = new Button[5];
        menu.lockimgelist = new GameObject[5];
        for (int i = 0; i < 5; i++) {
            menu.levels[i] = new GameObject().AddComponent<Button>();
            menu.levels[i].interactable = false;
            menu.lockimgelist[i] = new GameObject();
        }
        menu.loadingImg = new GameObject();
        menu.loadingImg.SetActive(false);
        return menu;
    }
}

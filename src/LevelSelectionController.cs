/*
 * Reads the saved unlock index from PlayerPrefs and opens the matching level buttons. On a button
 * click, it records the chosen level and loads the configured scene.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelectionController : MonoBehaviour {
    int selectedLevel;
    int missionUnlock = 0;
    public string scene_Name;

    public Button[] levels;

    public GameObject[] lockimgelist;

    public GameObject loadingImg;

    // Use this for initialization
    void Start() {

        missionUnlock = PlayerPrefs.GetInt("MissionUnlock", 0);
        // The bound is inclusive, so a stored value of 2 unlocks levels 0, 1 and 2. Levels and
        // lockimgelist share indices.
        for (int i = 0; i <= missionUnlock; i++) {
            levels[i].interactable = true;
            lockimgelist[i].SetActive(false);
        }
    }

    public void ulocklevel() {
        missionUnlock = PlayerPrefs.GetInt("MissionUnlock", 0);
        // Refreshes only when the stored value is 4 or less.
        if (missionUnlock <= 4) {
            for (int i = 0; i <= missionUnlock; i++) {
                levels[i].interactable = true;
                lockimgelist[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update() {

    }

    public void levelbtnClick(int levelnumber) {
        Global.currentLevel = levelnumber;
        // Saves the level number under "LevelID" as well as in Global.
        PlayerPrefs.SetInt("LevelID", levelnumber);
        SceneManager.LoadScene(scene_Name);
        loadingImg.SetActive(true);
    }
}

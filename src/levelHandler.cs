/*
 * On each enable, resets Global health to 100 and disables the timer, then places and turns the
 * player at the current level's spawn point and activates that level's items; entry n of each
 * array serves level n.
 */
using UnityEngine;

public class levelHandler : MonoBehaviour {

	 public GameObject Player;
    public Transform[] playerPosition;
    /// <summary>
    /// Yaw in degrees, applied about the Y axis only, so pitch and roll become zero.
    /// </summary>
    public float[] angle_y;

    /// <summary>
    /// Only the selected level's entry is activated; the others are left as they are.
    /// </summary>
    public GameObject[] ItemList;

    int selectedLevel;
    void OnEnable()
    {
        // Only levels 0 to 4 move the player or activate items; any other value just resets health
        // and timer.
        selectedLevel = Global.currentLevel;
        Global.playerHealth = 100;
        Global.useTimer = false;
        if (selectedLevel == 0)
        {
            Player.transform.position = playerPosition[0].transform.position;
            Player.transform.rotation = Quaternion.Euler(0, angle_y[0], 0);
            ItemList[0].SetActive(true);
        }

        if (selectedLevel == 1)
        {
            Player.transform.position = playerPosition[1].transform.position;
            Player.transform.rotation = Quaternion.Euler(0, angle_y[1], 0);
            ItemList[1].SetActive(true);
        }
        else if(selectedLevel == 2)
        {
            Player.transform.position = playerPosition[2].transform.position;
            Player.transform.rotation = Quaternion.Euler(0, angle_y[2], 0);
            ItemList[2].SetActive(true);
        }
        else if (selectedLevel == 3)
        {
            Player.transform.position = playerPosition[3].transform.position;
            Player.transform.rotation = Quaternion.Euler(0, angle_y[3], 0);
            ItemList[3].SetActive(true);
        }
        else if (selectedLevel == 4)
        {
            Player.transform.position = playerPosition[4].transform.position;
            Player.transform.rotation = Quaternion.Euler(0, angle_y[4], 0);
            ItemList[4].SetActive(true);
        }
    }
}

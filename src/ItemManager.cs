/*
 * Holds running score and fuel, with an item count shared by every instance.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {
    public static int TotalitemCount;
    public int TotalScore;
    public int TotalFuel;
    public AudioSource Alarm;

    public void AddScore(int score) {
        TotalScore += score;
    }
}

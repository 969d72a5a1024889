/*
 * Outside scenes whose names contain Garage or Menu, activates and unparents the level saved under
 * LevelID. It then counts Item-tagged objects as the item total, after activation so the level's
 * items are found.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

//Object loader
public class LevelLoader : MonoBehaviour {
    public GameObject[] Levels;
    public GameObject[] Item;
    private void Start()
    {
        if (!SceneManager.GetActiveScene().name.Contains("Garage")&&
                !SceneManager.GetActiveScene().name.Contains("Menu"))
        {
            Levels[PlayerPrefs.GetInt("LevelID")].SetActive(true);
            Levels[PlayerPrefs.GetInt("LevelID")].transform.parent = null;
            Item = GameObject.FindGameObjectsWithTag("Item");
            ItemManager.TotalitemCount = Item.Length;
        }


    }
   
}

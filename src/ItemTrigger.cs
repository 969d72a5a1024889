/*
 * Scores Item pieces passing through the trigger and blocks repeat scoring until that Item's
 * cooldown clears taken. On a Player contact it refuels the player once, then deactivates itself.
 */
using UnityEngine;

public class ItemTrigger : MonoBehaviour {
    public ItemManager manager;
    private bool alarmed;

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Item"))             //col Item
        {
            //USING FOR SCORE
            if (!col.GetComponent<Item>().taken)
            {
                col.GetComponent<Item>().taken = true;
                manager.AddScore(col.GetComponent<Item>().score);
                // The coroutine runs on the Item, so its cooldown keeps going after this trigger
                // is deactivated.
                col.GetComponent<Item>().StartCoroutine("ReScore");
            }    
        }
        //col player
        if (col.CompareTag("Player")) {
            manager.TotalFuel = 101;
            manager.Alarm.Play();
            gameObject.SetActive(false);
        }

    }

    void Start()
    {
        if (!manager)
        {
            manager = FindObjectOfType<ItemManager>();
        }
    }
}

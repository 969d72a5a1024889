using UnityEngine;
using System.Collections;

public class Item : MonoBehaviour {
    public int score = 1;
    private bool isCount = true;
    public bool taken;

    //쿨타임
    public float waitTime = 5f;

    private IEnumerator ReScore() {
        // The cooldown (waitTime) passes before this piece can score again.
        yield return new WaitForSeconds(waitTime);
        //조각의 상태를 판단후 입수가능하게 만듬.
        taken = false;
    }

    private void OnCollisionEnter(Collision other) {
        // Hitting "scene" removes the item and lowers the total item count.
        if (other.gameObject.tag == "scene") {
            //destroy the first then destroy the block.
            Destroy(GetComponent<Item>());
            ItemManager.TotalitemCount--;
            Destroy (gameObject);
        }
    }

}

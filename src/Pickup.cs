using UnityEngine;


public class Pickup : MonoBehaviour
{
    private InventorySecond inventory;
    public GameObject item;
    public Sprite invensprite;
     
    // Start is called before the first frame update
    void Start()
    {
        //finding the item using tags on the inventory system
        inventory = GameObject.FindGameObjectWithTag("Player").GetComponent<InventorySecond>();
    }

    void OnTriggerEnter(Collider other)
    {
        //refers to player
        if (other.CompareTag("Player"))
        { 
            //these items give instances to any empty slot, and destroying the item used
            for (int i = 0; i < inventory.slots.Length; i++)
            {
                // Indexes isFull with the slots length, so a shorter isFull throws here.
                if (inventory.isFull[i] == false)
                {
                    inventory.isFull[i] = true;
                    // Only the first free slot is filled; with every slot full the loop ends and
                    // the item stays in the world.
                    Instantiate(item, inventory.slots[i].transform, false);
                    Destroy(this.gameObject);
                    break;
                }
            }
           
        }
            
    }

}

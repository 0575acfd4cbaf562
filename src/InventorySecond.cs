/*
 * Holds the inventory slots that Pickup fills at the first free index.
 */
using UnityEngine;


public class InventorySecond : MonoBehaviour
{
    /// <summary>
    /// Pickup loops to slots.Length, so this needs at least as many entries.
    /// </summary>
    public bool[] isFull;
    public GameObject[] slots;
}

using UnityEngine;

/// <summary>
/// The player's inventory: the PickUp scripts put each item into the first slot whose polno entry
/// is false.
/// </summary>
public class InventoryHandler : MonoBehaviour
{
    public GameObject[] slots;
    public bool[] polno;
}

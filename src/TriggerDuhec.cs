using UnityEngine;

/// <summary>
/// The ghost; the dialogues clear priMiru while they talk and set it again after.
/// </summary>
public class TriggerDuhec : MonoBehaviour
{
    public bool priMiru;
}

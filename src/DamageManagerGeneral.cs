using UnityEngine;

/// <summary>
/// Carried by every prey; GameMaster counts the live prey by it.
/// </summary>
public class DamageManagerGeneral : MonoBehaviour
{
}

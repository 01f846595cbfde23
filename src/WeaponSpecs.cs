using UnityEngine;

/// <summary>
/// The held weapon's state that its laser sight reads and sets.
/// </summary>
public class WeaponSpecs : MonoBehaviour
{
    public float firevector;
    public bool dReload;
}

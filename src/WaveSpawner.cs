using UnityEngine;

/// <summary>
/// Sits on the object named SpawnPoints. Enemies read the wave number to add to their health.
/// </summary>
public class WaveSpawner : MonoBehaviour
{
    public int nextWave;
}

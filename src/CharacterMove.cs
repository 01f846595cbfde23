using UnityEngine;

/// <summary>
/// The player's state that the enemies, pickups and HUD read: health, death, reload, the slow-time
/// and leap-back abilities, the run's score and the drop-rate perks.
/// </summary>
public class CharacterMove : MonoBehaviour
{
    public float Health;
    public bool isDeath;
    public bool isReload;
    public bool slowTime;
    public bool used;
    public float oZActiveTime;
    public int score;
    public int healRateUp;
    public int weaponRateUp;

    /// <summary>
    /// Ignored once dead. Health is clamped at 0 and marks death, and the run's score and wave are
    /// kept as the best ones when they beat the stored values.
    /// </summary>
    public void TakeDamage(float amount)
    {
        if (!isDeath)
        {
            Health -= amount;

            if (Health <= 0)
            {
                Health = 0;
                isDeath = true;
                if (score > PlayerPrefs.GetInt("HighScore", 0))
                {
                    PlayerPrefs.SetInt("HighScore", score);
                }
                int wave = GameObject.Find("SpawnPoints").GetComponent<WaveSpawner>().nextWave;
                if (wave > PlayerPrefs.GetInt("HighWave", 0))
                {
                    PlayerPrefs.SetInt("HighWave", wave);
                }
            }
        }
    }
}

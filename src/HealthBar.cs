/*
 * Each physics step, scales this transform's x by the player's current Health divided by the
 * Health it had in Start. For example, 50 out of 100 gives a width of 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{

    GameObject player;
    CharacterMove cM;
    float defaultHealth;
    float currentHealth;
    public float healthRatio;

    private Transform bar;

    void Start()
    {
        player = GameObject.Find("Player");
        cM = player.GetComponent<CharacterMove>();
        defaultHealth = cM.Health;
        bar = transform;
    }

    void FixedUpdate()
    {
        currentHealth = cM.Health;
        healthRatio = currentHealth / defaultHealth;

        bar.transform.localScale = new Vector3(healthRatio, 1.0f, 1.0f);



    }
}

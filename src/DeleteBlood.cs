/*
 * Counts delay down once per physics step and destroys this object once delay is no longer above
 * zero.
 */
using UnityEngine;

public class DeleteBlood : MonoBehaviour
{
    public float delay = 5.1f;

    private void FixedUpdate()
    {
        if (delay > 0.1f) { delay -= Time.deltaTime; }
        else if (delay > 0.0f) { delay -= Time.deltaTime; }
        else
        {
            Destroy(gameObject);
        }
    }
}

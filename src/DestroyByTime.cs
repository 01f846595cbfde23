using UnityEngine;

public class DestroyByTime : MonoBehaviour
{

    public float lifetime;

    // Use this for initialization
    void Start()
    {
        
        // lifetime is in seconds, and the countdown starts when the object starts.
        Destroy(gameObject, lifetime);
    }

}

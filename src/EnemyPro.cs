using UnityEngine;

public class EnemyPro : MonoBehaviour
{
    [SerializeField] private float speed;
    private Rigidbody rb;

    [SerializeField] private float BulletDamage;


    void Start()
    {
        rb = GetComponent<Rigidbody>();

        // Velocity is set once, so the projectile flies straight along its spawn facing.
        rb.velocity = transform.forward * speed;
    }

    void FixedUpdate()
    {
        // A new Destroyed call is queued every physics step, so the projectile is removed 0.7 s
        // after its first step.
        Invoke("Destroyed", 0.7f);
    }

    /// <summary>
    /// Only objects with CharacterMove take damage, but any collision removes the projectile.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {



        var hit = collision.gameObject;
        var health = hit.GetComponent<CharacterMove>();
        if (health != null)
        {
            health.TakeDamage(BulletDamage);
        }


        Destroy(gameObject);

    }
    void Destroyed()
    {
        Destroy(gameObject);
    }

}

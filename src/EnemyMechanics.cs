/*
 * Runs one enemy's behaviour from FixedUpdate, which each physics step takes the first matching
 * branch: attacking, dying, chasing a live player, or idling after the player's death. TakeDamage
 * and Burning lower Health and set isDeath. The attack and death branches share the delay
 * countdown: Attack starts it at attackdelay, and the attack branch sets it to deathdelay when it
 * finishes. On death, one-time jobs play a sound, add a score by tag and call DropRate, then the
 * body animates, sinks and is destroyed. intBag supplies the 0–99 values behind every chance roll.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class EnemyMechanics : MonoBehaviour
{
    private AudioSource source;
    private Transform Target;
    private GameObject Player;
    private Animator anim;
    private CharacterMove CarMov;
    private UnityEngine.AI.NavMeshAgent Enemy;
    private CapsuleCollider coll;
    private Collider col;
    /// <summary>
    /// Attack compares this against the x and z gaps separately, so the reach is a square: gaps of
    /// 1.0 and 1.4 start an attack although the straight distance is about 1.72.
    /// </summary>
    [SerializeField] private float attackdistance = 1.5f;
    /// <summary>
    /// The attack trigger is set while delay is above 0.2, then cleared until delay reaches zero.
    /// </summary>
    private float attackdelay = 0.3f;
    private float delay;
    /// <summary>
    /// This is also the value delay gets when an attack ends, so the death countdown starts from
    /// it.
    /// </summary>
    private const float deathdelay = 4.0f;
    private float disx;
    private float disz;
    private bool isPlayerDeath;
    private float timescale;
    private float firstSpeed;
    private Transform Projectiletransform;
    private Transform bloodTransform;
    private bool dropenable = true;
    private float sound;
    private bool deathJobs = true;
    /// <summary>
    /// This is the number of bag values, out of 100, that give a health pickup. The healRateUp and
    /// weaponRateUp values copied from CharacterMove in Start widen the ranges in DropRate.
    /// </summary>
    private int healthdroprate = 4;
    private int rateUpHeal;
    private int rateUpWeapon;
    private int bloodEnable;
    /// <summary>
    /// Filled with 0 to 99 in Start. Next supplies every chance roll in this class.
    /// </summary>
    ShuffleBag<int> intBag = new ShuffleBag<int>();
    public float Health;
    public bool isAttack;
    public float attackSpeed;
    public AudioClip[] deathSounds;
    public AudioClip[] tauntSounds;
    public WaveSpawner waveInf;
    /// <summary>
    /// Set from outside. Burning clears it in the step it is seen and restarts burnTime.
    /// </summary>
    public bool isBurn;
    public bool isDeath;
    public float burnTime;
    public float defburnTime = 3.0f;
    public GameObject burnPoint;

    void Start()
    {
        // Blood is spawned only when this is 1; the default 1 matches the menu's Show Blood toggle.
        bloodEnable = PlayerPrefs.GetInt("bloodEnable", 1);
        burnPoint.SetActive(false);
        burnTime = 0;
        for (int i = 0; i < 100; i++)
        {
            intBag.Add(i);
        }
        waveInf = GameObject.Find("SpawnPoints").GetComponent<WaveSpawner>();
        source = GetComponent<AudioSource>();
        // No default is given, so a missing key reads as 0 and these one-shots play at zero
        // volume.
        sound = PlayerPrefs.GetFloat("sFXVolume");
        // The prefab's child order matters: child 0 is where projectiles and pickups spawn, and
        // child 1 is where blood spawns.
        Projectiletransform = gameObject.transform.GetChild(0); 
        bloodTransform = gameObject.transform.GetChild(1); 
        delay = deathdelay;
        SetupAnimator();
        Enemy = GetComponent<UnityEngine.AI.NavMeshAgent>();
        // The dog's collider is removed on death, while the other enemies keep their capsule and
        // have it reshaped.
        if (tag != "EnemyDog")
        {
            coll = GetComponent<CapsuleCollider>();
        }
        else
        {
            col = GetComponent<Collider>();
        }

        Enemy.updatePosition = true;
        Player = GameObject.Find("Player");
        CarMov = Player.GetComponent<CharacterMove>();
        Target = Player.transform;
        // Keeping the unscaled speed lets each step set speed to firstSpeed times timescale
        // without compounding; for example, 3.5 becomes 0.35 while slowed.
        firstSpeed = Enemy.speed;
        rateUpHeal = CarMov.healRateUp;
        rateUpWeapon = CarMov.weaponRateUp;
        // Starting health goes up by the spawner's nextWave value.
        Health = Health + waveInf.nextWave;
    }


    void FixedUpdate()
    {
        // Slow must run first, because the next lines scale the agent and animator speeds by
        // timescale.
        Slow();
        Burning(isBurn);
        Enemy.speed = firstSpeed * timescale;
        isPlayerDeath = CarMov.isDeath;
        disx = Mathf.Abs(transform.position.x - Player.transform.position.x);
        disz = Mathf.Abs(transform.position.z - Player.transform.position.z);

        // This branch comes before the death branch, so an enemy killed mid-attack finishes this
        // countdown first, and the reset below then gives the death sequence its full length.
        if (isAttack)
        {
            Enemy.updatePosition = false;
            anim.speed = attackSpeed * timescale;
            // Starting from 0.3, the trigger stays set until delay drops to 0.2.
            if (delay > (attackdelay - 0.1f))
            {
                anim.SetTrigger("isAtt");
                delay -= Time.deltaTime;
            }
            else if (delay > 0.0f)
            {
                anim.ResetTrigger("isAtt");
                delay -= Time.deltaTime;
            }
            else
            {
                isAttack = false;
                delay = deathdelay;
            }
            
        }
        else if (isDeath)
        {
            // This runs on every step while dead, not once.
            if (tag == "EnemyDog")
            {
                Destroy(col);
            }
            else
            {
                coll.height = 0.7f;
                coll.center = new Vector3(0, 0.4f, 0);
            }

            if (deathJobs)
            {
                // Only draws 0–14 play a death sound.
                if(intBag.Next()<15){
                    source.PlayOneShot(deathSounds[Random.Range(0, deathSounds.Length)], sound);
                }
                // Tags not listed here add no score.
                if (tag == "EnemyClub")
                {
                    CarMov.score += 10;
                }
                else if (tag == "EnemyKnife")
                {
                    CarMov.score += 30;
                }
                else if (tag == "EnemyMuscleClub")
                {
                    CarMov.score += 25;
                }
                else if (tag == "EnemyMuscleKnife")
                {
                    CarMov.score += 30;
                }
                else if (tag == "EnemyFattyPunch")
                {
                    CarMov.score += 20;
                }
                else if (tag == "EnemyDog")
                {
                    CarMov.score += 15;
                }
                DropRate();
                deathJobs = false;
            }

            Enemy.updatePosition = false;
            anim.speed = 1;
            
            
            // Death timeline from 4.0: the trigger is set until 3.95, then cleared until 1.5, then
            // the body sinks 0.02 per step until zero. At a 0.02 s step that sinking is 75 steps,
            // or 1.5 units.
            if (delay > deathdelay-0.05f)
            {
                anim.SetTrigger("isDead");
                delay -= Time.deltaTime;
            }
            else if (delay > 1.5f)
            {
                anim.ResetTrigger("isDead");
                delay -= Time.deltaTime;
            }
            else if (delay > 0.0f)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.02f, transform.position.z);
                delay -= Time.deltaTime;
            }

            
            else
            {
                delay = 0;
                Destroy(gameObject);
            }
        }
        else if (!isPlayerDeath)
        {
            // An agent speed of 4 plays the walk at normal speed (1).
            anim.speed = Enemy.speed / 4; 
            // Attack runs every step and can switch the enemy into the attack branch for the next
            // step.
            Attack(disx, disz);
            Enemy.updatePosition = true;
            Navmesh();
        }
        else if (isPlayerDeath)
        {
            // Attack still runs after the player dies, but its taunt check skips the sound, and
            // this enemy's audio is stopped each step.
            Attack(disx, disz);
            Enemy.updatePosition = false;
            source.Stop();
            Navmesh();
        }
    }

    /// <summary>
    /// Copies the avatar from the first child Animator other than the root one, then destroys that
    /// child so only the root Animator plays. If there is no child Animator, the root keeps its own
    /// avatar.
    /// </summary>
    void SetupAnimator()
    {
        anim = GetComponent<Animator>();
        foreach (var childAnimator in GetComponentsInChildren<Animator>())
        {
            if (childAnimator != anim)
            {
                anim.avatar = childAnimator.avatar;
                Destroy(childAnimator);
                break;
            }
        }
    }


    void Navmesh()
    {
        Enemy.destination = Target.transform.position;
        transform.LookAt(Target);
    }

    /// <summary>
    /// Ignored once the enemy is dead. With blood enabled, the draw picks one of four blood prefabs
    /// by quarter (0–24, 25–49, 50–74, 75–99) and tilts it 139 degrees about x at the blood point.
    /// Health is clamped at 0 when it runs out.
    /// </summary>
    public void TakeDamage(float amount)
    {
        if (!isDeath)
        {
            if (bloodEnable == 1)
            {
                int rate = intBag.Next();
                if (rate < 25)
                {
                    Instantiate(Resources.Load("bloodProject0"), bloodTransform.position, bloodTransform.rotation * Quaternion.Euler(139.0f, 0, 0));
                }
                else if (rate < 50)
                {
                    Instantiate(Resources.Load("bloodProject1"), bloodTransform.position, bloodTransform.rotation * Quaternion.Euler(139.0f, 0, 0));
                }
                else if (rate < 75)
                {
                    Instantiate(Resources.Load("bloodProject2"), bloodTransform.position, bloodTransform.rotation * Quaternion.Euler(139.0f, 0, 0));
                }
                else if (rate < 100)
                {
                    Instantiate(Resources.Load("bloodProject3"), bloodTransform.position, bloodTransform.rotation * Quaternion.Euler(139.0f, 0, 0));
                }
            }
            Health -= amount;

            if (Health <= 0)
            {
                Health = 0;
                isDeath = true;
            }
        }

    }

    void Attack(float disx, float disz)
    {
        if (disx < attackdistance && disz < attackdistance){
            // Draws 0–14 play a taunt, and only while the player is alive.
            int rate = intBag.Next();
            if (rate<15 && !isPlayerDeath)
            {
                source.PlayOneShot(tauntSounds[Random.Range(0, tauntSounds.Length)], sound);
                
            }
            // Restarting delay on every in-range step starts the attack countdown described at the
            // attack branch.
            delay = attackdelay;
            isAttack = true;
            
        }
        else
        {
            isAttack = false;
            anim.SetTrigger("isWalk");
        }
    }
    void Slow()
    {
        if (CarMov.slowTime)
        {
            timescale = 0.1f;
        }
        else{
            timescale = 1.0f;
        }
    }
    /// <summary>
    /// Spawns the projectile for this enemy's tag from Resources at child 0's position and
    /// rotation. An unlisted tag spawns nothing.
    /// </summary>
    public void Damage()
    {
        if (tag == "EnemyClub")
        {
            Instantiate(Resources.Load("ClubProjectile"), Projectiletransform.position, Projectiletransform.rotation);
        }
        else if (tag == "EnemyKnife")
        {
            Instantiate(Resources.Load("KnifeProjectile"), Projectiletransform.position, Projectiletransform.rotation);
        }
        else if (tag == "EnemyMuscleClub")
        {
            Instantiate(Resources.Load("MuscleClubProjectile"), Projectiletransform.position, Projectiletransform.rotation);
        }
        else if (tag == "EnemyFattyPunch")
        {
            Instantiate(Resources.Load("PunchProjectile"), Projectiletransform.position, Projectiletransform.rotation);
        }
        else if (tag == "EnemyDog")
        {
            Instantiate(Resources.Load("DogProjectile"), Projectiletransform.position, Projectiletransform.rotation);
        }
        else if (tag == "EnemyMuscleKnife")
        {
            Instantiate(Resources.Load("MuscleKnifeProjectile"), Projectiletransform.position, Projectiletransform.rotation);
        }
    }

    void DropRate()
    {
        
        // One draw is tested against rising bounds, so each else-if covers only the values above
        // the previous bound. For a club enemy with healRateUp 2 and weaponRateUp 1, 0–5 gives
        // health, 6–10 gives the m4, and 11–99 drop nothing.
        int random = intBag.Next();
        if (dropenable)
        {
            if (tag == "EnemyClub")
            {
                if (random < healthdroprate + rateUpHeal)//0,1,2,3 => %4
                {
                    Instantiate(Resources.Load("HealthPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 4) + rateUpHeal + rateUpWeapon)//4,5,6,7 => %4
                {
                    Instantiate(Resources.Load("m4Pickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
            }
            else if (tag == "EnemyDog")
            {
                if (random < healthdroprate + rateUpHeal)//0,1,2,3 => %4
                {
                    Instantiate(Resources.Load("HealthPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 4) + rateUpHeal + rateUpWeapon)//4,5,6,7 => %4
                {
                    Instantiate(Resources.Load("m4Pickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 7) + rateUpHeal + (rateUpWeapon * 2))//8,9,10 => %3
                {
                    Instantiate(Resources.Load("shotgunPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
            }
            else if (tag == "EnemyFattyPunch")
            {
                if (random < healthdroprate + rateUpHeal)//0,1,2,3 => %4
                {
                    Instantiate(Resources.Load("HealthPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 1) + rateUpHeal + rateUpWeapon)//4 => %1
                {
                    Instantiate(Resources.Load("FlamethrowerPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 2) + rateUpHeal + (rateUpWeapon * 2))//5 => %1
                {
                    Instantiate(Resources.Load("RPGPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
            }
            else if (tag == "EnemyMuscleClub")
            {
                if (random < healthdroprate + rateUpHeal)//0,1,2,3 => %4
                {
                    Instantiate(Resources.Load("HealthPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 2) + rateUpHeal + rateUpWeapon)//4,5 => %2
                {
                    Instantiate(Resources.Load("minigunPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 4) + rateUpHeal + (rateUpWeapon * 2))//6,7 => %2
                {
                    Instantiate(Resources.Load("shotgunPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
            }
            else if (tag == "EnemyKnife")
            {
                if (random < healthdroprate + rateUpHeal)//0,1,2,3 => %4
                {
                    Instantiate(Resources.Load("HealthPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 4) + rateUpHeal + rateUpWeapon)//4,5,6,7 => %4
                {
                    Instantiate(Resources.Load("m4Pickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
            }
            else if (tag == "EnemyMuscleKnife")
            {
                if (random < healthdroprate + rateUpHeal)//0,1,2,3 => %4
                {
                    Instantiate(Resources.Load("HealthPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 2) + rateUpHeal + rateUpWeapon)//4,5 => %2
                {
                    Instantiate(Resources.Load("minigunPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
                else if (random < (healthdroprate + 4) + rateUpHeal + (rateUpWeapon * 2))//6,7 => %2
                {
                    Instantiate(Resources.Load("shotgunPickup"), new Vector3(Projectiletransform.position.x, Projectiletransform.position.y + 1f, Projectiletransform.position.z), Projectiletransform.rotation);
                }
            }
            // Clearing this limits each enemy to one drop roll.
            dropenable = false;
        }

    }
    /// <summary>
    /// A new burn costs 0.7 health in the step it starts. After that, each step costs 0.35 until
    /// burnTime runs out. With the default 3 s and a 0.02 s step, that is 150 steps, or 52.5
    /// health.
    /// </summary>
    void Burning(bool burn)
    {
        if (!isDeath)
        {
            if (burn)
            {
                burnPoint.SetActive(true);
                Health = Health - 0.35f * 2;
                isBurn = false;
                burnTime = defburnTime;
            }
            else if (!burn && burnTime > 0)
            {

                Health = Health - 0.35f;
                burnTime -= Time.deltaTime;
            }
            else
            {
                burnPoint.SetActive(false);
            }
        }
        // This check runs whether or not the enemy is burning, so any drop of Health to zero is
        // also caught here.
        if (Health <= 0)
        {
            Health = 0;
            isDeath = true;
        }



    }
}

/*
 * Exercises the game scene that Scenes.BuildGame returns, keyed by object name, by running it
 * frame by frame through Host.Frame and checking health, score, stored records, spawned clones and
 * object lifetimes. Most tests call StartGame, which builds the scene, caches the player's
 * CharacterMove and the enemy's EnemyMechanics, sets the enemy's tag and runs one frame; tests
 * that must change a value before that first frame build the scene themselves. Pointer events are
 * not raised for the joysticks, so the tests call their handlers directly, and collision and
 * trigger messages are sent with SendMessage. Frame counts in the asserts bracket each timed
 * effect between the last frame it is still seen and the first frame it is gone.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest
{
    /// <summary>
    /// Filled by StartGame or by a test's own BuildGame call; xUnit makes a new instance for each
    /// test, so nothing carries over through these fields.
    /// </summary>
    Dictionary<string, GameObject> scene;
    CharacterMove player;
    EnemyMechanics enemy;

    void StartGame(string enemyTag = "EnemyClub")
    {
        scene = Scenes.BuildGame();
        player = scene["Player"].GetComponent<CharacterMove>();
        enemy = scene["Enemy"].GetComponent<EnemyMechanics>();
        // Set before the first Host.Frame; the tests show the tag picks the projectile Damage
        // spawns and the score a kill gives, with "EnemyClub" worth 10.
        scene["Enemy"].tag = enemyTag;
        // One frame lets the scene's components start, so the asserts that follow see the opening
        // state, such as the enemy's 13 health.
        Host.Frame();
    }


    /// <summary>
    /// No camera is set, and the local point is the screen point less the stick's position. The
    /// asserts fit a stick centred at (100, 100) with 100 pixels to one unit: Touch(150, 100) gives
    /// (0.5, 0) and a knob 50 across.
    /// </summary>
    static PointerEventData Touch(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void EnemyGainsTheWaveChasesThePlayerAndAttacksInRange()
    {
        StartGame();
        var agent = scene["Enemy"].GetComponent<NavMeshAgent>();
        var animator = scene["Enemy"].GetComponent<Animator>();
        Assert.Equal(13, enemy.Health);
        Assert.Equal(0, agent.destination.z);
        Assert.Equal(-1, scene["Enemy"].transform.forward.z, 3);
        Assert.Contains("isWalk", animator.triggers);
        Assert.False(enemy.isAttack);

        // (1.4, 0, 8.6) is within attack range: isAttack is set in that same frame, and the isAtt
        // trigger follows one frame later.
        scene["Player"].transform.position = new Vector3(1.4f, 0, 8.6f);
        Host.Frame();
        Assert.True(enemy.isAttack);
        Host.Frame();
        Assert.Contains("isAtt", animator.triggers);
        // With the player back at the origin no new isAtt is raised, yet isAttack is still set 6
        // frames after it began and is clear by 18, so the attack runs for a span of frames after
        // the player leaves.
        scene["Player"].transform.position = Vector3.zero;
        Host.Frame(5);
        Assert.DoesNotContain("isAtt", animator.triggers);
        Assert.True(enemy.isAttack);
        Host.Frame(12);
        Assert.False(enemy.isAttack);
    }

    [Fact]
    public void AnimationEventSpawnsTheTagsProjectileAtChildZero()
    {
        StartGame("EnemyKnife");
        // Instantiated copies carry the "(Clone)" suffix, so Find locates the spawned knife
        // projectile at z = 10; for this tag the club projectile must not exist.
        enemy.Damage();
        var projectile = GameObject.Find("KnifeProjectile(Clone)");
        Assert.Equal(10, projectile.transform.position.z);
        Assert.Null(GameObject.Find("ClubProjectile(Clone)"));
    }

    [Fact]
    public void EnemyBleedsDiesScoresOnceSinksAndIsDestroyed()
    {
        // Nothing stored: blood is on, as the menu's toggle shows it.
        StartGame();
        // 13 - 5 leaves 8. Exactly one of the four blood prefabs, bloodProject0 to bloodProject3,
        // is spawned for this hit.
        enemy.TakeDamage(5);
        Assert.Equal(8, enemy.Health);
        Assert.Single(Enumerable.Range(0, 4), i => GameObject.Find($"bloodProject{i}(Clone)") != null);

        // 20 more damage clamps health at 0 rather than going to -12, and marks the enemy dead.
        enemy.TakeDamage(20);
        Assert.Equal(0, enemy.Health);
        Assert.True(enemy.isDeath);
        // The kill's 10 points are in after 120 frames, while the body still stands at y = 0. It
        // has sunk below -1 after 70 more frames but still exists, and it is destroyed within 15
        // more. A destroyed GameObject converts to false. The score staying at 10 shows the death
        // scored only once over all these frames.
        Host.Frame(120);
        Assert.Equal(10, player.score);
        Assert.Equal(0, scene["Enemy"].transform.position.y);
        Host.Frame(70);
        Assert.True(scene["Enemy"].transform.position.y < -1);
        Assert.True(scene["Enemy"]);
        Host.Frame(15);
        Assert.False(scene["Enemy"]);
        Assert.Equal(10, player.score);
    }

    [Theory]
    [InlineData("EnemyKnife", 30)]
    [InlineData("EnemyMuscleClub", 25)]
    [InlineData("EnemyMuscleKnife", 30)]
    [InlineData("EnemyFattyPunch", 20)]
    [InlineData("EnemyDog", 15)]
    public void ScoreDependsOnTheEnemy(string tag, int score)
    {
        StartGame(tag);
        // 100 damage kills each of these enemies. Three frames later the score holds the value for
        // the tag, against 10 for EnemyClub.
        enemy.TakeDamage(100);
        Host.Frame(3);
        Assert.Equal(score, player.score);
    }

    [Theory]
    [InlineData(100, 0, "HealthPickup")]
    [InlineData(-4, 100, "m4Pickup")]
    public void PerksShiftTheDropBandsAndOnePickupDrops(int healRateUp, int weaponRateUp, string pickup)
    {
        // Built without StartGame so the perks are set before the first frame runs; the enemy
        // keeps the tag BuildGame gave it.
        scene = Scenes.BuildGame();
        player = scene["Player"].GetComponent<CharacterMove>();
        player.healRateUp = healRateUp;
        player.weaponRateUp = weaponRateUp;
        // healRateUp 100 gives a health pickup; weaponRateUp 100 with healRateUp -4 gives an m4
        // pickup. Either way the drop sits at y = 1, and only one of the two kinds appears.
        scene["Enemy"].GetComponent<EnemyMechanics>().TakeDamage(100);
        Host.Frame(3);
        var dropped = GameObject.Find(pickup + "(Clone)");
        Assert.Equal(1, dropped.transform.position.y);
        Assert.Single(new[] { "HealthPickup", "m4Pickup" }, p => GameObject.Find(p + "(Clone)") != null);
    }

    [Fact]
    public void BurningHurtsAtOnceThenEachStepUntilBurnTimeRunsOut()
    {
        StartGame();
        // With a 0.1 burn time, the first frame takes 0.7 (13 to 12.3) and shows burnPoint, and
        // the next takes 0.35 (to 11.95). Within 10 more frames burnPoint is hidden, after a
        // further 1.35 to 1.85 of damage, the span the InRange check allows.
        enemy.defburnTime = 0.1f;
        enemy.isBurn = true;
        Host.Frame();
        Assert.Equal(12.3f, enemy.Health, 3);
        Assert.True(enemy.burnPoint.activeSelf);
        Host.Frame();
        Assert.Equal(11.95f, enemy.Health, 3);
        Host.Frame(10);
        Assert.False(enemy.burnPoint.activeSelf);
        Assert.InRange(enemy.Health, 10.1f, 10.6f);
    }

    [Fact]
    public void SlowTimeCutsTheEnemySpeedToATenth()
    {
        StartGame();
        player.slowTime = true;
        Host.Frame();
        Assert.Equal(0.4f, scene["Enemy"].GetComponent<NavMeshAgent>().speed, 4);
    }

    [Fact]
    public void ProjectileFliesHurtsThePlayerAndIsRemovedOnCollision()
    {
        StartGame();
        var shot = new GameObject("ClubProjectile", typeof(Rigidbody));
        // A yaw of 90 degrees turns the projectile's forward to +x, so speed 5 shows as a velocity
        // of 5 on x after the first frame.
        shot.transform.rotation = Quaternion.Euler(0, 90, 0);
        var pro = shot.AddComponent<EnemyPro>();
        Scenes.SetField(pro, "speed", 5f);
        Scenes.SetField(pro, "BulletDamage", 10f);
        Host.Frame();
        Assert.Equal(5, shot.GetComponent<Rigidbody>().velocity.x, 3);
        // The hit takes BulletDamage from the player (100 to 90), and the projectile is gone one
        // frame later.
        shot.SendMessage("OnCollisionEnter", new Collision(scene["Player"]));
        Host.Frame();
        Assert.Equal(90, player.Health);
        Assert.False(shot);
    }

    [Fact]
    public void ProjectileIsRemovedAfterItsLifeOrAnyCollision()
    {
        StartGame();
        // Neither projectile has its speed or damage set. The blocked one hits the enemy and is
        // gone a frame later. The missed one outlives 35 frames and is gone by 37. The player is
        // hit by neither and keeps 100 health.
        var missed = new GameObject("Missed", typeof(Rigidbody), typeof(EnemyPro));
        var blocked = new GameObject("Blocked", typeof(Rigidbody), typeof(EnemyPro));
        blocked.SendMessage("OnCollisionEnter", new Collision(scene["Enemy"]));
        Host.Frame();
        Assert.False(blocked);
        Host.Frame(34);
        Assert.True(missed);
        Host.Frame(2);
        Assert.False(missed);
        Assert.Equal(100, player.Health);
    }

    [Fact]
    public void HealthBarFollowsThePlayerAndDeathRecordsTheBestRun()
    {
        StartGame();
        // Losing 25 of 100 health scales the bar's x to 0.75.
        player.TakeDamage(25);
        Host.Frame();
        Assert.Equal(0.75f, scene["HealthBar"].transform.localScale.x, 4);
        player.score = 40;
        // 80 more damage overshoots to 0: the player dies, the bar's x drops to 0, and the run is
        // recorded as HighScore 40 and HighWave 3.
        player.TakeDamage(80);
        Host.Frame();
        Assert.True(player.isDeath);
        Assert.Equal(0, player.Health);
        Assert.Equal(0, scene["HealthBar"].transform.localScale.x);
        Assert.Equal(40, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(3, PlayerPrefs.GetInt("HighWave"));
    }

    [Fact]
    public void ABestRunIsKeptOverALowerOneAndTheDeadTakeNoDamage()
    {
        // A stored 500 and 2: dying on 40 points keeps HighScore at 500 but raises HighWave to 3,
        // so each record is compared on its own. No frame runs, so the record is written within
        // TakeDamage.
        PlayerPrefs.SetInt("HighScore", 500);
        PlayerPrefs.SetInt("HighWave", 2);
        StartGame();
        player.score = 40;
        player.TakeDamage(100);
        Assert.Equal(500, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(3, PlayerPrefs.GetInt("HighWave"));
        player.score = 900;
        player.Health = 50;
        // Once the player is dead, TakeDamage leaves health at 50 and records nothing more, even
        // with a score of 900.
        player.TakeDamage(100);
        Assert.Equal(50, player.Health);
        Assert.Equal(500, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void AimAssistTurnsThePlayerToTheNearestEnemyOnlyWhenTheStickPointsAtIt()
    {
        StartGame();
        var near = Scenes.Enemy("Near", new Vector3(5, 0, 0));
        var wall = new GameObject("Wall", typeof(CapsuleCollider));
        wall.transform.position = new Vector3(0, 0, 2);
        var aim = scene["AimAssist"];
        // Three colliders enter the aim trigger: the scene's enemy, a second enemy at (5, 0, 0),
        // and a bare capsule that is no enemy, which also stays. Closest picks the one at (5, 0,
        // 0).
        aim.SendMessage("OnTriggerEnter", scene["Enemy"].GetComponent<Collider>());
        aim.SendMessage("OnTriggerEnter", near.GetComponent<Collider>());
        aim.SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());
        aim.SendMessage("OnTriggerStay", wall.GetComponent<Collider>());
        var stick = scene["FireBase"].GetComponent<FireJoystick>();

        // (0, 1) from the stick's centre points along +z, away from that target, so the player
        // faces the way the stick points.
        stick.OnDrag(Touch(100, 200));
        Host.Frame();
        Assert.Equal(near.transform, aim.GetComponent<Closest>().target);
        Assert.Equal(1, scene["Player"].transform.forward.z, 4);

        // (1, 0.15) is about 8.5 degrees off +x, yet the player turns to exactly x = 1 rather than
        // to the stick's own angle.
        stick.OnDrag(Touch(200, 115));
        Host.Frame();
        Assert.Equal(1, scene["Player"].transform.forward.x, 4);

        // With that enemy out of the trigger and the stick released, the player keeps its last
        // facing.
        aim.SendMessage("OnTriggerExit", near.GetComponent<Collider>());
        stick.OnPointerUp(Touch(200, 115));
        Host.Frame();
        Assert.Equal(1, scene["Player"].transform.forward.x, 4);

        // A dead enemy reported by OnTriggerStay is dropped, which leaves Closest with no target.
        enemy.isDeath = true;
        aim.SendMessage("OnTriggerStay", scene["Enemy"].GetComponent<Collider>());
        Host.Frame();
        Assert.Null(aim.GetComponent<Closest>().target);
    }

    [Fact]
    public void JoysticksGiveAClampedInputMoveTheKnobAndFade()
    {
        StartGame();
        var fire = scene["FireBase"].GetComponent<FireJoystick>();
        var knob = scene["FireBaseKnob"].GetComponent<Image>();
        // Pointer down shows the knob at full alpha. Release sets the input and the knob back to
        // zero and fades the base to 0.4.
        fire.OnPointerDown(Touch(150, 100));
        Assert.Equal(1, knob.color.a);
        fire.OnDrag(Touch(150, 100));
        Assert.Equal(0.5f, fire.Horizontal(), 4);
        Assert.Equal(0, fire.Vertical(), 4);
        Assert.Equal(50, knob.rectTransform.anchoredPosition.x, 3);
        // (200, 200) is (1, 1) locally, clamped to length 1, so each axis gets 0.7071.
        fire.OnDrag(Touch(200, 200));
        Assert.Equal(1, fire.inputvector.magnitude, 4);
        Assert.Equal(0.7071f, fire.Horizontal(), 3);
        fire.OnPointerUp(Touch(200, 200));
        Assert.Equal(Vector3.zero, fire.inputvector);
        Assert.Equal(0, knob.rectTransform.anchoredPosition.x);
        Assert.Equal(0.4f, scene["FireBase"].GetComponent<Image>().color.a);

        var move = scene["MoveBase"].GetComponent<MoveJoystick>();
        // Before any drag, the move stick's Horizontal gives the keyboard axis, -0.8. After the
        // drag to (150, 50), that is (0.5, -0.5), the touch value is returned even though the axis
        // still holds -0.8.
        Host.SetAxis("Horizontal", -0.8f);
        Assert.Equal(-0.8f, move.Horizontal());
        move.OnPointerUp(Touch(0, 0));
        Assert.Equal(0.4f, scene["MoveBaseKnob"].GetComponent<Image>().color.a);
        move.OnDrag(Touch(150, 50));
        Assert.Equal(0.5f, move.Horizontal(), 4);
        Assert.Equal(-0.5f, move.Vertical(), 4);
        move.OnPointerDown(Touch(100, 50));
        Assert.Equal(1, scene["MoveBaseKnob"].GetComponent<Image>().color.a);
    }

    [Fact]
    public void LaserReachesTheEnemyOrFarOnAMissWhileAimingAndCollapsesOtherwise()
    {
        StartGame();
        var laser = scene["Laser"].GetComponent<LineRenderer>();
        var weapon = scene["Weapon"].GetComponent<WeaponSpecs>();
        var stick = scene["FireBase"].GetComponent<FireJoystick>();
        // A drag of (0.5, 0.5) aims: the laser's end stops at z = 9.5 where it meets the enemy,
        // and dReload is set.
        stick.OnDrag(Touch(150, 150));
        Host.Frame();
        Assert.Equal(9.5f, laser.GetPosition(1).z, 3);
        Assert.True(weapon.dReload);

        // With firevector at 0.6 the line collapses to 0.001, and it does the same with a drag of
        // (0, 0.5) and firevector back at 0.
        weapon.firevector = 0.6f;
        Host.Frame();
        Assert.Equal(0.001f, laser.GetPosition(1).z);

        weapon.firevector = 0;
        stick.OnDrag(Touch(100, 150));
        Host.Frame();
        Assert.Equal(0.001f, laser.GetPosition(1).z);

        stick.OnDrag(Touch(150, 150));
        // Aiming again but turned 180 degrees, the ray meets nothing, and the end is drawn 2000
        // out.
        laser.transform.rotation = Quaternion.Euler(0, 180, 0);
        Host.Frame();
        Assert.Equal(2000, laser.GetPosition(1).z);
    }

    [Fact]
    public void IndicatorsTakeTheirColourGreyWhileReloadingAndSpin()
    {
        StartGame();
        // One indicator tagged healthPickup and one untagged indicator sit beside the scene's
        // M4Indicator. During a reload, green drops to 0.6 on the M4 and untagged indicators but
        // only to 0.9 on the health one.
        var health = new GameObject("HealthIndicator", typeof(SpriteRenderer));
        health.tag = "healthPickup";
        health.AddComponent<IndicatorRotation>();
        var other = new GameObject("OtherIndicator", typeof(SpriteRenderer), typeof(IndicatorRotation));
        Host.Frame();
        var m4 = scene["M4Indicator"];
        Assert.Equal(0.721f, m4.GetComponent<SpriteRenderer>().color.r);
        player.isReload = true;
        Host.Frame();
        Assert.Equal(0.6f, m4.GetComponent<SpriteRenderer>().color.g);
        Assert.Equal(0.9f, health.GetComponent<SpriteRenderer>().color.g);
        Assert.Equal(0.6f, other.GetComponent<SpriteRenderer>().color.g);

        // After two frames the M4 indicator's forward is no longer +z and its up is no longer +y,
        // while the untagged one's up still points along y.
        Assert.NotEqual(1, m4.transform.forward.z, 3);
        Assert.NotEqual(1, (m4.transform.rotation * Vector3.up).y, 3);
        Assert.Equal(1, (other.transform.rotation * Vector3.up).y, 3);
    }

    [Fact]
    public void MuzzleFlashShowsOneSpriteOnEveryRendererForFlashTime()
    {
        StartGame();
        var gun = new GameObject("Gun");
        var flash = gun.AddComponent<MuzzleFlash>();
        flash.flashPoint = new GameObject("FlashPoint");
        flash.flashSprites = new[] { new Sprite(), new Sprite() };
        flash.spriteRenderers = new[] { new GameObject("A", typeof(SpriteRenderer)), new GameObject("B", typeof(SpriteRenderer)) }.Select(o => o.GetComponent<SpriteRenderer>()).ToArray();
        // The first frame hides flashPoint. Activate shows it at once and puts the same sprite,
        // taken from flashSprites, on both renderers. It is still shown 4 frames later and hidden
        // by 6.
        flash.flashTime = 0.1f;
        Host.Frame();
        Assert.False(flash.flashPoint.activeSelf);
        flash.Activate();
        Assert.True(flash.flashPoint.activeSelf);
        Assert.Contains(flash.spriteRenderers[0].sprite, flash.flashSprites);
        Assert.Same(flash.spriteRenderers[0].sprite, flash.spriteRenderers[1].sprite);
        Host.Frame(4);
        Assert.True(flash.flashPoint.activeSelf);
        Host.Frame(2);
        Assert.False(flash.flashPoint.activeSelf);
    }

    [Fact]
    public void TimedObjectsAreRemovedAfterTheirTime()
    {
        StartGame();
        var blood = new GameObject("Blood", typeof(DeleteBlood));
        var shell = new GameObject("Shell", typeof(DestroyByTime));
        // Counted from creation, the shell with a 1 lifetime lives through 48 frames and is gone
        // by 51, while the blood, with its own lifetime, lives through 251 and is gone by 261.
        shell.GetComponent<DestroyByTime>().lifetime = 1;
        Host.Frame(48);
        Assert.True(shell);
        Host.Frame(3);
        Assert.False(shell);
        Host.Frame(200);
        Assert.True(blood);
        Host.Frame(10);
        Assert.False(blood);
    }

    [Fact]
    public void MusicKeepsTheBloodCountPlaysAtTheStoredVolumeAndSlowsOnDeath()
    {
        PlayerPrefs.SetFloat("musicVolume", 0.7f);
        // Seven Blood-tagged objects exist before the scene is built; the music source takes the
        // stored volume on the first frame.
        var pools = Enumerable.Range(0, 7).Select(i => new GameObject("Blood" + i) { tag = "Blood" }).ToList();
        StartGame();
        var music = scene["Music"].GetComponent<AudioSource>();
        Assert.Equal(0.7f, music.volume);
        // The count holds at 7 for 4 frames (1 + 3). It is 6 by frame 8, with the first object
        // made being the one removed, and 5 by frame 58.
        Host.Frame(3);
        Assert.Equal(7, GameObject.FindGameObjectsWithTag("Blood").Length);
        Host.Frame(4);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Blood").Length);
        Assert.False(pools[0]);
        Host.Frame(50);
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("Blood").Length);

        Assert.Equal(1, music.pitch);
        // The player's death drops the music pitch from 1 to 0.7 within one frame.
        player.TakeDamage(100);
        Host.Frame();
        Assert.Equal(0.7f, music.pitch);
    }

    [Fact]
    public void LeapBackMarkerLeavesOnceTheAbilityIsUsedOrItsTimeRunsOut()
    {
        StartGame();
        // While oZActiveTime is above 0 both markers stay, and once it is 0 they go within a
        // frame. A marker made while the time is 2 again still goes within two frames once used is
        // set.
        player.oZActiveTime = 2;
        var timed = new GameObject("LeapBackA", typeof(LeapBackDestroy));
        var used = new GameObject("LeapBackB", typeof(LeapBackDestroy));
        Host.Frame();
        Assert.True(timed && used);
        player.oZActiveTime = 0;
        Host.Frame();
        Assert.False(timed);
        player.oZActiveTime = 2;
        var later = new GameObject("LeapBackC", typeof(LeapBackDestroy));
        player.used = true;
        Host.Frame(2);
        Assert.False(later);
    }

    [Fact]
    public void ShuffleBagHandsOutEachItemOnceARound()
    {
        var bag = new ShuffleBag<int>();
        // There are 100 distinct items. In each of two rounds, 100 draws sorted must equal 0 to
        // 99, so every item comes out once per round.
        for (int i = 0; i < 100; i++) bag.Add(i);
        for (int round = 0; round < 2; round++)
        {
            Assert.Equal(Enumerable.Range(0, 100), Enumerable.Range(0, 100).Select(_ => bag.Next()).OrderBy(n => n));
        }
    }
}

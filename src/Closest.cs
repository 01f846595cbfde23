/*
 * Tracks the enemies inside this object's trigger and, every frame, turns the player toward the
 * enemy nearest the player's position when the fire joystick points near it. Only objects with
 * EnemyMechanics are added. An enemy is removed when it leaves, or while it is still inside once
 * its isDeath is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class Closest : MonoBehaviour
{
    public Transform player;
    public Transform target;
    public Vector3 enemyVector;
  
    
    public FireJoystick FireJoy;
    List<Transform> enemys = new List<Transform>();


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        target = GetClosestEnemyCollider(player.position, enemys.ToArray());
        if (target != null)
        {
            enemyVector = target.position - transform.position;
            // Zeroing the height makes this a horizontal direction like inputvector, whose y is 0,
            // so the angle compares headings only.
            enemyVector = new Vector3(enemyVector.x, 0, enemyVector.z);


            if (FireJoy.inputvector.magnitude > 0 && Vector3.Angle(enemyVector, FireJoy.inputvector) <= 20)
            {
                // Using the player's own y keeps the turn about the vertical axis, with no tilt.
                player.transform.LookAt(new Vector3(target.position.x, player.transform.position.y, target.position.z));
            }
        }


        

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<EnemyMechanics>() != null && !enemys.Contains(other.GetComponent<Transform>()))
        {
            enemys.Add(other.GetComponent<Transform>());
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (enemys.Contains(other.GetComponent<Transform>()))
        {
            enemys.Remove(other.GetComponent<Transform>());
        }
    }
    private void OnTriggerStay(Collider other)
    {
        // Contains runs first, so GetComponent<EnemyMechanics> is only read for entries that
        // passed the check in OnTriggerEnter.
        if (enemys.Contains(other.GetComponent<Transform>()) && other.GetComponent<EnemyMechanics>().isDeath)
        {
            enemys.Remove(other.GetComponent<Transform>());
        }
    }




    /// <summary>
    /// Uses strict less-than, so a tie keeps the earlier entry. An empty array returns null, and
    /// enemies 99999 or more away are never picked.
    /// </summary>
    Transform GetClosestEnemyCollider(Vector3 unitPosition, Transform[] enemyColliders)
    {
        float closestDistance = 99999;
        Transform closestTarget = null;
        foreach (Transform enemyCollider in enemyColliders)
        {
            float distanceToTarget = Vector3.Distance(unitPosition, enemyCollider.transform.position);
            if (distanceToTarget < closestDistance)
            {
                closestDistance = distanceToTarget;
                closestTarget = enemyCollider;
            }
        }
        return closestTarget;
    }
   
}

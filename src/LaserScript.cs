/*
 * Each frame this casts a ray forward and sets the far end of the beam's LineRenderer along z. The
 * beam is nearly zero length while the fire stick is idle or past its threshold, the hit distance
 * on a hit, and otherwise 2000 units.
 */
using UnityEngine;
[RequireComponent(typeof(LineRenderer))]
public class LaserScript : MonoBehaviour {
 
	private LineRenderer lr;
    private FireJoystick FireJoy; 
    private WeaponSpecs weapons; 
    private static float esik = 0.6f; 

	void Start ()
	
    {
        FireJoy = GameObject.Find("FireBase").GetComponent<FireJoystick>();
        weapons = GetComponentInParent<WeaponSpecs>();
		lr = GetComponent<LineRenderer>();
	}
	void Update ()
	{
   	
		RaycastHit hit;
		// A miss leaves hit without a collider, so the last branch draws the long beam.
		Physics.Raycast(transform.position, transform.forward, out hit);
        {
			// The beam collapses when firevector reaches esik or when either FireJoy axis reads
			// exactly 0.
			if (weapons.firevector >= esik || FireJoy.Horizontal() == 0 || FireJoy.Vertical() == 0)
			{
				lr.SetPosition(1,(new Vector3(0.0f,0.0f,0.001f)));         
			}
			else if (hit.collider)
			{
				lr.SetPosition(1,(new Vector3(0.0f,0.0f,hit.distance)));
				// A hit also raises weapons.dReload.
				weapons.dReload=true;
				}
			 
			else if(weapons.firevector <esik)
			{
				lr.SetPosition(1,(new Vector3(0.0f,0.0f,2000f)));
			}
		}
	}
}

using UnityEngine;

public class LeapBackDestroy : MonoBehaviour {

	CharacterMove cM;
	void Start () {
		// Needs an object tagged Player with CharacterMove present when this starts, or Update
		// throws.
		cM = GameObject.FindWithTag("Player").GetComponent<CharacterMove>();
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this object once the ability is used or its active time runs out, whichever
		// comes first.
		if (cM.used || cM.oZActiveTime <= 0)
		Destroy(this.gameObject);
	}
}

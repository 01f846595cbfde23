using UnityEngine;

public class MuzzleFlash : MonoBehaviour {
	
	public GameObject flashPoint;
	public Sprite[] flashSprites;
	public SpriteRenderer[] spriteRenderers;
	public float flashTime;

	// Use this for initialization
	void Start () {
		Deactivate();
	}
	public void Activate()
	{
		flashPoint.SetActive(true);


		// Random.Range with ints excludes the upper bound, so any index is valid; an empty
		// flashSprites throws.
		int flashSpriteIndex = Random.Range(0,flashSprites.Length);
		for (int i = 0; i < spriteRenderers.Length; i++)
		{
            spriteRenderers[i].sprite = flashSprites[flashSpriteIndex];
		}

		// Hide after flashTime seconds; activating again before then starts the wait anew.
		CancelInvoke("Deactivate");
		Invoke("Deactivate",flashTime);
	}
	public void Deactivate()
	{
		flashPoint.SetActive(false);
	}
}

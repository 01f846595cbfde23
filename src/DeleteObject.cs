/*
 * Keeps the number of Blood-tagged objects near maxParticle by destroying one every 0.1 s of
 * physics time while there are more. It also sets this object's AudioSource volume from the saved
 * music level (0.5 if unset) and drops its pitch to 0.7 after the player dies.
 */
using UnityEngine;

public class DeleteObject : MonoBehaviour
{
    private AudioSource source;
    private CharacterMove cM;
    [SerializeField] private int maxParticle;
    float delay = 0.1f;

    void Start()
    {
        cM = GameObject.Find("Player").GetComponent<CharacterMove>();
        source = gameObject.GetComponent<AudioSource>();
        source.volume = PlayerPrefs.GetFloat("musicVolume", 0.5f);

    }

    void FixedUpdate()
    {
        if (cM.isDeath) { source.pitch = 0.7f; }
        GameObject[] objects = GameObject.FindGameObjectsWithTag("Blood");
        if (objects.Length > maxParticle) {
            if (delay > 0.0f)
            {
                delay -= Time.deltaTime;
            }
            else
            {
                delay = 0.1f;
                Destroy(objects[0]);
            }
        }
        
    }
    
}

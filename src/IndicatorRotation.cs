/*
 * Colours this sprite by its pickup tag and spins it every physics step. The listed weapon tags
 * and unlisted tags show their normal colour, or grey while the player's isReload is set.
 * healthPickup is always green. All listed pickup tags spin about both world up and world forward
 * at 150 degrees per second, and unlisted tags spin only about world up.
 */
using UnityEngine;

public class IndicatorRotation : MonoBehaviour
{
    SpriteRenderer render;
    private Color defColor;
    private Color disColor;

    CharacterMove cM;

    private bool isenable;

    void Start()
    {
        cM = GameObject.Find("Player").GetComponent<CharacterMove>();
        render = gameObject.GetComponent<SpriteRenderer>();
        if (tag == "flamethrowerPickup")
        {
            // The Vector4 converts to a Color as (r, g, b, a): red here, and grey for the
            // reloading colour.
            defColor = new Vector4(0.721f, 0f, 0.0f, 1f);
            disColor = new Vector4(0.6f, 0.6f, 0.6f, 1f);
        }
        else if (tag == "RPGPickup")
        {
            defColor = new Vector4(0.721f, 0f, 0.0f, 1f);
            disColor = new Vector4(0.6f, 0.6f, 0.6f, 1f);
        }
        else if (tag == "shotgunPickup")
        {
            defColor = new Vector4(0.721f, 0f, 0.0f, 1f);
            disColor = new Vector4(0.6f, 0.6f, 0.6f, 1f);
        }
        else if (tag == "minigunPickup")
        {
            defColor = new Vector4(0.721f, 0f, 0.0f, 1f);
            disColor = new Vector4(0.6f, 0.6f, 0.6f, 1f);
        }
        else if (tag == "m4Pickup")
        {
            defColor = new Vector4(0.721f, 0f, 0.0f, 1f);
            disColor = new Vector4(0.6f, 0.6f, 0.6f, 1f);
        }
        else if (tag == "healthPickup")
        {
            // No reloading colour is set for this tag, because FixedUpdate never uses disColor for
            // healthPickup.
            defColor = new Vector4(0f, 0.9f, 0.0f, 1f);
        }
        else
        {
            defColor = new Vector4(0f, 1f, 0.0f, 1f);
            disColor = new Vector4(0.6f, 0.6f, 0.6f, 1f);
        }

    }

    void FixedUpdate()
    {
        if (tag != "healthPickup")
        {
            // The colour is checked every step, so it changes as soon as reloading starts or ends.
            isenable = !cM.isReload;
            if (isenable)
            {
                render.color = defColor;
            }
            else
            {
                render.color = disColor;
            }
        }
        else
        {
            render.color = defColor;
        }

        // Two world-space rotations run each step, so these pickups spin on two axes at once.
        if (tag == "flamethrowerPickup" || tag == "RPGPickup" || tag == "shotgunPickup" || tag == "minigunPickup" || tag == "m4Pickup" || tag == "healthPickup") { transform.Rotate(Vector3.up * Time.deltaTime * 150, Space.World);transform.Rotate(Vector3.forward * Time.deltaTime * 150, Space.World); }
        else transform.Rotate(Vector3.up * Time.deltaTime * 150, Space.World);
    }
}

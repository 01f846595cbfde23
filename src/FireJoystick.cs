/*
 * Turns touches on a UI image into a direction vector that other scripts read through inputvector,
 * Horizontal and Vertical. Dragging maps the touch into the image's rectangle and moves the knob
 * (child 0) to match. Releasing zeroes the vector and recentres the knob. When enableFading is
 * set, the images are fully opaque while pressed and at 0.4 alpha when released.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FireJoystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public bool enableFading;

    Image movejoystick;
    Image joypad;
    Color temp;
    public Vector3 inputvector;

    void Start()
    {
        movejoystick = GetComponent<Image>();
        joypad = transform.GetChild(0).GetComponent<Image>();
        temp = movejoystick.color;
    }

    public virtual void OnDrag(PointerEventData ped)
    {

        Vector2 pos;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(movejoystick.rectTransform, ped.position, ped.pressEventCamera, out pos))
        {

            // The touch is divided by the rectangle's size, then scaled to -1..1, with the
            // screen's y becoming z. For a 200-wide rectangle, a local x of 150 gives 0.75, then
            // 0.5. This assumes the local origin is at the rectangle's lower-left corner.
            pos.x = (pos.x / movejoystick.rectTransform.sizeDelta.x);
            pos.y = (pos.y / movejoystick.rectTransform.sizeDelta.y);

            inputvector = new Vector3(pos.x * 2 - 1, 0, pos.y * 2 - 1);
            // Only vectors longer than 1 are normalized; for example, (0.9, 0, 0.9) has length
            // about 1.27 and becomes about (0.707, 0, 0.707).
            inputvector = (inputvector.magnitude > 1.0f) ? inputvector.normalized : inputvector;
            // Half the rectangle's size times the input puts the knob on the pad's edge at full
            // deflection.
            joypad.rectTransform.anchoredPosition = new Vector3(inputvector.x * (movejoystick.rectTransform.sizeDelta.x / 2), inputvector.z * (movejoystick.rectTransform.sizeDelta.y / 2));
        }

    }

    public virtual void OnPointerDown(PointerEventData ped)
    {
        if (enableFading)
        {
            temp.a = 1.0f;

            movejoystick.color = temp;
            joypad.color = temp;
        }

    }

    public virtual void OnPointerUp(PointerEventData ped)
    {


        if (enableFading)
        {

            temp.a = 0.4f;

            movejoystick.color = temp;
            joypad.color = temp;
        }
        else
        {
            temp.a = 1.0f;

            movejoystick.color = temp;
            joypad.color = temp;
        }
        inputvector = Vector3.zero;
        joypad.rectTransform.anchoredPosition = Vector3.zero;
    }

    public float Horizontal()
    {
        if (inputvector.x != .0f)
            return inputvector.x;
        else
            return .0f;
    }

    public float Vertical()
    {
        if (inputvector.z != .0f)
            return inputvector.z;
        else
            return .0f;
    }
}

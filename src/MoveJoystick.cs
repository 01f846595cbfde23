/*
 * Virtual movement stick: dragging inside the base image turns the pointer's local position into
 * an x–z direction of length at most 1 and moves the knob to match, and releasing zeroes both.
 * Horizontal and Vertical return that direction, or the input axes while a component is zero.
 * Opacity follows FireJoy.enableFading.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MoveJoystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
    private Image movejoystick;
    private Image joypad;
	private Color temp;
    private Vector3 inputvector;
    private FireJoystick FireJoy; 
	private bool enableFading;

    void Start()
    {
        FireJoy = GameObject.Find("FireBase").GetComponent<FireJoystick>();
        movejoystick = GetComponent<Image>();
		
		temp = movejoystick.color;
        joypad = transform.GetChild(0).GetComponent<Image>();
    }
    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 position = Vector2.zero;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(movejoystick.rectTransform, ped.position, ped.pressEventCamera, out position))
        {
            position.x = (position.x / movejoystick.rectTransform.sizeDelta.x);
            position.y = (position.y / movejoystick.rectTransform.sizeDelta.y);
            // Assumes the pivot at the lower-left corner, so the divided position runs 0 to 1 and
            // maps to -1 to 1; a touch three quarters across gives 0.75*2-1 = 0.5.
            inputvector = new Vector3(position.x * 2 - 1, 0, position.y * 2 - 1);
            // Clamps diagonal drags to length 1 so corners are no stronger than edges.
            inputvector = (inputvector.magnitude > 1.0f) ? inputvector.normalized : inputvector;

            joypad.rectTransform.anchoredPosition = new Vector3(inputvector.x * (movejoystick.rectTransform.sizeDelta.x / 2), inputvector.z * (movejoystick.rectTransform.sizeDelta.y / 2));
        }
    }
    public virtual void OnPointerDown(PointerEventData ped)
    {
		if(FireJoy.enableFading)
		{
        temp.a = 1;
        movejoystick.color = temp;
		joypad.color = temp;
		}
    }
    public virtual void OnPointerUp(PointerEventData ped)
    {
		if(FireJoy.enableFading)
		{
        temp.a = 0.4f;
        movejoystick.color = temp;
		joypad.color = temp;
		}
		else
		{
		temp.a = 1;
        movejoystick.color = temp;
		joypad.color = temp;	
		}
        inputvector = Vector3.zero;
        joypad.rectTransform.anchoredPosition = Vector3.zero;
    }
    /// <summary>
    /// Each axis falls back to Input.GetAxis on its own, so a drag exactly along one axis lets the
    /// keyboard drive the other.
    /// </summary>
    public float Horizontal()
    {
        if (inputvector.x != 0)
            return inputvector.x;
        else
            return Input.GetAxis("Horizontal");
    }
    public float Vertical()
    {
        if (inputvector.z != 0)
            return inputvector.z;
        else
            return Input.GetAxis("Vertical");
    }
}

using UnityEngine;

/// <summary>
/// A prize wheel of five slices. Reset starts a spin, a tap stops it, and the slice it stops on is
/// stored as reward 1 to 5 under rewardKey. MainMenu then closes the wheel and shows the prize.
/// </summary>
public class WheelScript : MonoBehaviour
{
    public string rewardKey;
    private float spinSpeed = 720f;
    public bool isFinished;
    private bool isSpinning;
    private float angle;

    public void Reset()
    {
        isFinished = false;
        isSpinning = true;
    }

    void Update()
    {
        if (isSpinning)
        {
            angle = (angle + spinSpeed * Time.deltaTime) % 360f;
            transform.rotation = Quaternion.Euler(0, 0, angle);
            if (Input.GetMouseButtonDown(0))
            {
                isSpinning = false;
                // Each slice is 72 degrees; the first one is reward 1.
                PlayerPrefs.SetInt(rewardKey, (int)(angle / 72f) + 1);
                isFinished = true;
            }
        }
    }
}

/*
 * Once isColorlerping is set, fades the camera background from startColor toward
 * colors[colorIndex]. Then it clears the flag and moves to the next colour, wrapping after the
 * last. While the flag is clear, startColor follows the current background.
 */
using UnityEngine;

public class ColorLerping : MonoBehaviour
{
    [SerializeField] Color[] colors;
    public bool isColorlerping;
    Camera cam;
    Color startColor;
    int colorIndex;
    float lerpTime;

    private void Start()
    {
        cam = GetComponent<Camera>();
    }

    private void Update()
    {
        if (!isColorlerping)
        {
            startColor = cam.backgroundColor;
            return;
        }
        lerpTime += Time.deltaTime;
        cam.backgroundColor = Color.Lerp(startColor, colors[colorIndex], lerpTime);
        // With deltaTime at 0.02, this is reached after about 50 frames; Lerp clamps t, so the
        // fade lands on the target.
        if (lerpTime >= 1)
        {
            isColorlerping = false;
            lerpTime = 0;
            colorIndex = (colorIndex + 1) % colors.Length;
        }
    }
}

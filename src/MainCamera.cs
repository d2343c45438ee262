/*
 * Sets the camera's orthographic size on every frame from the screen's width-to-height ratio,
 * using a table of ratio bands that runs from about 0.3 (tall portrait) to 1.8 (wide landscape).
 * The bands are separate if statements with no else, so each band that matches assigns in turn and
 * the last match in source order decides. A ratio that no band covers, such as one above 1.8,
 * below 0.3 or between 1.22 and 1.23, leaves the size as it was. The script needs a Camera on the
 * same GameObject.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour
{
    /// <summary>
    /// The last computed width/height ratio, kept public so it can be read while the game runs.
    /// </summary>
    public float XY;
    public float X;
    public float Y;
    void Update()
	{
        // X and Y are floats, so X / Y below divides in floating point; dividing the int Screen
        // values directly would give only 0 or 1 for common screens.
        X= Screen.width;
        Y = Screen.height;
        // For example, 1920x1080 gives about 1.778 and a size of 5, and 1080x1920 gives 0.5625 and
        // a size of 14.85. A height of 0 gives infinity or NaN, which no band matches.
        XY = X / Y;
        if (XY <=1.8&& XY>=1.65)
        {
            // A size of 5 makes the view 10 world units tall; narrower ratios mostly get larger
            // sizes so that more height is shown.
            this.GetComponent<Camera>().orthographicSize = 5f;
        }
        if (XY <=0.4&& XY>=0.3)
        {
            this.GetComponent<Camera>().orthographicSize = 26.83f;
        }
        // Tall phones, such as 19.5:9 at about 0.46, keep the width of the 16:9 view:
        // 5 * 16 / 9 / 0.45.
        if (XY < 0.5 && XY > 0.4)
        {
            this.GetComponent<Camera>().orthographicSize = 19.75f;
        }
        if (XY <= 0.55&& XY >= 0.5)
        {
            this.GetComponent<Camera>().orthographicSize = 17.12f;
        }
        if (XY <= 0.6 && XY >= 0.55)
        {
            this.GetComponent<Camera>().orthographicSize = 14.85f;
        }
        if (XY <= 0.7 && XY >= 0.65)
        {
            this.GetComponent<Camera>().orthographicSize = 13.3f;
        }
        if (XY <= 0.65 && XY >= 0.6)
        {
            this.GetComponent<Camera>().orthographicSize = 14.09f;
        }

        if (XY <= 1.6 && XY >= 1.58)
        {
            this.GetComponent<Camera>().orthographicSize = 5.55f;
        }
        if (XY <= 1.58 && XY >= 1.57)
        {
            this.GetComponent<Camera>().orthographicSize = 5.9f;
        }
        if (XY <= 1.57 && XY >= 1.5)
        {
            this.GetComponent<Camera>().orthographicSize = 5.66f;
        }
        // A ratio of exactly 1.6 gets 5.55 from the 1.58–1.6 band above, but this band runs later,
        // so it ends at 5.39.
        if (XY <= 1.65 && XY >= 1.6)
        {
            this.GetComponent<Camera>().orthographicSize = 5.39f;
        }
        if (XY <= 0.8 && XY >= 0.75)
        {
            this.GetComponent<Camera>().orthographicSize = 11f;
        }
        if (XY <= 0.75 && XY >= 0.73)
        {
            this.GetComponent<Camera>().orthographicSize = 11.7f;
        }
        if (XY <= 0.73 && XY >= 0.7)
        {
            this.GetComponent<Camera>().orthographicSize = 12.47f;
        }
        if (XY <= 1.4 && XY >= 1.3)
        {
            this.GetComponent<Camera>().orthographicSize = 6.67f;
        }
        if (XY < 1.5 && XY >= 1.45)
        {
            this.GetComponent<Camera>().orthographicSize = 5.95f;
        }
        if (XY < 1.45 && XY >= 1.42)
        {
            this.GetComponent<Camera>().orthographicSize = 6.11f;
        }
        if (XY < 1.42 && XY >= 1.4)
        {
            this.GetComponent<Camera>().orthographicSize = 6.22f;
        }

        if (XY <= 0.84 && XY >= 0.8)
        {
            this.GetComponent<Camera>().orthographicSize = 9.35f;
        }
        if (XY <= 0.9 && XY >= 0.84)
        {
            this.GetComponent<Camera>().orthographicSize = 10.32f;
        }
        if (XY <= 1 && XY >= 0.9)
        {
            this.GetComponent<Camera>().orthographicSize = 9.11f;
        }
        if (XY <= 1.09 && XY >= 1)
        {
            this.GetComponent<Camera>().orthographicSize = 8.37f;
        }
        if (XY <= 1.1 && XY >= 1.09)
        {
            this.GetComponent<Camera>().orthographicSize = 8.12f;
        }
        if (XY <= 1.15 && XY >= 1.1)
        {
            this.GetComponent<Camera>().orthographicSize = 7.88f;
        }
        if (XY <= 1.18 && XY >= 1.15)
        {
            this.GetComponent<Camera>().orthographicSize = 7.58f;
        }
        if (XY <= 1.22 && XY >= 1.18)
        {
            this.GetComponent<Camera>().orthographicSize = 7.32f;
        }
        if (XY <= 1.25 && XY >= 1.23)
        {
            this.GetComponent<Camera>().orthographicSize = 7.17f;
        }
        if (XY <= 1.3 && XY >= 1.25)
        {
            this.GetComponent<Camera>().orthographicSize = 6.93f;
        }
        // A 4:3 screen such as 2048x1536 (ratio about 1.333) first gets 6.67 from the 1.3–1.4
        // band, and then this later band sets 6.68, which is the final size.
        if (XY <= 1.35 && XY >= 1.3)
        {
            this.GetComponent<Camera>().orthographicSize = 6.68f;
        }
        if (XY <= 1.4 && XY >= 1.35)
        {
            this.GetComponent<Camera>().orthographicSize = 6.42f;
        }
        // These three log lines are written on every frame, not only when the size changes.
        Debug.Log("Screen.width"+ Screen.width);
        Debug.Log("Screen.height" + Screen.height);
        Debug.Log("XY" + XY);
	}
}

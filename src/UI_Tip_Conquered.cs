/*
 * Shows the conquered panel while the static flag is set. Each frame it moves the panel to the
 * origin and calls PlayForward on its TweenAlpha. After 3 seconds it clears the flag, parks the
 * panel at x = 10000 and resets the counter.
 */
using UnityEngine;

public class UI_Tip_Conquered : MonoBehaviour {

    public UIPanel Panel_Conquered;
    public static bool Panel_Conquered_on = false;
    private float  Panel_Conquered_close;
	// Update is called once per frame
	void Update ()
    {
	    if (Panel_Conquered_on) {
            Panel_Conquered.transform.position = new Vector3(0, 0, 0);
            Panel_Conquered.GetComponent<TweenAlpha>().PlayForward();
            if ((Panel_Conquered_close += Time.deltaTime) >= 3)
            {
                Panel_Conquered_on = false;
                Panel_Conquered.transform.position = new Vector3(10000, 0, 0);
                Panel_Conquered_close = 0;
            }
        }
	}
}

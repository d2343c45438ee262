/*
 * While held, each fixed step adds 0.5 to the shared x that the left button applies to the camera.
 */
using UnityEngine;

public class Button_Camera_Right : MonoBehaviour {

	bool pressed;
	
	void FixedUpdate() {
		if (pressed) {
			Button_Camera_Left.Camera_x = Mathf.Clamp(Button_Camera_Left.Camera_x + 0.5f, -6.3f, 6.3f);
		}
	}
	
	void OnPress (bool state) { pressed = state; }
}

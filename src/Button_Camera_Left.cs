/*
 * Keeps a shared camera x that starts at -6.7. While this button is held, each fixed step
 * subtracts 0.5, and every frame the camera is placed at that x with z -10.
 */
using UnityEngine;

/// <summary>
/// Holds the pressed state from press messages and applies it in FixedUpdate, so the pan speed
/// follows the physics step rather than the frame rate.
/// </summary>
public class Button_Camera_Left : MonoBehaviour {
		
	public GameObject Camera;
	public static float Camera_x;

	bool pressed;

	void Start () {
		Camera_x = -6.7f;
	}

	void Update () {
		Camera.transform.position = new Vector3 (Mathf.Clamp(Camera_x, -6.7f, 6.7f), 0f, -10f);
	}

	void FixedUpdate() {
		if (pressed) {
			Camera_x = Mathf.Clamp(Camera_x - 0.5f, -6.7f, 6.7f);
		}
	}

	void OnPress (bool state) { pressed = state; }
}

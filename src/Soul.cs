/*
 * Homes toward Soul_Csys while the static temp is 0, or toward Skill6_Csys while it is 1, moving
 * 10 units per second along local up and destroying itself on arrival; temp is shared and read
 * every frame, so any other value leaves every Soul idle.
 */
using UnityEngine;

public class Soul : MonoBehaviour {
	public GameObject Soul_Csys;
	public GameObject Skill6_Csys;
	public static int temp = 0;
	float Rot_z;
	float timer;
	float speed;

	// Use this for initialization
	void Start () {
		speed = 10.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (temp == 0) {
			// Atan of the slope times 57.29578 (degrees per radian) gives -90 to 90; shifting by
			// ±90 makes local up face the target. Example: target 2 units right gives 0 - 90 =
			// -90, whose up points to +x.
			Rot_z = 57.29578f * Mathf.Atan ((transform.position.y - Soul_Csys.transform.position.y) / (transform.position.x - Soul_Csys.transform.position.x));
			if (transform.position.x - Soul_Csys.transform.position.x < 0) {
				Rot_z = Rot_z - 90;
			} else {
				Rot_z = Rot_z + 90;
			}
			// For the first 0.1 seconds it flies straight; after that it turns at most 500 degrees
			// per second.
			if ((timer = timer + Time.deltaTime) >= 0.1) {
				transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Rot_z, 500 * Time.deltaTime));
			}
			transform.Translate (Vector3.up * Time.deltaTime * speed);
			// Arrival means within 0.2 on both axes, a square box.
			if (transform.position.x <= Soul_Csys.transform.position.x + 0.2f) {
				if (transform.position.y <= Soul_Csys.transform.position.y + 0.2f) {
					if (transform.position.x >= Soul_Csys.transform.position.x - 0.2f) {
						if (transform.position.y >= Soul_Csys.transform.position.y - 0.2f) {
							Destroy (gameObject);
						}
					}
				}
			}
		}

		if (temp == 1) {
			Rot_z = 57.29578f * Mathf.Atan ((transform.position.y - Skill6_Csys.transform.position.y) / (transform.position.x - Skill6_Csys.transform.position.x));
			if (transform.position.x - Skill6_Csys.transform.position.x < 0) {
				Rot_z = Rot_z - 90;
			} else {
				Rot_z = Rot_z + 90;
			}
			if ((timer = timer + Time.deltaTime) >= 0.1) {
				transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Rot_z, 500 * Time.deltaTime));
			}
			transform.Translate (Vector3.up * Time.deltaTime * speed);
			if (transform.position.x <= Skill6_Csys.transform.position.x + 0.2f) {
				if (transform.position.y <= Skill6_Csys.transform.position.y + 0.2f) {
					if (transform.position.x >= Skill6_Csys.transform.position.x - 0.2f) {
						if (transform.position.y >= Skill6_Csys.transform.position.y - 0.2f) {
							Destroy (gameObject);
						}
					}
				}
			}
		}
	}
}

/*
 * Sets its TextMesh string and colour from shared static fields in Start, then drifts upward at
 * one unit per second until its timer reaches one second and the object is destroyed.
 */
using UnityEngine;

public class HP_BeHit_warrior : MonoBehaviour {
	public static string BeHit;
	public static int temp;
	float Y;
	float timer;

	void Start () {
		GetComponent<TextMesh> ().text = BeHit;
		Y = transform.position.y + 1;
		// The switch maps 0 to red, 1 to orange, 2 to green and 3 to light blue; other values keep
		// the current colour.
		switch (temp) {
		case 0:
			GetComponent <TextMesh>().color = new Color (1f, 0f, 0f, 1f);
			break;
		case 1:
			GetComponent <TextMesh>().color = new Color (1f, 0.5f, 0f, 1f);
			break;
		case 2:
			GetComponent <TextMesh>().color = new Color (0f, 1f, 0.3f, 1f);
			break;
		case 3:
			GetComponent <TextMesh>().color = new Color (0f, 0.8f, 1f, 1f);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3 (transform.position.x, Mathf.MoveTowards (transform.position.y, Y, Time.deltaTime * 1.0f), transform.position.z);
		if ((timer += Time.deltaTime) >= 1.0) {
			Destroy (gameObject);
		}
	}
}

/*
 * A click plays the panel's alpha and scale tweens in reverse; after 0.1 s the panel moves to x
 * 1000, once per click.
 */
using UnityEngine;

public class UI_Map_close : MonoBehaviour {
	public UIPanel Panel_close;
	float timer;
	bool on;
	void Update() {
		if (on) {
			if ((timer+=Time.deltaTime)>=0.1) {
				Panel_close.transform.position=new Vector3(1000,0,0);
				on=false;
				timer=0;
			}
		}
	}

	void OnClick () {
		on = true;
		Panel_close.GetComponent<TweenAlpha>().PlayReverse();
		Panel_close.GetComponent<TweenScale>().PlayReverse();
	}
}

/*
 * Slides the panel back out by playing its TweenPosition in reverse when clicked.
 */
using UnityEngine;

public class UI_Main_close : MonoBehaviour {
	public UIPanel Panel_close;
	void OnClick(){
		Panel_close.GetComponent<TweenPosition>().PlayReverse ();
	}
}

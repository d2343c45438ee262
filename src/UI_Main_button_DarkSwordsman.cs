/*
 * The button is enabled only while Warrior_DarkSwordsman is owned (Have 1) and alive (Dead 0).
 * Other flag values keep the last state. Clicking selects dialog 3, draws a line index from 0 to 9
 * and slides the dialog panel in.
 */
using UnityEngine;

public class UI_Main_button_DarkSwordsman : MonoBehaviour {
	public UIPanel Panel_duihuakuang;
	
	// Update is called once per frame
	void Update () {
		
		if (Warrior_DarkSwordsman.Have == 0 || Warrior_DarkSwordsman.Dead == 1) {
			GetComponent<UIButton> ().isEnabled = false;
		}
		if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Dead == 0) {
			GetComponent<UIButton> ().isEnabled = true;
		}
	}
	
	void OnClick(){
		UI_Main.Duihuakuang_Mun = 3;
		UI_Main_button_next.Say_Mun = Random.Range(0, 10);
		Panel_duihuakuang.GetComponent<TweenPosition>().PlayForward();
	}
}

/*
 * The button is enabled only while Warrior_DragonLady is owned (Have 1) and alive (Dead 0). Other
 * flag values keep the last state. Clicking selects dialog 2, draws a line index from 0 to 9 and
 * slides the dialog panel in.
 */
using UnityEngine;

public class UI_Main_button_DragonLady : MonoBehaviour {
	public UIPanel Panel_duihuakuang;
	
	// Update is called once per frame
	void Update () {
		
		if (Warrior_DragonLady.Have == 0 || Warrior_DragonLady.Dead == 1) {
			GetComponent<UIButton> ().isEnabled = false;
		}
		if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Dead == 0) {
			GetComponent<UIButton> ().isEnabled = true;
		}
	}
	
	void OnClick(){
		UI_Main.Duihuakuang_Mun = 2;
		UI_Main_button_next.Say_Mun = Random.Range(0, 10);
		Panel_duihuakuang.GetComponent<TweenPosition>().PlayForward();
	}
}

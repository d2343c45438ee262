/*
 * The button is enabled only while Warrior_Dullahan is owned (Have 1) and alive (Dead 0). Other
 * flag values keep the last state. Clicking selects dialog 5, draws a line index from 0 to 9 and
 * slides the panel in.
 */
using UnityEngine;

public class UI_Main_button_Dullahan : MonoBehaviour {
	public UIPanel Panel_duihuakuang;
	
	// Update is called once per frame
	void Update () {
		
		if (Warrior_Dullahan.Have == 0 || Warrior_Dullahan.Dead == 1) {
			GetComponent<UIButton> ().isEnabled = false;
		}
		if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Dead == 0) {
			GetComponent<UIButton> ().isEnabled = true;
		}
	}
	
	void OnClick(){
		UI_Main.Duihuakuang_Mun = 5;
		UI_Main_button_next.Say_Mun = Random.Range(0, 10);
		Panel_duihuakuang.GetComponent<TweenPosition>().PlayForward();
	}
}

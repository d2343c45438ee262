/*
 * The button is enabled only while Warrior_DevilMaid is owned (Have 1) and alive (Dead 0). Other
 * flag values keep the last state. Clicking selects dialog 1, draws a line index from 0 to 9 and
 * slides the dialog panel in.
 */
using UnityEngine;

public class UI_Main_button_DevilMaid : MonoBehaviour {
	public UIPanel Panel_duihuakuang;
		
	// Update is called once per frame
	void Update () {

				if (Warrior_DevilMaid.Have == 0 || Warrior_DevilMaid.Dead == 1) {
						GetComponent<UIButton> ().isEnabled = false;
				}
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Dead == 0) {
						GetComponent<UIButton> ().isEnabled = true;
				}
	}

	void OnClick(){
		UI_Main.Duihuakuang_Mun = 1;
		UI_Main_button_next.Say_Mun = Random.Range(0, 10);
		Panel_duihuakuang.GetComponent<TweenPosition>().PlayForward();
	}
}

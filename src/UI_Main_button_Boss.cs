/*
 * Selects dialog 0, draws a random line index from 0 to 9 and slides the dialog panel in.
 */
using UnityEngine;

public class UI_Main_button_Boss : MonoBehaviour {
	public UIPanel Panel_duihuakuang;
	void OnClick(){
		UI_Main.Duihuakuang_Mun = 0;
		UI_Main_button_next.Say_Mun = Random.Range(0, 10);
		Panel_duihuakuang.GetComponent<TweenPosition>().PlayForward();
	}
}

/*
 * When OnClick runs, sets shared UI_Wupin_button_buy.Wp_num to 12.
 */
using UnityEngine;

public class UI_Wupin_button_12 : MonoBehaviour {

	private void OnClick () {
		UI_Wupin_button_buy.Wp_num = 12;
	}
}

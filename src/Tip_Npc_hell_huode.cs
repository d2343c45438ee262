/*
 * Rolls once in Start for an item reward: a first roll passes half the time, then a second roll
 * from 1 to 999 picks a band. Granting bands add one to a Game item counter, set UI_Tip's flag,
 * label text and timer, and destroy the object.
 */
using UnityEngine;

public class Tip_Npc_hell_huode : MonoBehaviour {
	int temp_WP;
	int temp;

	// Use this for initialization
	void Start () {
		// The int Random.Range excludes its upper bound, so temp is 1 to 4 and only 3 or 4 reach
		// the item roll: a 2 in 4 chance.
		temp = Random.Range (1, 5);
		if (temp >= 3) {
			temp_WP = Random.Range (1, 1000);
			// 900 of the 999 values end here with nothing. Destroy is deferred to frame end, so
			// the later checks still run, but the bands are disjoint and at most one grants.
			if (temp_WP <= 900) {
				Destroy (gameObject);
			}
			// Example: a roll of 905 adds one WP_chirezhixue and sets the label to the fixed
			// prefix plus the item name; that is 10 in 999, about 0.5% once the first roll is
			// counted.
			if (temp_WP > 900 && temp_WP <= 910) {
				Game.WP_chirezhixue ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "炽热之血";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 910 && temp_WP <= 920) {
				Game.WP_wanglinghujia ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "亡灵护甲";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 920 && temp_WP <= 930) {
				Game.WP_gongji ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "攻击之印";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 930 && temp_WP <= 940) {
				Game.WP_exp1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小经验卡";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			// Bands from here through 975 are five values wide.
			if (temp_WP > 940 && temp_WP <= 945) {
				Game.WP_zf_DevilMaid1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小蓝晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 945 && temp_WP <= 950) {
				Game.WP_zf_DragonLady1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小金晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 950 && temp_WP <= 955) {
				Game.WP_zf_DarkSwordsman1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小黑晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 955 && temp_WP <= 960) {
				Game.WP_zf_Baphomet1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小红晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 965 && temp_WP <= 970) {
				Game.WP_zf_Dullahan1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小绿晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 970 && temp_WP <= 975) {
				Game.WP_zf_LionKing1 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "小灰晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			// Bands from 976 through 993 are three values wide.
			if (temp_WP > 975 && temp_WP <= 978) {
				Game.WP_zf_DevilMaid2 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "大蓝晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 978 && temp_WP <= 981) {
				Game.WP_zf_DragonLady2 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "大金晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 981 && temp_WP <= 984) {
				Game.WP_zf_DarkSwordsman2 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "大黑晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 984 && temp_WP <= 987) {
				Game.WP_zf_Baphomet2 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "大红晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 987 && temp_WP <= 990) {
				Game.WP_zf_Dullahan2 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "大绿晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 990 && temp_WP <= 993) {
				Game.WP_zf_LionKing2 ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "大灰晶石";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			// The last two rewards each cover a single value, 994 or 995.
			if (temp_WP > 993 && temp_WP <= 994) {
				Game.WP_hell ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "史诗碎片";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			if (temp_WP > 994 && temp_WP <= 995) {
				Game.WP_lvup ++;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "获得 1个 " + "转生之魂";
				UI_Tip.Tip_timer = 0;
				Destroy (gameObject);
			}
			// Rolls 996 to 999 grant nothing.
			if (temp_WP > 995) {
				Destroy (gameObject);
			}
		} else {
			Destroy (gameObject);
		}
	}
}

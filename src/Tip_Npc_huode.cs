/*
 * Rolls one item drop when the object starts. A first roll decides whether a second roll happens,
 * and the second roll picks an item band. A hit increments a static Game counter and posts a
 * message through UI_Tip's static fields. The GameObject is destroyed in each handled band, so the
 * object keeps no state of its own after Start.
 */
using UnityEngine;

public class Tip_Npc_huode : MonoBehaviour {

	/// <summary>
	/// Second roll, 1 to 999 inclusive, matched against the disjoint bands of the if chain in
	/// Start.
	/// </summary>
	int temp_WP;
	/// <summary>
	/// First roll, 1 to 9 inclusive; only 8 or 9 lead on to the item roll.
	/// </summary>
	int temp;

	void Start () {
		// The int overload of Random.Range excludes its max, so this yields 1..9 and the test
		// below passes for 2 of 9 values, about 22%.
		temp = UnityEngine.Random.Range (1, 10);
		if (temp >= 8) {
						// Yields 1..999; values up to 900 grant nothing, e.g. the 10-value band
						// 901..910 hits with chance 2/9 × 10/999 ≈ 0.22% per object.
						temp_WP = UnityEngine.Random.Range (1, 1000);
						if (temp_WP <= 900) {
								Destroy (this.gameObject);
						}

						// Destroy does not leave Start, so the later ifs are still tested; because
						// the bands do not overlap, at most one of them grants an item.
						if (temp_WP > 900 && temp_WP <= 910) {
								Game.WP_chirezhixue++;
								// Each grant posts its message the same way: raise UI_Tip.Tip, set
								// the label text, then restart UI_Tip.Tip_timer from zero.
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 炽热之血";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 910 && temp_WP <= 920) {
								Game.WP_wanglinghujia++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 亡灵护甲";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 920 && temp_WP <= 930) {
								Game.WP_gongji++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 攻击之印";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 930 && temp_WP <= 940) {
								Game.WP_exp1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小经验卡";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);
						}
						// Bands narrow from here to 5 values each, then to 3 values each from 976
						// up.
						if (temp_WP > 940 && temp_WP <= 945) {
								Game.WP_zf_DevilMaid1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小蓝晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);
						}

						if (temp_WP > 945 && temp_WP <= 950) {
								Game.WP_zf_DragonLady1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小金晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);
						}
						if (temp_WP > 950 && temp_WP <= 955) {
								Game.WP_zf_DarkSwordsman1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小黑晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 955 && temp_WP <= 960) {
								Game.WP_zf_Baphomet1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小红晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 965 && temp_WP <= 970) {
								Game.WP_zf_Dullahan1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小绿晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 970 && temp_WP <= 975) {
								Game.WP_zf_LionKing1++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 小灰晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 975 && temp_WP <= 978) {
								Game.WP_zf_DevilMaid2++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 大蓝晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 978 && temp_WP <= 981) {
								Game.WP_zf_DragonLady2++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 大金晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 981 && temp_WP <= 984) {
								Game.WP_zf_DarkSwordsman2++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 大黑晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 984 && temp_WP <= 987) {
								Game.WP_zf_Baphomet2++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 大红晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 987 && temp_WP <= 990) {
								Game.WP_zf_Dullahan2++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 大绿晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 990 && temp_WP <= 993) {
								Game.WP_zf_LionKing2++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 大灰晶石";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						// Single-value bands: 994 and 995 each have 1 chance in 999 once the first
						// roll has passed.
						if (temp_WP > 993 && temp_WP <= 994) {
								Game.WP_hell++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 史诗碎片";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);

						}
						if (temp_WP > 994 && temp_WP <= 995) {
								Game.WP_lvup++;
								UI_Tip.Tip = true;
								UI_Tip.Tip_label_text = "获得 1个 转生之魂";
								UI_Tip.Tip_timer = 0;
								Destroy (this.gameObject);
						}
			// Rolls of 996..999 grant nothing.
			if (temp_WP > 995 ) {
				Destroy (this.gameObject);
			}
				} else {
						// First roll was 1..7, so no item roll is made.
						Destroy (this.gameObject);
				}
				}
	}

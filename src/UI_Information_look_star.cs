/*
 * Drives one button on the hero information panel that summons, star-upgrades or rebirths the hero
 * chosen by UI_Information_look.warrior_num, one of six hero classes. Update runs every frame. It
 * rewrites the price and action labels and enables or disables the button from the selected hero's
 * Have, SLv, Lv and Relife and from AppStore.Soul. OnClick then applies the matching change to the
 * same static hero fields and to the shared Soul and Game.WP_lvup counters. OnClick never compares
 * Soul with a cost; affordability is judged only in Update, which sets the button's isEnabled.
 * Cases 1 to 6 repeat one pattern, so a rule change must be made in all twelve blocks.
 */
using UnityEngine;

public class UI_Information_look_star : MonoBehaviour {
	/// <summary>
	/// Shows the cost of the next action, or a status word once star upgrades are done. Update
	/// overwrites it every frame.
	/// </summary>
	public UILabel label_Price;
	/// <summary>
	/// Shows the action word. It holds the summon word while the hero is not owned and the upgrade
	/// word otherwise, including for case 0.
	/// </summary>
	public UILabel label_tip;
	void OnClick(){
		// The selection is read at click time, so the click acts on whichever hero the panel shows
		// now. Values outside 0 to 6 fall to default and change nothing.
		switch (UI_Information_look.warrior_num) {
		// Case 0 has no hero and does nothing; Update keeps the button disabled for it.
		case 0:
			
			break;
		case 1:
			// Upgrade branch for an owned hero below star level 4. The cost is 2000 × (SLv³ + 1) +
			// 8000, taken from SLv before the increment: 0→1 costs 10000, 1→2 costs 12000, 2→3
			// costs 26000 and 3→4 costs 64000. Update uses the same expression for the label and
			// the enable test, so both places must change together.
			if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.SLv < 4) {
				AppStore.Soul -= 2000 * (Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv + 1) + 8000;
				Warrior_DevilMaid.SLv += 1;
				// Leaving the switch here stops the summon and rebirth checks below from running
				// in the same click.
				break;
			}
			// Summon branch: charges a flat 5000, marks the hero owned and fills Hp to HpMax.
			// Control then falls through to the rebirth checks, which pass only if SLv is already
			// at least 4 and Lv at least 100.
			if (Warrior_DevilMaid.Have == 0) {
				AppStore.Soul -= 5000;
				Warrior_DevilMaid.Have = 1;
				Warrior_DevilMaid.Hp = Warrior_DevilMaid.HpMax;
			}
			// Both rebirth checks are reached only when the upgrade above did not run, since an
			// upgrade ends the click, so one click never both upgrades and rebirths a hero.
			if(Warrior_DevilMaid.SLv >= 4 && Warrior_DevilMaid.Lv >= 100 && Game.WP_lvup < 100){
				// Rebirth conditions are met but fewer than 100 WP_lvup are held, so only the tip
				// fields change and nothing is spent.
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "需要 100个 转生之魂";
				UI_Tip.Tip_timer = 0;
			}
			// The two rebirth checks differ only in the WP_lvup test, so at most one of them runs.
			// Rebirth puts Lv back to 1 and Exp to 0 but keeps SLv, adds one to Relife and spends
			// 100 WP_lvup. With Lv at 1, a second click cannot rebirth again until Lv is back at
			// 100.
			if(Warrior_DevilMaid.SLv >= 4 && Warrior_DevilMaid.Lv >= 100 && Game.WP_lvup >= 100){
				Warrior_DevilMaid.Exp = 0;
				Warrior_DevilMaid.Lv = 1;
				Warrior_DevilMaid.Relife += 1;
				Game.WP_lvup -= 100;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "转生成功";
				UI_Tip.Tip_timer = 0;
			}
			break;
		// Same flow as case 1, run against Warrior_DragonLady, with the same costs, thresholds and
		// tip texts.
		case 2:
			if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.SLv < 4) {
				AppStore.Soul -= 2000 * (Warrior_DragonLady.SLv * Warrior_DragonLady.SLv * Warrior_DragonLady.SLv + 1) + 8000;
				Warrior_DragonLady.SLv += 1;
				break;
			}
			if (Warrior_DragonLady.Have == 0) {
				AppStore.Soul -= 5000;
				Warrior_DragonLady.Have = 1;
				Warrior_DragonLady.Hp = Warrior_DragonLady.HpMax;
			}	
			if(Warrior_DragonLady.SLv >= 4 && Warrior_DragonLady.Lv >= 100 && Game.WP_lvup < 100){
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "需要 100个 转生之魂";
				UI_Tip.Tip_timer = 0;
			}
			if(Warrior_DragonLady.SLv >= 4 && Warrior_DragonLady.Lv >= 100 && Game.WP_lvup >= 100){
				Warrior_DragonLady.Exp = 0;
				Warrior_DragonLady.Lv = 1;
				Warrior_DragonLady.Relife += 1;
				Game.WP_lvup -= 100;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "转生成功";
				UI_Tip.Tip_timer = 0;
			}
			break;
		// Same flow as case 1 for Warrior_DarkSwordsman.
		case 3:
			if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.SLv < 4) {
				AppStore.Soul -= 2000 * (Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv + 1) + 8000;
				Warrior_DarkSwordsman.SLv += 1;
				break;
			}
			if (Warrior_DarkSwordsman.Have == 0) {
				AppStore.Soul -= 5000;
				Warrior_DarkSwordsman.Have = 1;
				Warrior_DarkSwordsman.Hp = Warrior_DarkSwordsman.HpMax;
			}
			if(Warrior_DarkSwordsman.SLv >= 4 && Warrior_DarkSwordsman.Lv >= 100 && Game.WP_lvup < 100){
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "需要 100个 转生之魂";
				UI_Tip.Tip_timer = 0;
			}
			if(Warrior_DarkSwordsman.SLv >= 4 && Warrior_DarkSwordsman.Lv >= 100 && Game.WP_lvup >= 100){
				Warrior_DarkSwordsman.Exp = 0;
				Warrior_DarkSwordsman.Lv = 1;
				Warrior_DarkSwordsman.Relife += 1;
				Game.WP_lvup -= 100;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "转生成功";
				UI_Tip.Tip_timer = 0;
			}
			break;
		// Same flow as case 1 for Warrior_Baphomet.
		case 4:
			if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.SLv < 4) {
				AppStore.Soul -= 2000 * (Warrior_Baphomet.SLv * Warrior_Baphomet.SLv * Warrior_Baphomet.SLv + 1) + 8000;
				Warrior_Baphomet.SLv += 1;
				break;
			}
			if (Warrior_Baphomet.Have == 0) {
				AppStore.Soul -= 5000;
				Warrior_Baphomet.Have = 1;
				Warrior_Baphomet.Hp = Warrior_Baphomet.HpMax;
			}
			if(Warrior_Baphomet.SLv >= 4 && Warrior_Baphomet.Lv >= 100 && Game.WP_lvup < 100){
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "需要 100个 转生之魂";
				UI_Tip.Tip_timer = 0;
			}
			if(Warrior_Baphomet.SLv >= 4 && Warrior_Baphomet.Lv >= 100 && Game.WP_lvup >= 100){
				Warrior_Baphomet.Exp = 0;
				Warrior_Baphomet.Lv = 1;
				Warrior_Baphomet.Relife += 1;
				Game.WP_lvup -= 100;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "转生成功";
				UI_Tip.Tip_timer = 0;
			}
			break;
		// Same flow as case 1 for Warrior_Dullahan.
		case 5:
			if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.SLv < 4) {
				AppStore.Soul -= 2000 * (Warrior_Dullahan.SLv * Warrior_Dullahan.SLv * Warrior_Dullahan.SLv + 1) + 8000;
				Warrior_Dullahan.SLv += 1;
				break;
			}
			if (Warrior_Dullahan.Have == 0) {
				AppStore.Soul -= 5000;
				Warrior_Dullahan.Have = 1;
				Warrior_Dullahan.Hp = Warrior_Dullahan.HpMax;
			}
			if(Warrior_Dullahan.SLv >= 4 && Warrior_Dullahan.Lv >= 100 && Game.WP_lvup < 100){
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "需要 100个 转生之魂";
				UI_Tip.Tip_timer = 0;
			}
			if(Warrior_Dullahan.SLv >= 4 && Warrior_Dullahan.Lv >= 100 && Game.WP_lvup >= 100){
				Warrior_Dullahan.Exp = 0;
				Warrior_Dullahan.Lv = 1;
				Warrior_Dullahan.Relife += 1;
				Game.WP_lvup -= 100;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "转生成功";
				UI_Tip.Tip_timer = 0;
			}
			break;
		// Same flow as case 1 for Warrior_LionKing.
		case 6:
			if (Warrior_LionKing.Have == 1 && Warrior_LionKing.SLv < 4) {
				AppStore.Soul -= 2000 * (Warrior_LionKing.SLv * Warrior_LionKing.SLv * Warrior_LionKing.SLv + 1) + 8000;
				Warrior_LionKing.SLv += 1;
				break;
			}
			if (Warrior_LionKing.Have == 0) {
				AppStore.Soul -= 5000;
				Warrior_LionKing.Have = 1;
				Warrior_LionKing.Hp = Warrior_LionKing.HpMax;
			}
			if(Warrior_LionKing.SLv >= 4 && Warrior_LionKing.Lv >= 100 && Game.WP_lvup < 100){
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "需要 100个 转生之魂";
				UI_Tip.Tip_timer = 0;
			}
			if(Warrior_LionKing.SLv >= 4 && Warrior_LionKing.Lv >= 100 && Game.WP_lvup >= 100){
				Warrior_LionKing.Exp = 0;
				Warrior_LionKing.Lv = 1;
				Warrior_LionKing.Relife += 1;
				Game.WP_lvup -= 100;
				UI_Tip.Tip = true;
				UI_Tip.Tip_label_text = "转生成功";
				UI_Tip.Tip_timer = 0;
			}
			break;
		// Any other warrior_num leaves every value untouched.
		default:
			break;
		}
	}
	/// <summary>
	/// Rebuilt every frame from the static hero state, so the labels and button follow changes made
	/// by OnClick or elsewhere without any event. Within a case the if blocks are not exclusive; a
	/// later block overwrites what an earlier one set in the same frame.
	/// </summary>
	void Update(){
		switch (UI_Information_look.warrior_num) {
		case 0:
			// No hero selected: an unknown price is shown and the button is disabled, matching the
			// empty case 0 in OnClick.
			label_Price.GetComponent<UILabel> ().text = "??? 灵魂";
			label_tip.GetComponent<UILabel> ().text = "强化";
			GetComponent <UIButton> ().isEnabled = false;
			break;
		case 1:
			// Hero not owned: the summon price is 5000. At exactly 5000 Soul the >= test enables
			// the button.
			if (Warrior_DevilMaid.Have == 0) {
				label_Price.GetComponent<UILabel> ().text = "5000 灵魂";
				label_tip.GetComponent<UILabel> ().text = "召唤";
				if (AppStore.Soul >= 5000) {
					GetComponent <UIButton> ().isEnabled = true;
				}
				if (AppStore.Soul < 5000) {
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			// If Have holds any value other than 0 or 1, neither block runs and the button keeps
			// its state from the previous frame.
			if (Warrior_DevilMaid.Have == 1) {
				label_tip.GetComponent<UILabel> ().text = "强化";
				if (Warrior_DevilMaid.SLv < 4) {
					// This label must equal what OnClick deducts. At SLv 2, for example, it reads
					// 26000 and the button enables only with at least 26000 Soul.
					label_Price.GetComponent<UILabel> ().text = (2000 * (Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv + 1) + 8000).ToString () + " 灵魂";
					if (AppStore.Soul >= 2000 * (Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = true;
					}
					if (AppStore.Soul < 2000 * (Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv * Warrior_DevilMaid.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = false;
					}
				}
				// Star level is maxed but Lv is under 100: a status word replaces the price and
				// the button stays disabled until the hero reaches level 100.
				if (Warrior_DevilMaid.SLv >= 4 && Warrior_DevilMaid.Lv < 100) {
					label_Price.GetComponent<UILabel> ().text = "等级上限";
					GetComponent <UIButton> ().isEnabled = false;
				}
				// Rebirth is offered whenever SLv is at least 4, Lv at least 100 and Relife under
				// 5. The button is enabled whatever WP_lvup holds, so a shortfall is reported by
				// OnClick's tip instead.
				if(Warrior_DevilMaid.SLv >= 4 && Warrior_DevilMaid.Lv >= 100 && Warrior_DevilMaid.Relife < 5){
					label_Price.GetComponent<UILabel> ().text = "恶魔转生";
					GetComponent <UIButton> ().isEnabled = true;
				}
				// Checked last so it overrides the blocks above: once Relife reaches 5 the button
				// is disabled whatever SLv and Lv are. label_tip keeps the upgrade word in this
				// state.
				if(Warrior_DevilMaid.Relife >= 5){
					label_Price.GetComponent<UILabel> ().text = "已经极限";
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			break;
		// Cases 2 to 6 repeat case 1 exactly, each against its own hero class.
		case 2:
			if (Warrior_DragonLady.Have == 0) {
				label_Price.GetComponent<UILabel> ().text = "5000 灵魂";
				label_tip.GetComponent<UILabel> ().text = "召唤";
				if (AppStore.Soul >= 5000) {
					GetComponent <UIButton> ().isEnabled = true;
				}
				if (AppStore.Soul < 5000) {
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			if (Warrior_DragonLady.Have == 1) {
				label_tip.GetComponent<UILabel> ().text = "强化";
				if (Warrior_DragonLady.SLv < 4) {
					label_Price.GetComponent<UILabel> ().text = (2000 * (Warrior_DragonLady.SLv * Warrior_DragonLady.SLv * Warrior_DragonLady.SLv + 1) + 8000).ToString () + " 灵魂";
					if (AppStore.Soul >= 2000 * (Warrior_DragonLady.SLv * Warrior_DragonLady.SLv * Warrior_DragonLady.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = true;
					}
					if (AppStore.Soul < 2000 * (Warrior_DragonLady.SLv * Warrior_DragonLady.SLv * Warrior_DragonLady.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = false;
					}
				}
				if (Warrior_DragonLady.SLv >= 4 && Warrior_DragonLady.Lv < 100) {
					label_Price.GetComponent<UILabel> ().text = "等级上限";
					GetComponent <UIButton> ().isEnabled = false;
				}
				if(Warrior_DragonLady.SLv >= 4 && Warrior_DragonLady.Lv >= 100 && Warrior_DragonLady.Relife < 5){
					label_Price.GetComponent<UILabel> ().text = "恶魔转生";
					GetComponent <UIButton> ().isEnabled = true;
				}
				if(Warrior_DragonLady.Relife >= 5){
					label_Price.GetComponent<UILabel> ().text = "已经极限";
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			break;
		case 3:
			if (Warrior_DarkSwordsman.Have == 0) {
				label_Price.GetComponent<UILabel> ().text = "5000 灵魂";
				label_tip.GetComponent<UILabel> ().text = "召唤";
				if (AppStore.Soul >= 5000) {
					GetComponent <UIButton> ().isEnabled = true;
				}
				if (AppStore.Soul < 5000) {
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			if (Warrior_DarkSwordsman.Have == 1) {
				label_tip.GetComponent<UILabel> ().text = "强化";
				if (Warrior_DarkSwordsman.SLv < 4) {
					label_Price.GetComponent<UILabel> ().text = (2000 * (Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv + 1) + 8000).ToString () + " 灵魂";
					if (AppStore.Soul >= 2000 * (Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = true;
					}
					if (AppStore.Soul < 2000 * (Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv * Warrior_DarkSwordsman.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = false;
					}
				}
				if (Warrior_DarkSwordsman.SLv >= 4 && Warrior_DarkSwordsman.Lv < 100) {
					label_Price.GetComponent<UILabel> ().text = "等级上限";
					GetComponent <UIButton> ().isEnabled = false;
				}
				if(Warrior_DarkSwordsman.SLv >= 4 && Warrior_DarkSwordsman.Lv >= 100 && Warrior_DarkSwordsman.Relife < 5){
					label_Price.GetComponent<UILabel> ().text = "恶魔转生";
					GetComponent <UIButton> ().isEnabled = true;
				}
				if(Warrior_DarkSwordsman.Relife >= 5){
					label_Price.GetComponent<UILabel> ().text = "已经极限";
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			break;
		case 4:
			if (Warrior_Baphomet.Have == 0) {
				label_Price.GetComponent<UILabel> ().text = "5000 灵魂";
				label_tip.GetComponent<UILabel> ().text = "召唤";
				if (AppStore.Soul >= 5000) {
					GetComponent <UIButton> ().isEnabled = true;
				}
				if (AppStore.Soul < 5000) {
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			if (Warrior_Baphomet.Have == 1) {
				label_tip.GetComponent<UILabel> ().text = "强化";
				if (Warrior_Baphomet.SLv < 4) {
					label_Price.GetComponent<UILabel> ().text = (2000 * (Warrior_Baphomet.SLv * Warrior_Baphomet.SLv * Warrior_Baphomet.SLv + 1) + 8000).ToString () + " 灵魂";
					if (AppStore.Soul >= 2000 * (Warrior_Baphomet.SLv * Warrior_Baphomet.SLv * Warrior_Baphomet.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = true;
					}
					if (AppStore.Soul < 2000 * (Warrior_Baphomet.SLv * Warrior_Baphomet.SLv * Warrior_Baphomet.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = false;
					}
				}
				if (Warrior_Baphomet.SLv >= 4 && Warrior_Baphomet.Lv < 100) {
					label_Price.GetComponent<UILabel> ().text = "等级上限";
					GetComponent <UIButton> ().isEnabled = false;
				}
				if(Warrior_Baphomet.SLv >= 4 && Warrior_Baphomet.Lv >= 100 && Warrior_Baphomet.Relife < 5){
					label_Price.GetComponent<UILabel> ().text = "恶魔转生";
					GetComponent <UIButton> ().isEnabled = true;
				}
				if(Warrior_Baphomet.Relife >= 5){
					label_Price.GetComponent<UILabel> ().text = "已经极限";
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			break;
		case 5:
			if (Warrior_Dullahan.Have == 0) {
				label_Price.GetComponent<UILabel> ().text = "5000 灵魂";
				label_tip.GetComponent<UILabel> ().text = "召唤";
				if (AppStore.Soul >= 5000) {
					GetComponent <UIButton> ().isEnabled = true;
				}
				if (AppStore.Soul < 5000) {
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			if (Warrior_Dullahan.Have == 1) {
				label_tip.GetComponent<UILabel> ().text = "强化";
				if (Warrior_Dullahan.SLv < 4) {
					label_Price.GetComponent<UILabel> ().text = (2000 * (Warrior_Dullahan.SLv * Warrior_Dullahan.SLv * Warrior_Dullahan.SLv + 1) + 8000).ToString () + " 灵魂";
					if (AppStore.Soul >= 2000 * (Warrior_Dullahan.SLv * Warrior_Dullahan.SLv * Warrior_Dullahan.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = true;
					}
					if (AppStore.Soul < 2000 * (Warrior_Dullahan.SLv * Warrior_Dullahan.SLv * Warrior_Dullahan.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = false;
					}
				}
				if (Warrior_Dullahan.SLv >= 4 && Warrior_Dullahan.Lv < 100) {
					label_Price.GetComponent<UILabel> ().text = "等级上限";
					GetComponent <UIButton> ().isEnabled = false;
				}
				if(Warrior_Dullahan.SLv >= 4 && Warrior_Dullahan.Lv >= 100 && Warrior_Dullahan.Relife < 5){
					label_Price.GetComponent<UILabel> ().text = "恶魔转生";
					GetComponent <UIButton> ().isEnabled = true;
				}
				if(Warrior_Dullahan.Relife >= 5){
					label_Price.GetComponent<UILabel> ().text = "已经极限";
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			break;
		case 6:
			if (Warrior_LionKing.Have == 0) {
				label_Price.GetComponent<UILabel> ().text = "5000 灵魂";
				label_tip.GetComponent<UILabel> ().text = "召唤";
				if (AppStore.Soul >= 5000) {
					GetComponent <UIButton> ().isEnabled = true;
				}
				if (AppStore.Soul < 5000) {
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			if (Warrior_LionKing.Have == 1) {
				label_tip.GetComponent<UILabel> ().text = "强化";
				if (Warrior_LionKing.SLv < 4) {
					label_Price.GetComponent<UILabel> ().text = (2000 * (Warrior_LionKing.SLv * Warrior_LionKing.SLv * Warrior_LionKing.SLv + 1) + 8000).ToString () + " 灵魂";
					if (AppStore.Soul >= 2000 * (Warrior_LionKing.SLv * Warrior_LionKing.SLv * Warrior_LionKing.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = true;
					}
					if (AppStore.Soul < 2000 * (Warrior_LionKing.SLv * Warrior_LionKing.SLv * Warrior_LionKing.SLv + 1) + 8000) {
						GetComponent <UIButton> ().isEnabled = false;
					}
				}
				if (Warrior_LionKing.SLv >= 4 && Warrior_LionKing.Lv < 100) {
					label_Price.GetComponent<UILabel> ().text = "等级上限";
					GetComponent <UIButton> ().isEnabled = false;
				}
				if(Warrior_LionKing.SLv >= 4 && Warrior_LionKing.Lv >= 100 && Warrior_LionKing.Relife < 5){
					label_Price.GetComponent<UILabel> ().text = "恶魔转生";
					GetComponent <UIButton> ().isEnabled = true;
				}
				if(Warrior_LionKing.Relife >= 5){
					label_Price.GetComponent<UILabel> ().text = "已经极限";
					GetComponent <UIButton> ().isEnabled = false;
				}
			}
			break;
		// Other values leave the labels and the button as they were last set.
		default:
			break;
		}
	}
}

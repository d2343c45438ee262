/*
 * Handles each warrior's second skill with the same per-frame flow as the first-skill panel. Start
 * loads the six Skill_2_lv values from PlayerPrefs. Update prices the next level for the warrior
 * chosen by UI_Information_look.warrior_num, refreshes the labels, bar and button, and saves all
 * six levels. OnClick pays the price Update left in gold and adds one level. Prices start higher
 * and climb faster than for the first skill, warriors 5 and 6 get a larger attack bonus per level,
 * and level 10 is the cap.
 */
using UnityEngine;

public class UI_Information_look_keepup_warriorS2 : MonoBehaviour {
    /// <summary>
    /// Next-level price for the selected warrior, written by Update and spent by OnClick. It keeps
    /// its old value while warrior_num matches none of the six slots.
    /// </summary>
    private int gold;
    public UILabel label_gold;
    public UILabel label_keepup;
    public UIScrollBar bar_lv;

    /// <summary>
    /// A key that was never saved reads as 0, so second skills start at level 0.
    /// </summary>
    void Start () {
        Warrior_DevilMaid.Skill_2_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Skill_2_lv");
        Warrior_DragonLady.Skill_2_lv = PlayerPrefs.GetInt("Warrior_DragonLady_Skill_2_lv");
        Warrior_DarkSwordsman.Skill_2_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Skill_2_lv");
        Warrior_Baphomet.Skill_2_lv = PlayerPrefs.GetInt("Warrior_Baphomet_Skill_2_lv");
        Warrior_Dullahan.Skill_2_lv = PlayerPrefs.GetInt("Warrior_Dullahan_Skill_2_lv");
        Warrior_LionKing.Skill_2_lv = PlayerPrefs.GetInt("Warrior_LionKing_Skill_2_lv");
    }
	
	/// <summary>
	/// Only the block matching warrior_num runs. The six blocks share one price formula and differ
	/// in the warrior read and, for slots 5 and 6, in the attack bonus.
	/// </summary>
	void Update () {
        if (UI_Information_look.warrior_num == 1) {
            // Level 2 costs 15000 + 2*2*9500 = 53000. Level 9, the last level that can be bought,
            // costs 784500, far inside int range.
            gold = 15000 + Warrior_DevilMaid.Skill_2_lv * Warrior_DevilMaid.Skill_2_lv * 9500;

            // Warriors 1 to 4 start at 100% and gain 20 points per level, so level 5 shows 200%.
            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_DevilMaid.Skill_2_lv * 20) + "%";
            // The float division fills the bar in tenths, for example 0.7 at level 7, and the
            // clamp keeps the size between 0 and 1.
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DevilMaid.Skill_2_lv / 10f, 0, 1);
            // The price shows below 10 and Max shows at exactly 10. A level above 10 matches
            // neither test, so the label keeps its earlier text.
            if (Warrior_DevilMaid.Skill_2_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_DevilMaid.Skill_2_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            // The enable and disable tests are complements, so the button is set exactly once per
            // frame. It is enabled only when the player has enough gold and the level is below 10.
            if (Game.Gold >= gold && Warrior_DevilMaid.Skill_2_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_DevilMaid.Skill_2_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 2) {
            gold = 15000 + Warrior_DragonLady.Skill_2_lv * Warrior_DragonLady.Skill_2_lv * 9500;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_DragonLady.Skill_2_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DragonLady.Skill_2_lv / 10f, 0, 1);
            if (Warrior_DragonLady.Skill_2_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_DragonLady.Skill_2_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_DragonLady.Skill_2_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_DragonLady.Skill_2_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 3) {
            gold = 15000 + Warrior_DarkSwordsman.Skill_2_lv * Warrior_DarkSwordsman.Skill_2_lv * 9500;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_DarkSwordsman.Skill_2_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DarkSwordsman.Skill_2_lv / 10f, 0, 1);
            if (Warrior_DarkSwordsman.Skill_2_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_DarkSwordsman.Skill_2_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_DarkSwordsman.Skill_2_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_DarkSwordsman.Skill_2_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 4) {
            gold = 15000 + Warrior_Baphomet.Skill_2_lv * Warrior_Baphomet.Skill_2_lv * 9500;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_Baphomet.Skill_2_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_Baphomet.Skill_2_lv / 10f, 0, 1);
            if (Warrior_Baphomet.Skill_2_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_Baphomet.Skill_2_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_Baphomet.Skill_2_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_Baphomet.Skill_2_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 5) {
            gold = 15000 + Warrior_Dullahan.Skill_2_lv * Warrior_Dullahan.Skill_2_lv * 9500;

            // Warriors 5 and 6 start at 150% and gain 30 points per level, so level 4 shows 270%
            // and level 10 shows 450%.
            label_keepup.GetComponent<UILabel>().text = "ATK: " + (150 + Warrior_Dullahan.Skill_2_lv * 30) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_Dullahan.Skill_2_lv / 10f, 0, 1);
            if (Warrior_Dullahan.Skill_2_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_Dullahan.Skill_2_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_Dullahan.Skill_2_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_Dullahan.Skill_2_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 6) {
            gold = 15000 + Warrior_LionKing.Skill_2_lv * Warrior_LionKing.Skill_2_lv * 9500;

            // Uses the same higher bonus as warrior 5, while the price formula stays the one
            // shared by all slots.
            label_keepup.GetComponent<UILabel>().text = "ATK: " + (150 + Warrior_LionKing.Skill_2_lv * 30) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_LionKing.Skill_2_lv / 10f, 0, 1);
            if (Warrior_LionKing.Skill_2_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_LionKing.Skill_2_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_LionKing.Skill_2_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_LionKing.Skill_2_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        // Writes every warrior's level each frame, whichever is on screen. A level raised in
        // OnClick is saved on the following Update.
        PlayerPrefs.SetInt("Warrior_DevilMaid_Skill_2_lv", Warrior_DevilMaid.Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_DragonLady_Skill_2_lv", Warrior_DragonLady.Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_DarkSwordsman_Skill_2_lv", Warrior_DarkSwordsman.Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_Baphomet_Skill_2_lv", Warrior_Baphomet.Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_Dullahan_Skill_2_lv", Warrior_Dullahan.Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_LionKing_Skill_2_lv", Warrior_LionKing.Skill_2_lv);
    }

    /// <summary>
    /// Spends the price from the latest Update under the same rule that enables the button. With
    /// 60000 gold at level 2, paying 53000 leaves 7000 and lifts the level to 3. The next Update
    /// then shows 15000 + 3*3*9500 = 100500 and disables the button.
    /// </summary>
    void OnClick () {
        if (UI_Information_look.warrior_num == 1) {
            if (Game.Gold >= gold && Warrior_DevilMaid.Skill_2_lv < 10) {
                Game.Gold -= gold;
                Warrior_DevilMaid.Skill_2_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 2) {
            if (Game.Gold >= gold && Warrior_DragonLady.Skill_2_lv < 10) {
                Game.Gold -= gold;
                Warrior_DragonLady.Skill_2_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 3) {
            if (Game.Gold >= gold && Warrior_DarkSwordsman.Skill_2_lv < 10) {
                Game.Gold -= gold;
                Warrior_DarkSwordsman.Skill_2_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 4) {
            if (Game.Gold >= gold && Warrior_Baphomet.Skill_2_lv < 10) {
                Game.Gold -= gold;
                Warrior_Baphomet.Skill_2_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 5) {
            if (Game.Gold >= gold && Warrior_Dullahan.Skill_2_lv < 10) {
                Game.Gold -= gold;
                Warrior_Dullahan.Skill_2_lv += 1;
            }
        }
        // Slot 6 is the last one. Any other warrior_num matches no branch, so the click changes
        // nothing.
        if (UI_Information_look.warrior_num == 6) {
            if (Game.Gold >= gold && Warrior_LionKing.Skill_2_lv < 10) {
                Game.Gold -= gold;
                Warrior_LionKing.Skill_2_lv += 1;
            }
        }
    }
}

/*
 * Runs the upgrade panel for the first skill of six warriors, picking which one from
 * UI_Information_look.warrior_num. Start loads every warrior's Skill_1_lv from PlayerPrefs. Then,
 * every frame, Update works out the next level's price for the selected warrior and stores it in
 * gold. It also refreshes the attack label, level bar, price label and button, and writes all six
 * levels back to PlayerPrefs. OnClick spends the price Update last stored and adds one level, so
 * the next frame shows the new price and saves it.
 */
using UnityEngine;

public class UI_Information_look_keepup_warriorS1 : MonoBehaviour {
    /// <summary>
    /// Price of the selected warrior's next level. Update sets it and OnClick reads it, so a click
    /// uses whatever the latest frame computed. It keeps its old value while warrior_num is outside
    /// 1 to 6.
    /// </summary>
    private int gold;
    public UILabel label_gold;
    public UILabel label_keepup;
    public UIScrollBar bar_lv;

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so on first run every warrior starts at
    /// level 0.
    /// </summary>
    void Start() {
        Warrior_DevilMaid.Skill_1_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Skill_1_lv");
        Warrior_DragonLady.Skill_1_lv = PlayerPrefs.GetInt("Warrior_DragonLady_Skill_1_lv");
        Warrior_DarkSwordsman.Skill_1_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Skill_1_lv");
        Warrior_Baphomet.Skill_1_lv = PlayerPrefs.GetInt("Warrior_Baphomet_Skill_1_lv");
        Warrior_Dullahan.Skill_1_lv = PlayerPrefs.GetInt("Warrior_Dullahan_Skill_1_lv");
        Warrior_LionKing.Skill_1_lv = PlayerPrefs.GetInt("Warrior_LionKing_Skill_1_lv");
    }

    /// <summary>
    /// At most one of the six blocks runs, the one matching warrior_num, and they differ only in
    /// which warrior's level they read.
    /// </summary>
    void Update() {
        if (UI_Information_look.warrior_num == 1) {
            // The price grows with the square of the level. At level 3 it is 10000 + 3*3*8000 =
            // 82000, and at level 9, the last buyable step, it is 658000, far inside int range.
            gold = 10000 + Warrior_DevilMaid.Skill_1_lv * Warrior_DevilMaid.Skill_1_lv * 8000;

            // The attack bonus starts at 100% and adds 20 points per level, so level 3 shows 160%
            // and level 10 shows 300%.
            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_DevilMaid.Skill_1_lv * 20) + "%";
            // Dividing by 10f keeps the fraction, so level 4 fills 0.4 of the bar. The clamp holds
            // the size between 0 and 1 even for a level outside 0 to 10.
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DevilMaid.Skill_1_lv / 10f, 0, 1);
            // Below level 10 the price is shown and at exactly 10 the label reads Max. For a level
            // above 10 neither test matches, so the label keeps its previous text.
            if (Warrior_DevilMaid.Skill_1_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_DevilMaid.Skill_1_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            // This test and the one after it are exact opposites, so each frame sets the button
            // once. It is enabled only when the player's gold covers the price and the cap of 10
            // has not been reached.
            if (Game.Gold >= gold && Warrior_DevilMaid.Skill_1_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_DevilMaid.Skill_1_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 2) {
            gold = 10000 + Warrior_DragonLady.Skill_1_lv * Warrior_DragonLady.Skill_1_lv * 8000;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_DragonLady.Skill_1_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DragonLady.Skill_1_lv / 10f, 0, 1);
            if (Warrior_DragonLady.Skill_1_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_DragonLady.Skill_1_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_DragonLady.Skill_1_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_DragonLady.Skill_1_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 3) {
            gold = 10000 + Warrior_DarkSwordsman.Skill_1_lv * Warrior_DarkSwordsman.Skill_1_lv * 8000;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_DarkSwordsman.Skill_1_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DarkSwordsman.Skill_1_lv / 10f, 0, 1);
            if (Warrior_DarkSwordsman.Skill_1_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_DarkSwordsman.Skill_1_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_DarkSwordsman.Skill_1_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_DarkSwordsman.Skill_1_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 4) {
            gold = 10000 + Warrior_Baphomet.Skill_1_lv * Warrior_Baphomet.Skill_1_lv * 8000;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_Baphomet.Skill_1_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_Baphomet.Skill_1_lv / 10f, 0, 1);
            if (Warrior_Baphomet.Skill_1_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_Baphomet.Skill_1_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_Baphomet.Skill_1_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_Baphomet.Skill_1_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (UI_Information_look.warrior_num == 5) {
            gold = 10000 + Warrior_Dullahan.Skill_1_lv * Warrior_Dullahan.Skill_1_lv * 8000;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_Dullahan.Skill_1_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_Dullahan.Skill_1_lv / 10f, 0, 1);
            if (Warrior_Dullahan.Skill_1_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_Dullahan.Skill_1_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_Dullahan.Skill_1_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_Dullahan.Skill_1_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        // Slot 6 is the last one checked. For any other warrior_num, Update changes no widget but
        // still saves the levels below.
        if (UI_Information_look.warrior_num == 6) {
            gold = 10000 + Warrior_LionKing.Skill_1_lv * Warrior_LionKing.Skill_1_lv * 8000;

            label_keepup.GetComponent<UILabel>().text = "ATK: " + (100 + Warrior_LionKing.Skill_1_lv * 20) + "%";
            bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_LionKing.Skill_1_lv / 10f, 0, 1);
            if (Warrior_LionKing.Skill_1_lv < 10) {
                label_gold.GetComponent<UILabel>().text = gold.ToString();
            }
            if (Warrior_LionKing.Skill_1_lv == 10) {
                label_gold.GetComponent<UILabel>().text = "Max";
            }
            if (Game.Gold >= gold && Warrior_LionKing.Skill_1_lv < 10) {
                GetComponent<UIButton>().isEnabled = true;
            }
            if (Game.Gold < gold || Warrior_LionKing.Skill_1_lv >= 10) {
                GetComponent<UIButton>().isEnabled = false;
            }
        }

        // All six levels are saved every frame, including warriors not on screen. A purchase made
        // in OnClick is therefore stored by the next Update.
        PlayerPrefs.SetInt("Warrior_DevilMaid_Skill_1_lv", Warrior_DevilMaid.Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_DragonLady_Skill_1_lv", Warrior_DragonLady.Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_DarkSwordsman_Skill_1_lv", Warrior_DarkSwordsman.Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_Baphomet_Skill_1_lv", Warrior_Baphomet.Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_Dullahan_Skill_1_lv", Warrior_Dullahan.Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_LionKing_Skill_1_lv", Warrior_LionKing.Skill_1_lv);
    }

    /// <summary>
    /// Repeats the button's enable rule, so a click cannot lift a level past 10 or spend more than
    /// the player holds. For example, with 100000 gold at level 3, the 82000 price is taken, 18000
    /// remains and the level becomes 4.
    /// </summary>
    void OnClick() {
        if (UI_Information_look.warrior_num == 1) {
            if (Game.Gold >= gold && Warrior_DevilMaid.Skill_1_lv < 10) {
                Game.Gold -= gold;
                Warrior_DevilMaid.Skill_1_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 2) {
            if (Game.Gold >= gold && Warrior_DragonLady.Skill_1_lv < 10) {
                Game.Gold -= gold;
                Warrior_DragonLady.Skill_1_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 3) {
            if (Game.Gold >= gold && Warrior_DarkSwordsman.Skill_1_lv < 10) {
                Game.Gold -= gold;
                Warrior_DarkSwordsman.Skill_1_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 4) {
            if (Game.Gold >= gold && Warrior_Baphomet.Skill_1_lv < 10) {
                Game.Gold -= gold;
                Warrior_Baphomet.Skill_1_lv += 1;
            }
        }
        if (UI_Information_look.warrior_num == 5) {
            if (Game.Gold >= gold && Warrior_Dullahan.Skill_1_lv < 10) {
                Game.Gold -= gold;
                Warrior_Dullahan.Skill_1_lv += 1;
            }
        }
        // A warrior_num of 0 or above 6 matches no branch, so the click changes nothing.
        if (UI_Information_look.warrior_num == 6) {
            if (Game.Gold >= gold && Warrior_LionKing.Skill_1_lv < 10) {
                Game.Gold -= gold;
                Warrior_LionKing.Skill_1_lv += 1;
            }
        }
    }
}

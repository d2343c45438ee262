/*
 * Lets the player buy upgrades of the third skill for whichever of six warriors is selected,
 * spending gold until a cap of level 10. Start loads the six static skill levels from PlayerPrefs.
 * Each frame, Update reads UI_Information_look.warrior_num, prices the next level, refreshes the
 * labels, bar and button, and then writes all six levels back. OnClick charges the price that the
 * last Update left in the gold field and raises the selected warrior's level.
 */
using UnityEngine;

public class UI_Information_look_keepup_warriorS3 : MonoBehaviour
{
	/// <summary>
	/// Price of the next level for the selected warrior. Update rewrites it each frame and OnClick
	/// reads it, so a click charges the amount most recently shown.
	/// </summary>
	int gold;
	public UILabel label_gold, label_keepup;
	public UIScrollBar bar_lv;

	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so on first run every warrior's third
		// skill starts at level 0.
		Warrior_DevilMaid.Skill_3_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Skill_3_lv");
		Warrior_DragonLady.Skill_3_lv = PlayerPrefs.GetInt("Warrior_DragonLady_Skill_3_lv");
		Warrior_DarkSwordsman.Skill_3_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Skill_3_lv");
		Warrior_Baphomet.Skill_3_lv = PlayerPrefs.GetInt("Warrior_Baphomet_Skill_3_lv");
		Warrior_Dullahan.Skill_3_lv = PlayerPrefs.GetInt("Warrior_Dullahan_Skill_3_lv");
		Warrior_LionKing.Skill_3_lv = PlayerPrefs.GetInt("Warrior_LionKing_Skill_3_lv");				
	}

	void Update ()
	{
		// Only the block matching warrior_num runs. If warrior_num is outside 1 to 6, the labels,
		// bar and button keep their previous state, but the levels are still saved below.
		if(UI_Information_look.warrior_num == 1)
		{		
			// Cost grows with the square of the current level. At level 0 it is 26000. At level 3
			// it is 26000 + 3*3*12800 = 141200. At level 9 it is 1062800.
			gold = 26000 + Warrior_DevilMaid.Skill_3_lv * Warrior_DevilMaid.Skill_3_lv * 12800;
			// Warriors 1 to 3 gain 30 percent per level from a base of 150, so level 3 shows "ATK:
			// 240%".
			label_keepup.GetComponent<UILabel>().text = "ATK: " + (150 + Warrior_DevilMaid.Skill_3_lv * 30) + "%";
			// The fill is the level divided by 10, clamped to 0..1, so level 3 fills 0.3 and level
			// 10 fills the whole bar.
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_DevilMaid.Skill_3_lv / 10, 0, 1);

			if(Warrior_DevilMaid.Skill_3_lv < 10)
				label_gold.GetComponent<UILabel>().text = gold.ToString();

			// At exactly level 10 the price is hidden and replaced by "Max".
			if(Warrior_DevilMaid.Skill_3_lv == 10)
				label_gold.GetComponent<UILabel>().text = "Max";

			// This condition and the next one are exact complements, so each frame the button ends
			// up either disabled or enabled, never left unchanged.
			if(Game.Gold < gold || Warrior_DevilMaid.Skill_3_lv >= 10)
				GetComponent<UIButton>().isEnabled = false;

			if(Game.Gold >= gold && Warrior_DevilMaid.Skill_3_lv < 10)
				GetComponent<UIButton>().isEnabled = true;
		}	

		if(UI_Information_look.warrior_num == 2)
		{
			gold = 26000 + Warrior_DragonLady.Skill_3_lv * Warrior_DragonLady.Skill_3_lv * 12800;
			label_keepup.GetComponent<UILabel>().text = "ATK: " + (150 + Warrior_DragonLady.Skill_3_lv * 30) + "%";
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_DragonLady.Skill_3_lv / 10, 0, 1);

			if(Warrior_DragonLady.Skill_3_lv < 10)
				label_gold.GetComponent<UILabel>().text = gold.ToString();

			if(Warrior_DragonLady.Skill_3_lv == 10)
				label_gold.GetComponent<UILabel>().text = "Max";

			if(Game.Gold < gold || Warrior_DragonLady.Skill_3_lv >= 10)
				GetComponent<UIButton>().isEnabled = false;

			if(Game.Gold >= gold && Warrior_DragonLady.Skill_3_lv < 10)
				GetComponent<UIButton>().isEnabled = true;
		}

		if(UI_Information_look.warrior_num == 3)
		{
			gold = 26000 + Warrior_DarkSwordsman.Skill_3_lv * Warrior_DarkSwordsman.Skill_3_lv * 12800;
			label_keepup.GetComponent<UILabel>().text = "ATK: " + (150 + Warrior_DarkSwordsman.Skill_3_lv * 30) + "%";
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_DarkSwordsman.Skill_3_lv / 10, 0, 1);

			if(Warrior_DarkSwordsman.Skill_3_lv < 10)
				label_gold.GetComponent<UILabel>().text = gold.ToString();

			if(Warrior_DarkSwordsman.Skill_3_lv == 10)
				label_gold.GetComponent<UILabel>().text = "Max";

			if(Game.Gold < gold || Warrior_DarkSwordsman.Skill_3_lv >= 10)
				GetComponent<UIButton>().isEnabled = false;

			if(Game.Gold >= gold && Warrior_DarkSwordsman.Skill_3_lv < 10)
				GetComponent<UIButton>().isEnabled = true;
		}

		if(UI_Information_look.warrior_num == 4)
		{
			gold = 26000 + Warrior_Baphomet.Skill_3_lv * Warrior_Baphomet.Skill_3_lv * 12800;
			// Warriors 4 to 6 use twice the base and twice the step of warriors 1 to 3, so level 3
			// shows "ATK: 480%".
			label_keepup.GetComponent<UILabel>().text = "ATK: " + (300 + Warrior_Baphomet.Skill_3_lv * 60) + "%";
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_Baphomet.Skill_3_lv / 10, 0, 1);

			if(Warrior_Baphomet.Skill_3_lv < 10)
				label_gold.GetComponent<UILabel>().text = gold.ToString();

			if(Warrior_Baphomet.Skill_3_lv == 10)
				label_gold.GetComponent<UILabel>().text = "Max";

			if(Game.Gold < gold || Warrior_Baphomet.Skill_3_lv >= 10)
				GetComponent<UIButton>().isEnabled = false;

			if(Game.Gold >= gold && Warrior_Baphomet.Skill_3_lv < 10)
				GetComponent<UIButton>().isEnabled = true;
		}

		if(UI_Information_look.warrior_num == 5)
		{
			gold = 26000 + Warrior_Dullahan.Skill_3_lv * Warrior_Dullahan.Skill_3_lv * 12800;
			label_keepup.GetComponent<UILabel>().text = "ATK: " + (300 + Warrior_Dullahan.Skill_3_lv * 60) + "%";
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_Dullahan.Skill_3_lv / 10, 0, 1);

			if(Warrior_Dullahan.Skill_3_lv < 10)
				label_gold.GetComponent<UILabel>().text = gold.ToString();

			if(Warrior_Dullahan.Skill_3_lv == 10)
				label_gold.GetComponent<UILabel>().text = "Max";

			if(Game.Gold < gold || Warrior_Dullahan.Skill_3_lv >= 10)
				GetComponent<UIButton>().isEnabled = false;

			if(Game.Gold >= gold && Warrior_Dullahan.Skill_3_lv < 10)
				GetComponent<UIButton>().isEnabled = true;
		}

		if(UI_Information_look.warrior_num == 6)
		{
			gold = 26000 + Warrior_LionKing.Skill_3_lv * Warrior_LionKing.Skill_3_lv * 12800;
			label_keepup.GetComponent<UILabel>().text = "ATK: " + (300 + Warrior_LionKing.Skill_3_lv * 60) + "%";
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Warrior_LionKing.Skill_3_lv / 10, 0, 1);

			if(Warrior_LionKing.Skill_3_lv < 10)
				label_gold.GetComponent<UILabel>().text = gold.ToString();

			if(Warrior_LionKing.Skill_3_lv == 10)
				label_gold.GetComponent<UILabel>().text = "Max";

			if(Game.Gold < gold || Warrior_LionKing.Skill_3_lv >= 10)
				GetComponent<UIButton>().isEnabled = false;

			if(Game.Gold >= gold && Warrior_LionKing.Skill_3_lv < 10)
				GetComponent<UIButton>().isEnabled = true;
		}
			
		// All six levels are written every frame, whichever warrior is selected, so a purchase
		// made in OnClick is stored on the next Update.
		PlayerPrefs.SetInt("Warrior_DevilMaid_Skill_3_lv", Warrior_DevilMaid.Skill_3_lv);
		PlayerPrefs.SetInt("Warrior_DragonLady_Skill_3_lv", Warrior_DragonLady.Skill_3_lv);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Skill_3_lv", Warrior_DarkSwordsman.Skill_3_lv);
		PlayerPrefs.SetInt("Warrior_Baphomet_Skill_3_lv", Warrior_Baphomet.Skill_3_lv);
		PlayerPrefs.SetInt("Warrior_Dullahan_Skill_3_lv", Warrior_Dullahan.Skill_3_lv);
		PlayerPrefs.SetInt("Warrior_LionKing_Skill_3_lv", Warrior_LionKing.Skill_3_lv);
	}	

	/// <summary>
	/// Gold and level are checked again here, independently of the button's enabled state. Because
	/// gold holds the price for the warrior selected in the last Update, a purchase at level 3
	/// costs 141200 and moves the level to 4. The next Update then prices level 4 at 26000 +
	/// 16*12800 = 230800.
	/// </summary>
	void OnClick ()
	{
		if(UI_Information_look.warrior_num == 1 && Game.Gold >= gold && Warrior_DevilMaid.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			++Warrior_DevilMaid.Skill_3_lv;
		}

		if(UI_Information_look.warrior_num == 2 && Game.Gold >= gold && Warrior_DragonLady.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			++Warrior_DragonLady.Skill_3_lv;
		}

		if(UI_Information_look.warrior_num == 3 && Game.Gold >= gold && Warrior_DarkSwordsman.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			++Warrior_DarkSwordsman.Skill_3_lv;
		}

		if(UI_Information_look.warrior_num == 4 && Game.Gold >= gold && Warrior_Baphomet.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			++Warrior_Baphomet.Skill_3_lv;
		}

		if(UI_Information_look.warrior_num == 5 && Game.Gold >= gold && Warrior_Dullahan.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			++Warrior_Dullahan.Skill_3_lv;
		}

		if(UI_Information_look.warrior_num == 6 && Game.Gold >= gold && Warrior_LionKing.Skill_3_lv < 10)
		{
			Game.Gold -= gold;
			++Warrior_LionKing.Skill_3_lv;
		}
	}
}

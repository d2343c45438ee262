/*
 * Lets the player hold a button to buy HP for whichever of six warriors
 * UI_Information_look.warrior_num selects (1 to 6). Start loads each warrior's Hp and Hp_gold from
 * PlayerPrefs. Update shows a flat price of 100, the bought total and a bar, spends gold while the
 * button is held, and saves all twelve values every frame. OnPress supplies the held state, so
 * buying repeats every frame rather than once per click.
 */
using UnityEngine;

public class UI_Information_look_keepup_warriorHP : MonoBehaviour
{
	public UILabel label_gold;
	public UILabel label_keepup;
	public UIScrollBar bar_lv;

	/// <summary>
	/// True between press and release; it is set only by OnPress.
	/// </summary>
	private bool on;

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts every warrior at 0 Hp
	/// and 0 Hp_gold.
	/// </summary>
	void Start()
	{
		Warrior_DevilMaid.Hp = PlayerPrefs.GetInt("Warrior_DevilMaid_Hp");
		Warrior_DevilMaid.Hp_gold = PlayerPrefs.GetInt("Warrior_DevilMaid_Hp_gold");

		Warrior_DragonLady.Hp = PlayerPrefs.GetInt("Warrior_DragonLady_Hp");
		Warrior_DragonLady.Hp_gold = PlayerPrefs.GetInt("Warrior_DragonLady_Hp_gold");

		Warrior_DarkSwordsman.Hp = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Hp");
		Warrior_DarkSwordsman.Hp_gold = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Hp_gold");

		Warrior_Baphomet.Hp = PlayerPrefs.GetInt("Warrior_Baphomet_Hp");
		Warrior_Baphomet.Hp_gold = PlayerPrefs.GetInt("Warrior_Baphomet_Hp_gold");

		Warrior_Dullahan.Hp = PlayerPrefs.GetInt("Warrior_Dullahan_Hp");
		Warrior_Dullahan.Hp_gold = PlayerPrefs.GetInt("Warrior_Dullahan_Hp_gold");

		Warrior_LionKing.Hp = PlayerPrefs.GetInt("Warrior_LionKing_Hp");
		Warrior_LionKing.Hp_gold = PlayerPrefs.GetInt("Warrior_LionKing_Hp_gold");
	}

	
	void Update()
	{
		// Only the selected warrior's branch runs. With warrior_num 0 or outside 1 to 6, nothing
		// here changes the button or spends gold.
		if(UI_Information_look.warrior_num == 1)
		{
			label_gold.GetComponent<UILabel>().text = 100.ToString();
			
			label_keepup.GetComponent<UILabel>().text = "HP: "+ Warrior_DevilMaid.Hp_gold;
			
			// The bar fills against 1,000,000,000 bought HP: Hp_gold 250,000,000 gives 0.25, and
			// anything above the divisor is clamped to 1.
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DevilMaid.Hp_gold/1000000000f, 0, 1);
			
			// Disabled when the warrior is not owned, is dead, or gold is below 1. With gold from
			// 1 to 99 and a live owned warrior, neither this branch nor the next one runs, so the
			// button keeps its earlier state.
			if(Warrior_DevilMaid.Have == 0||Warrior_DevilMaid.Dead == 1||Game.Gold < 1)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			// The cap test happens before adding, so a purchase at 999,999,999 still goes through
			// and leaves Hp_gold at 1,000,000,099.
			if(Game.Gold >= 100&&Warrior_DevilMaid.Hp_gold <= 999999999&&Warrior_DevilMaid.Dead == 0&&Warrior_DevilMaid.Have == 1)
			{
				GetComponent<UIButton>().isEnabled = true;

				// Runs once per frame while the button is held: at 60 frames per second, one
				// second of holding spends 6,000 gold and adds 6,000 to both Hp and Hp_gold.
				if(on == true)
				{
					Game.Gold -= 100;
					Warrior_DevilMaid.Hp += 100;
					Warrior_DevilMaid.Hp_gold += 100;
				}
			}
		}

		// Same steps as warrior 1, applied to Warrior_DragonLady; branches 3 to 6 repeat them for
		// the remaining warriors.
		if(UI_Information_look.warrior_num == 2)
		{
			label_gold.GetComponent<UILabel>().text = 100.ToString();
			
			label_keepup.GetComponent<UILabel>().text = "HP: "+ Warrior_DragonLady.Hp_gold;
			
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DragonLady.Hp_gold/1000000000f, 0f, 1f);
			
			if(Warrior_DragonLady.Have == 0||Warrior_DragonLady.Dead == 1||Game.Gold < 1)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			if(Game.Gold >= 100&&Warrior_DragonLady.Hp_gold <= 999999999&&Warrior_DragonLady.Dead == 0&&Warrior_DragonLady.Have == 1)
			{
				GetComponent<UIButton>().isEnabled = true;
				
				if(on == true)
				{
					Game.Gold -=100;
					Warrior_DragonLady.Hp += 100;
					Warrior_DragonLady.Hp_gold += 100;
				}
			}
		}

		if(UI_Information_look.warrior_num == 3)
		{
			label_gold.GetComponent<UILabel>().text = 100.ToString();
			
			label_keepup.GetComponent<UILabel>().text = "HP: "+ Warrior_DarkSwordsman.Hp_gold;
			
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_DarkSwordsman.Hp_gold/1000000000f, 0f, 1f);
			
			if(Warrior_DarkSwordsman.Have == 0||Warrior_DarkSwordsman.Dead == 1||Game.Gold < 1)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			if(Game.Gold >= 100&&Warrior_DarkSwordsman.Hp_gold <= 999999999&&Warrior_DarkSwordsman.Dead == 0&&Warrior_DarkSwordsman.Have == 1)
			{
				GetComponent<UIButton>().isEnabled = true;
				
				if(on == true)
				{
					Game.Gold -= 100;
					Warrior_DarkSwordsman.Hp += 100;
					Warrior_DarkSwordsman.Hp_gold += 100;
				}
			}
		}

		if(UI_Information_look.warrior_num == 4)
		{
			label_gold.GetComponent<UILabel>().text = 100.ToString();
			
			label_keepup.GetComponent<UILabel>().text = "HP: "+ Warrior_Baphomet.Hp_gold;
			
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_Baphomet.Hp_gold/1000000000f, 0f, 1f);
			
			if(Warrior_Baphomet.Have == 0||Warrior_Baphomet.Dead == 1||Game.Gold < 1)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			if(Game.Gold >= 100&&Warrior_Baphomet.Hp_gold <= 999999999&&Warrior_Baphomet.Dead == 0&&Warrior_Baphomet.Have == 1)
			{
				GetComponent<UIButton>().isEnabled = true;
				
				if(on == true)
				{
					Game.Gold -= 100;
					Warrior_Baphomet.Hp += 100;
					Warrior_Baphomet.Hp_gold += 100;
				}
			}
		}

		if(UI_Information_look.warrior_num == 5)
		{
			label_gold.GetComponent<UILabel>().text = 100.ToString();
			
			label_keepup.GetComponent<UILabel>().text = "HP: "+ Warrior_Dullahan.Hp_gold;
			
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_Dullahan.Hp_gold/1000000000f, 0f, 1f);
			
			if(Warrior_Dullahan.Have == 0||Warrior_Dullahan.Dead == 1||Game.Gold < 1)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			if(Game.Gold >= 100&&Warrior_Dullahan.Hp_gold <= 999999999&&Warrior_Dullahan.Dead == 0&&Warrior_Dullahan.Have == 1)
			{
				GetComponent<UIButton>().isEnabled = true;
				
				if(on == true)
				{
					Game.Gold -= 100;
					Warrior_Dullahan.Hp += 100;
					Warrior_Dullahan.Hp_gold += 100;
				}
			}
		}

		if(UI_Information_look.warrior_num == 6)
		{
			label_gold.GetComponent<UILabel>().text = 100.ToString();
			
			label_keepup.GetComponent<UILabel>().text = "HP: "+ Warrior_LionKing.Hp_gold;
			
			bar_lv.GetComponent<UIScrollBar>().barSize = Mathf.Clamp(Warrior_LionKing.Hp_gold/1000000000f, 0f, 1f);
			
			if(Warrior_LionKing.Have == 0||Warrior_LionKing.Dead == 1||Game.Gold < 1)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			if(Game.Gold >= 100&&Warrior_LionKing.Hp_gold <= 999999999&&Warrior_LionKing.Dead == 0&&Warrior_LionKing.Have == 1)
			{
				GetComponent<UIButton>().isEnabled = true;
				
				if(on == true)
				{
					Game.Gold -= 100;
					Warrior_LionKing.Hp += 100;
					Warrior_LionKing.Hp_gold += 100;
				}
			}
		}

		// Writes all six warriors' values every frame, whether or not anything changed, so a
		// purchase reaches PlayerPrefs in the same frame it happens.
		PlayerPrefs.SetInt("Warrior_DevilMaid_Hp", Warrior_DevilMaid.Hp);
		PlayerPrefs.SetInt("Warrior_DevilMaid_Hp_gold", Warrior_DevilMaid.Hp_gold);

		PlayerPrefs.SetInt("Warrior_DragonLady_Hp", Warrior_DragonLady.Hp);
		PlayerPrefs.SetInt("Warrior_DragonLady_Hp_gold", Warrior_DragonLady.Hp_gold);

		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Hp", Warrior_DarkSwordsman.Hp);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Hp_gold", Warrior_DarkSwordsman.Hp_gold);

		PlayerPrefs.SetInt("Warrior_Baphomet_Hp", Warrior_Baphomet.Hp);
		PlayerPrefs.SetInt("Warrior_Baphomet_Hp_gold", Warrior_Baphomet.Hp_gold);

		PlayerPrefs.SetInt("Warrior_Dullahan_Hp", Warrior_Dullahan.Hp);
		PlayerPrefs.SetInt("Warrior_Dullahan_Hp_gold", Warrior_Dullahan.Hp_gold);

		PlayerPrefs.SetInt("Warrior_LionKing_Hp", Warrior_LionKing.Hp);
		PlayerPrefs.SetInt("Warrior_LionKing_Hp_gold", Warrior_LionKing.Hp_gold);
	}

	/// <summary>
	/// Called with true on press and false on release; release stops the per-frame purchases in
	/// Update.
	/// </summary>
	void OnPress(bool state)
	{
		on = state;
	}
}

/*
 * Drives one NGUI button and its label that act on a single companion, picked by the static
 * warrior_num (1 to 6). The companion's state lives in the static Have, Battle, Dead and Hp fields
 * of the six companion classes, and the price comes from AppStore.Soul. Each frame, Update places
 * the companion models on map 1 and sets the button's enabled state and label from the picked
 * companion's status. It also raises per-companion flags that record which actions a click may
 * take. OnClick consumes those flags to send the companion to battle, rest it, or revive it for
 * 1000 Soul. The flags start false and only Update raises them, so a click does nothing until
 * Update has run for the current warrior_num.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Needs a UIButton on the same GameObject, which Update fetches with GetComponent on every use.
/// The text goes to the UILabel on fire_label's GameObject.
/// </summary>
public class UI_Information_fire : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		// Placement section for map 1. It re-applies positions from the static Battle values every
		// frame, so a Battle change made anywhere shows here one frame later. Each of the six
		// blocks overwrites all six positions, so when several Battle values are 1 the last
		// matching block wins. Example: with DragonLady and LionKing both at 1, Warrior[5] ends at
		// Warrior_start and Warrior[1] at (100, 0, 0). When no Battle is 1, positions stay as they
		// were.
		if (Game.Map_Mun == 1)
		{
			// The test passes whenever Battle is 1, with Dead either 0 or 1, so a dead companion
			// still marked for battle keeps its place at Warrior_start. Warrior[0] is DevilMaid.
			// The index order DragonLady 1, DarkSwordsman 2, Baphomet 3, Dullahan 4, LionKing 5
			// holds here and in OnClick.
			if (Warrior_DevilMaid.Battle == 1 || (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 1))
			{
				// Only the position of Warrior_start is copied, each frame, so moving that object
				// on map 1 moves the battling companion with it.
				this.Warrior[0].transform.position = this.Warrior_start.transform.position;
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
			}
			if (Warrior_DragonLady.Battle == 1 || (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 1))
			{
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = this.Warrior_start.transform.position;
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
			}
			if (Warrior_DarkSwordsman.Battle == 1 || (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 1))
			{
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = this.Warrior_start.transform.position;
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
			}
			if (Warrior_Baphomet.Battle == 1 || (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 1))
			{
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = this.Warrior_start.transform.position;
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
			}
			if (Warrior_Dullahan.Battle == 1 || (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 1))
			{
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = this.Warrior_start.transform.position;
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
			}
			if (Warrior_LionKing.Battle == 1 || (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 1))
			{
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = this.Warrior_start.transform.position;
			}
		}
		// Status section for map 1. Only the block for the current warrior_num runs, and its
		// branches are separate ifs. With Have, Battle and Dead each 0 or 1, exactly one branch
		// matches. Any other values match none, which leaves the button and label as an earlier
		// frame set them.
		if (Game.Map_Mun == 1)
		{
			if (UI_Information_fire.warrior_num == 1)
			{
				// Not owned: the button is disabled, the label reads not obtained, and no flag is
				// raised for this companion.
				if (Warrior_DevilMaid.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				// Owned, fighting and alive: the label offers rest. The sleep flag is only ever
				// set here and on map 0, and it is cleared only when OnClick rests or sends this
				// companion to battle. A flag set in an earlier frame stays set until a click.
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "休息";
					this.DevilMaid_sleep = true;
				}
				// Owned, alive and not battling: the label offers battle and the battle flag is
				// raised. Like the sleep flag, it stays raised until OnClick's battle branch
				// clears it.
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Battle == 0 && Warrior_DevilMaid.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DevilMaid_Battle = true;
				}
				// Death outranks Battle: this branch runs whether Battle is 0 or 1. The dead flag
				// is raised either way and stays raised until a paid revive clears it.
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Dead == 1)
				{
					// The two Soul tests cover every value, so each frame exactly one of them sets
					// the button. Soul 999 disables it, and Soul 1000 enables it.
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					// The label shows the revive price, 1000 Soul, which matches the amount
					// OnClick checks and subtracts.
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.DevilMaid_Dead = true;
				}
			}
			// Same rules as the DevilMaid block, applied to DragonLady's statics and flags.
			if (UI_Information_fire.warrior_num == 2)
			{
				if (Warrior_DragonLady.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "休息";
					this.DragonLady_sleep = true;
				}
				if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Battle == 0 && Warrior_DragonLady.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DragonLady_Battle = true;
				}
				if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.DragonLady_Dead = true;
				}
			}
			// Same rules for DarkSwordsman, warrior_num 3.
			if (UI_Information_fire.warrior_num == 3)
			{
				if (Warrior_DarkSwordsman.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "休息";
					this.DarkSwordsman_sleep = true;
				}
				if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Battle == 0 && Warrior_DarkSwordsman.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DarkSwordsman_Battle = true;
				}
				if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.DarkSwordsman_Dead = true;
				}
			}
			// Same rules for Baphomet, warrior_num 4.
			if (UI_Information_fire.warrior_num == 4)
			{
				if (Warrior_Baphomet.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "休息";
					this.Baphomet_sleep = true;
				}
				if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Battle == 0 && Warrior_Baphomet.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.Baphomet_Battle = true;
				}
				if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.Baphomet_Dead = true;
				}
			}
			// Same rules for Dullahan, warrior_num 5.
			if (UI_Information_fire.warrior_num == 5)
			{
				if (Warrior_Dullahan.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "休息";
					this.Dullahan_sleep = true;
				}
				if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Battle == 0 && Warrior_Dullahan.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.Dullahan_Battle = true;
				}
				if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.Dullahan_Dead = true;
				}
			}
			// Same rules for LionKing, the last of the six, warrior_num 6.
			if (UI_Information_fire.warrior_num == 6)
			{
				if (Warrior_LionKing.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_LionKing.Have == 1 && Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "休息";
					this.LionKing_sleep = true;
				}
				if (Warrior_LionKing.Have == 1 && Warrior_LionKing.Battle == 0 && Warrior_LionKing.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = true;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.LionKing_Battle = true;
				}
				if (Warrior_LionKing.Have == 1 && Warrior_LionKing.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.LionKing_Dead = true;
				}
			}
		}
		// Status section for map 0. For an owned, living companion the button stays disabled and
		// the label always reads go to battle, even when the companion is already battling, so
		// only the revive branch can enable the button. There is no placement section for this
		// map, so positions are not re-applied here.
		if (Game.Map_Mun == 0)
		{
			if (UI_Information_fire.warrior_num == 1)
			{
				if (Warrior_DevilMaid.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				// A battling companion is not offered rest on this map, yet its sleep flag is
				// still raised. That flag is already pending if the map later becomes 1.
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DevilMaid_sleep = true;
				}
				// The battle flag is raised here too while the button is disabled, so it waits for
				// a click on map 1.
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Battle == 0 && Warrior_DevilMaid.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DevilMaid_Battle = true;
				}
				// Reviving works on map 0 as on map 1, with the same 1000 Soul gate on the button.
				if (Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.DevilMaid_Dead = true;
				}
			}
			// Map-0 rules again, for DragonLady.
			if (UI_Information_fire.warrior_num == 2)
			{
				if (Warrior_DragonLady.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DragonLady_sleep = true;
				}
				if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Battle == 0 && Warrior_DragonLady.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DragonLady_Battle = true;
				}
				if (Warrior_DragonLady.Have == 1 && Warrior_DragonLady.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.DragonLady_Dead = true;
				}
			}
			// Map-0 rules for DarkSwordsman.
			if (UI_Information_fire.warrior_num == 3)
			{
				if (Warrior_DarkSwordsman.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DarkSwordsman_sleep = true;
				}
				if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Battle == 0 && Warrior_DarkSwordsman.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.DarkSwordsman_Battle = true;
				}
				if (Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.DarkSwordsman_Dead = true;
				}
			}
			// Map-0 rules for Baphomet.
			if (UI_Information_fire.warrior_num == 4)
			{
				if (Warrior_Baphomet.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.Baphomet_sleep = true;
				}
				if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Battle == 0 && Warrior_Baphomet.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.Baphomet_Battle = true;
				}
				if (Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.Baphomet_Dead = true;
				}
			}
			// Map-0 rules for Dullahan.
			if (UI_Information_fire.warrior_num == 5)
			{
				if (Warrior_Dullahan.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.Dullahan_sleep = true;
				}
				if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Battle == 0 && Warrior_Dullahan.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.Dullahan_Battle = true;
				}
				if (Warrior_Dullahan.Have == 1 && Warrior_Dullahan.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.Dullahan_Dead = true;
				}
			}
			// Map-0 rules for LionKing.
			if (UI_Information_fire.warrior_num == 6)
			{
				if (Warrior_LionKing.Have == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "未获得";
				}
				if (Warrior_LionKing.Have == 1 && Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.LionKing_sleep = true;
				}
				if (Warrior_LionKing.Have == 1 && Warrior_LionKing.Battle == 0 && Warrior_LionKing.Dead == 0)
				{
					base.GetComponent<UIButton>().isEnabled = false;
					this.fire_label.GetComponent<UILabel>().text = "出战";
					this.LionKing_Battle = true;
				}
				if (Warrior_LionKing.Have == 1 && Warrior_LionKing.Dead == 1)
				{
					if (AppStore.Soul >= 1000)
					{
						base.GetComponent<UIButton>().isEnabled = true;
					}
					if (AppStore.Soul < 1000)
					{
						base.GetComponent<UIButton>().isEnabled = false;
					}
					this.fire_label.GetComponent<UILabel>().text = "1000灵魂复活";
					this.LionKing_Dead = true;
				}
			}
		}
		// On any other map value the button is disabled with the go-to-battle label. No flag is
		// touched, so flags raised earlier are still pending when a later map enables the button.
		if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
		{
			base.GetComponent<UIButton>().isEnabled = false;
			this.fire_label.GetComponent<UILabel>().text = "出战";
		}
	}

	/// <summary>
	/// NGUI calls this on click only while the button is enabled. The three branches for a
	/// companion are separate ifs, so every flag that is set runs in this order: battle, then rest,
	/// then revive. Sending a companion to battle clears its pending sleep flag, so it is not
	/// rested within the same click.
	/// </summary>
	private void OnClick()
	{
		// warrior_num picks one of six blocks. Any value outside 1 to 6 makes the click change
		// nothing.
		if (UI_Information_fire.warrior_num == 1)
		{
			// Battle branch. Battle becomes 1 for this companion and 0 for the other five, so
			// afterwards only this one of the six is marked. The six positions are set to what
			// Update's map-1 placement would produce. Have, Dead and Soul are not checked here:
			// the flag alone decides.
			if (this.DevilMaid_Battle)
			{
				Warrior_DevilMaid.Battle = 1;
				Warrior_DragonLady.Battle = 0;
				Warrior_DarkSwordsman.Battle = 0;
				Warrior_Baphomet.Battle = 0;
				Warrior_Dullahan.Battle = 0;
				Warrior_LionKing.Battle = 0;
				this.Warrior[0].transform.position = this.Warrior_start.transform.position;
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
				// With its own flag cleared, a later click can offer battle again only after
				// Update sees Battle at 0 and raises the flag anew.
				this.DevilMaid_Battle = false;
				this.DevilMaid_sleep = false;
			}
			// Rest branch. Only this companion's Battle and position change. When no other Battle
			// is 1, Update's placement section then finds no match and leaves every position where
			// this click put it.
			if (this.DevilMaid_sleep)
			{
				Warrior_DevilMaid.Battle = 0;
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.DevilMaid_sleep = false;
				// WARRIOR_Csys.HaveWarrior is written only in rest branches in this class, and
				// always as false.
				WARRIOR_Csys.HaveWarrior = false;
			}
			// Revive branch. Soul is checked again because the flag can outlive the frame in which
			// Update enabled the button. Example: Soul 1500 becomes 500, Dead becomes 0 and Hp is
			// refilled to HpMax. With Soul below 1000 nothing changes, and the flag stays raised
			// for a later click.
			if (this.DevilMaid_Dead && AppStore.Soul >= 1000)
			{
				AppStore.Soul -= 1000;
				Warrior_DevilMaid.Dead = 0;
				this.DevilMaid_Dead = false;
				Warrior_DevilMaid.Hp = Warrior_DevilMaid.HpMax;
				// Animator.Play switches the DevilMaid Animator directly to the state named Wait.
				this.DevilMaid.Play("Wait");
			}
		}
		// Same three steps for DragonLady: the Battle statics with Warrior[1] at Warrior_start,
		// rest that moves only Warrior[1], and revive through the DragonLady Animator.
		if (UI_Information_fire.warrior_num == 2)
		{
			if (this.DragonLady_Battle)
			{
				Warrior_DevilMaid.Battle = 0;
				Warrior_DragonLady.Battle = 1;
				Warrior_DarkSwordsman.Battle = 0;
				Warrior_Baphomet.Battle = 0;
				Warrior_Dullahan.Battle = 0;
				Warrior_LionKing.Battle = 0;
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = this.Warrior_start.transform.position;
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
				this.DragonLady_Battle = false;
				this.DragonLady_sleep = false;
			}
			if (this.DragonLady_sleep)
			{
				Warrior_DragonLady.Battle = 0;
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.DragonLady_sleep = false;
				WARRIOR_Csys.HaveWarrior = false;
			}
			if (this.DragonLady_Dead && AppStore.Soul >= 1000)
			{
				AppStore.Soul -= 1000;
				Warrior_DragonLady.Dead = 0;
				this.DragonLady_Dead = false;
				Warrior_DragonLady.Hp = Warrior_DragonLady.HpMax;
				this.DragonLady.Play("Wait");
			}
		}
		// Same steps for DarkSwordsman, using Warrior[2].
		if (UI_Information_fire.warrior_num == 3)
		{
			if (this.DarkSwordsman_Battle)
			{
				Warrior_DevilMaid.Battle = 0;
				Warrior_DragonLady.Battle = 0;
				Warrior_DarkSwordsman.Battle = 1;
				Warrior_Baphomet.Battle = 0;
				Warrior_Dullahan.Battle = 0;
				Warrior_LionKing.Battle = 0;
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = this.Warrior_start.transform.position;
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
				this.DarkSwordsman_Battle = false;
				this.DarkSwordsman_sleep = false;
			}
			if (this.DarkSwordsman_sleep)
			{
				Warrior_DarkSwordsman.Battle = 0;
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.DarkSwordsman_sleep = false;
				WARRIOR_Csys.HaveWarrior = false;
			}
			if (this.DarkSwordsman_Dead && AppStore.Soul >= 1000)
			{
				AppStore.Soul -= 1000;
				Warrior_DarkSwordsman.Dead = 0;
				this.DarkSwordsman_Dead = false;
				Warrior_DarkSwordsman.Hp = Warrior_DarkSwordsman.HpMax;
				this.DarkSwordsman.Play("Wait");
			}
		}
		// Same steps for Baphomet, using Warrior[3].
		if (UI_Information_fire.warrior_num == 4)
		{
			if (this.Baphomet_Battle)
			{
				Warrior_DevilMaid.Battle = 0;
				Warrior_DragonLady.Battle = 0;
				Warrior_DarkSwordsman.Battle = 0;
				Warrior_Baphomet.Battle = 1;
				Warrior_Dullahan.Battle = 0;
				Warrior_LionKing.Battle = 0;
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = this.Warrior_start.transform.position;
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
				this.Baphomet_Battle = false;
				this.Baphomet_sleep = false;
			}
			if (this.Baphomet_sleep)
			{
				Warrior_Baphomet.Battle = 0;
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Baphomet_sleep = false;
				WARRIOR_Csys.HaveWarrior = false;
			}
			if (this.Baphomet_Dead && AppStore.Soul >= 1000)
			{
				AppStore.Soul -= 1000;
				Warrior_Baphomet.Dead = 0;
				this.Baphomet_Dead = false;
				Warrior_Baphomet.Hp = Warrior_Baphomet.HpMax;
				this.Baphomet.Play("Wait");
			}
		}
		// Same steps for Dullahan, using Warrior[4].
		if (UI_Information_fire.warrior_num == 5)
		{
			if (this.Dullahan_Battle)
			{
				Warrior_DevilMaid.Battle = 0;
				Warrior_DragonLady.Battle = 0;
				Warrior_DarkSwordsman.Battle = 0;
				Warrior_Baphomet.Battle = 0;
				Warrior_Dullahan.Battle = 1;
				Warrior_LionKing.Battle = 0;
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = this.Warrior_start.transform.position;
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
				this.Dullahan_Battle = false;
				this.Dullahan_sleep = false;
			}
			if (this.Dullahan_sleep)
			{
				Warrior_Dullahan.Battle = 0;
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Dullahan_sleep = false;
				WARRIOR_Csys.HaveWarrior = false;
			}
			if (this.Dullahan_Dead && AppStore.Soul >= 1000)
			{
				AppStore.Soul -= 1000;
				Warrior_Dullahan.Dead = 0;
				this.Dullahan_Dead = false;
				Warrior_Dullahan.Hp = Warrior_Dullahan.HpMax;
				this.Dullahan.Play("Wait");
			}
		}
		// Same steps for LionKing, using Warrior[5], the last slot of the array.
		if (UI_Information_fire.warrior_num == 6)
		{
			if (this.LionKing_Battle)
			{
				Warrior_DevilMaid.Battle = 0;
				Warrior_DragonLady.Battle = 0;
				Warrior_DarkSwordsman.Battle = 0;
				Warrior_Baphomet.Battle = 0;
				Warrior_Dullahan.Battle = 0;
				Warrior_LionKing.Battle = 1;
				this.Warrior[0].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[1].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[2].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[3].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[4].transform.position = new Vector3(100f, 0f, 0f);
				this.Warrior[5].transform.position = this.Warrior_start.transform.position;
				this.LionKing_Battle = false;
				this.LionKing_sleep = false;
			}
			if (this.LionKing_sleep)
			{
				Warrior_LionKing.Battle = 0;
				this.Warrior[5].transform.position = new Vector3(100f, 0f, 0f);
				this.LionKing_sleep = false;
				WARRIOR_Csys.HaveWarrior = false;
			}
			if (this.LionKing_Dead && AppStore.Soul >= 1000)
			{
				AppStore.Soul -= 1000;
				Warrior_LionKing.Dead = 0;
				this.LionKing_Dead = false;
				Warrior_LionKing.Hp = Warrior_LionKing.HpMax;
				this.LionKing.Play("Wait");
			}
		}
	}

	/// <summary>
	/// Unity creates the component, so this does nothing. Public fields are filled by Unity's
	/// serialization, and the flags start false.
	/// </summary>
	public UI_Information_fire()
	{
	}

	/// <summary>
	/// Read through GetComponent&lt;UILabel&gt;() on every write, so its GameObject must carry a
	/// UILabel.
	/// </summary>
	public UILabel fire_label;

	/// <summary>
	/// Static, so every instance shares it. It picks the companion, 1 for DevilMaid up to 6 for
	/// LionKing, for both Update's status section and OnClick. This class only reads it.
	/// </summary>
	public static int warrior_num;

	/// <summary>
	/// Indexed 0 to 5 in the order DevilMaid, DragonLady, DarkSwordsman, Baphomet, Dullahan,
	/// LionKing. Every placement writes all six slots, so an array shorter than six throws
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Warrior;

	/// <summary>
	/// Only its position is read: the battling companion is moved onto it.
	/// </summary>
	public GameObject Warrior_start;

	/// <summary>
	/// Used only by the revive branch, to return DevilMaid's animation to the Wait state.
	/// </summary>
	public Animator DevilMaid;

	/// <summary>
	/// DevilMaid's pending-action flags are raised by Update and consumed by OnClick. The battle
	/// flag is cleared by the battle branch, the sleep flag by the battle or rest branch, and the
	/// dead flag only by a paid revive.
	/// </summary>
	private bool DevilMaid_Battle;

	private bool DevilMaid_sleep;

	private bool DevilMaid_Dead;

	/// <summary>
	/// DragonLady's Animator and flags follow the same rules as DevilMaid's.
	/// </summary>
	public Animator DragonLady;

	private bool DragonLady_Battle;

	private bool DragonLady_sleep;

	private bool DragonLady_Dead;

	/// <summary>
	/// DarkSwordsman's Animator and flags follow the same rules as DevilMaid's.
	/// </summary>
	public Animator DarkSwordsman;

	private bool DarkSwordsman_Battle;

	private bool DarkSwordsman_sleep;

	private bool DarkSwordsman_Dead;

	/// <summary>
	/// Baphomet's Animator and flags follow the same rules as DevilMaid's.
	/// </summary>
	public Animator Baphomet;

	private bool Baphomet_Battle;

	private bool Baphomet_sleep;

	private bool Baphomet_Dead;

	/// <summary>
	/// Dullahan's Animator and flags follow the same rules as DevilMaid's.
	/// </summary>
	public Animator Dullahan;

	private bool Dullahan_Battle;

	private bool Dullahan_sleep;

	private bool Dullahan_Dead;

	/// <summary>
	/// LionKing's Animator and flags follow the same rules as DevilMaid's.
	/// </summary>
	public Animator LionKing;

	private bool LionKing_Battle;

	private bool LionKing_sleep;

	/// <summary>
	/// The last pending flag, cleared only when a LionKing revive succeeds with at least 1000 Soul.
	/// </summary>
	private bool LionKing_Dead;
}

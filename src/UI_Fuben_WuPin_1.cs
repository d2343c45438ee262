/*
 * Drives a consumable-item button: it shows Game.WP_chirezhixue as the count and enables the
 * button only while that count is positive and the warrior chosen by Game.Map_Mun is alive. A
 * click spends one item, heals that warrior by 30% of HpMax, sets the floating text in
 * HP_BeHit_warrior, and spawns effects at Hit_WarriorFuBen_Dian.
 */
using UnityEngine;

public class UI_Fuben_WuPin_1 : MonoBehaviour {
	public GameObject HpUp;
	public GameObject HpUp_Effect;
	public UILabel label_shuliang;
	private GameObject Hit_WarriorFuBen_Dian;
	// Use this for initialization
	void Start () {
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () {
		label_shuliang.text = Game.WP_chirezhixue.ToString ();
		// Enabling is decided first by the count. The map switch below can then only turn the
		// button off.
		if (Game.WP_chirezhixue > 0) {
			GetComponent<UIButton> ().isEnabled = true;
		}
		
		if (Game.WP_chirezhixue <= 0) {
			GetComponent<UIButton> ().isEnabled = false;
		}
		// Map_Mun values 2 to 7 each select one warrior class, and 0 and 1 add no check.
		switch (Game.Map_Mun) {
		case 0:break;
		case 1:break;
		case 2:
			if(Warrior_DevilMaid.Dead == 1){
				GetComponent<UIButton> ().isEnabled = false;
			}
			break;
		case 3:
			if(Warrior_DragonLady.Dead == 1){
				GetComponent<UIButton> ().isEnabled = false;
			}
			break;
		case 4:
			if(Warrior_DarkSwordsman.Dead == 1){
				GetComponent<UIButton> ().isEnabled = false;
			}
			break;
		case 5:
			if(Warrior_Baphomet.Dead == 1){
				GetComponent<UIButton> ().isEnabled = false;
			}
			break;
		case 6:
			if(Warrior_Dullahan.Dead == 1){
				GetComponent<UIButton> ().isEnabled = false;
			}
			break;
		case 7:
			if(Warrior_LionKing.Dead == 1){
				GetComponent<UIButton> ().isEnabled = false;
			}
			break;
		}
	}
	
	void OnClick(){
		// The item is spent before the map switch. For Map_Mun 0, 1 or any unlisted value it is
		// used up with no heal, though the effects still spawn.
		if (Game.WP_chirezhixue > 0) {
			Game.WP_chirezhixue--;
			switch (Game.Map_Mun) {
			case 0:break;
			case 1:break;
			case 2:
				// The heal is 30% of HpMax truncated to an int, so HpMax 1000 gives +300. The same
				// amount is shown as "+300" with temp set to 2.
				Warrior_DevilMaid.Hp += (int)(Warrior_DevilMaid.HpMax * 0.3);
				HP_BeHit_warrior.BeHit = "+" + ((int)(Warrior_DevilMaid.HpMax * 0.3));
				HP_BeHit_warrior.temp = 2;
				break;
			case 3:
				Warrior_DragonLady.Hp += (int)(Warrior_DragonLady.HpMax * 0.3);
				HP_BeHit_warrior.BeHit = "+" + ((int)(Warrior_DragonLady.HpMax * 0.3));
				HP_BeHit_warrior.temp = 2;
				break;
			case 4:
				Warrior_DarkSwordsman.Hp += (int)(Warrior_DarkSwordsman.HpMax * 0.3);
				HP_BeHit_warrior.BeHit = "+" + ((int)(Warrior_DarkSwordsman.HpMax * 0.3));
				HP_BeHit_warrior.temp = 2;
				break;
			case 5:
				Warrior_Baphomet.Hp += (int)(Warrior_Baphomet.HpMax * 0.3);
				HP_BeHit_warrior.BeHit = "+" + ((int)(Warrior_Baphomet.HpMax * 0.3));
				HP_BeHit_warrior.temp = 2;
				break;
			case 6:
				Warrior_Dullahan.Hp += (int)(Warrior_Dullahan.HpMax * 0.3);
				HP_BeHit_warrior.BeHit = "+" + ((int)(Warrior_Dullahan.HpMax * 0.3));
				HP_BeHit_warrior.temp = 2;
				break;
			case 7:
				Warrior_LionKing.Hp += (int)(Warrior_LionKing.HpMax * 0.3);
				HP_BeHit_warrior.BeHit = "+" + ((int)(Warrior_LionKing.HpMax * 0.3));
				HP_BeHit_warrior.temp = 2;
				break;
			}
			// HpUp is placed with HpUp_Effect's rotation, not its own.
			Instantiate(HpUp_Effect,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
			Instantiate(HpUp,Hit_WarriorFuBen_Dian.transform.position,HpUp_Effect.transform.rotation);
		}
	}
}

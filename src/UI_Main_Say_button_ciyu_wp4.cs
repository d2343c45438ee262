/*
 * Spends one item from Game.WP_exp1 to give the warrior of the open dialog 200000 Exp. Update
 * shows the count and enables the button only while the count is above zero. For each of the six
 * warriors, Update also turns Exp into at most one level per frame, so a large grant becomes
 * several levels spread over several frames.
 */
using UnityEngine;

public class UI_Main_Say_button_ciyu_wp4 : MonoBehaviour {
	public UILabel label;
	
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
			label.text = Game.WP_exp1.ToString();
			if(Game.WP_exp1 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_exp1 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			// The cost to go from level Lv to Lv+1 is 30*(Lv³+1)+350: Lv 1 needs 410, Lv 10 needs
			// 30380 and Lv 20 needs 240380. The cost is subtracted and the remainder carries over.
			// Levelling stops at 100, after which Exp simply accumulates.
			if(Warrior_DevilMaid.Exp >= 30 * (Warrior_DevilMaid.Lv * Warrior_DevilMaid.Lv * Warrior_DevilMaid.Lv + 1) + 350 && Warrior_DevilMaid.Lv < 100)
				{Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp - (30 * (Warrior_DevilMaid.Lv * Warrior_DevilMaid.Lv * Warrior_DevilMaid.Lv + 1) + 350);Warrior_DevilMaid.Lv = Warrior_DevilMaid.Lv + 1;}
			if(Warrior_DragonLady.Exp >= 30 * (Warrior_DragonLady.Lv * Warrior_DragonLady.Lv * Warrior_DragonLady.Lv + 1) + 350 && Warrior_DragonLady.Lv < 100)
				{Warrior_DragonLady.Exp = Warrior_DragonLady.Exp - (30 * (Warrior_DragonLady.Lv * Warrior_DragonLady.Lv * Warrior_DragonLady.Lv + 1) + 350);Warrior_DragonLady.Lv = Warrior_DragonLady.Lv + 1;}
			if(Warrior_DarkSwordsman.Exp >= 30 * (Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv + 1) + 350 && Warrior_DarkSwordsman.Lv < 100)
				{Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp - (30 * (Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv * Warrior_DarkSwordsman.Lv + 1) + 350);Warrior_DarkSwordsman.Lv = Warrior_DarkSwordsman.Lv + 1;}
			if(Warrior_Baphomet.Exp >= 30 * (Warrior_Baphomet.Lv * Warrior_Baphomet.Lv * Warrior_Baphomet.Lv + 1) + 350 && Warrior_Baphomet.Lv < 100)
			{Warrior_Baphomet.Exp = Warrior_Baphomet.Exp - (30 * (Warrior_Baphomet.Lv * Warrior_Baphomet.Lv * Warrior_Baphomet.Lv + 1) + 350);Warrior_Baphomet.Lv = Warrior_Baphomet.Lv + 1;}
			if(Warrior_Dullahan.Exp >= 30 * (Warrior_Dullahan.Lv * Warrior_Dullahan.Lv * Warrior_Dullahan.Lv + 1) + 350 && Warrior_Dullahan.Lv < 100)
				{Warrior_Dullahan.Exp = Warrior_Dullahan.Exp - (30 * (Warrior_Dullahan.Lv * Warrior_Dullahan.Lv * Warrior_Dullahan.Lv + 1) + 350);Warrior_Dullahan.Lv = Warrior_Dullahan.Lv + 1;}
			if(Warrior_LionKing.Exp >= 30 * (Warrior_LionKing.Lv * Warrior_LionKing.Lv * Warrior_LionKing.Lv + 1) + 350 && Warrior_LionKing.Lv < 100)
				{Warrior_LionKing.Exp = Warrior_LionKing.Exp - (30 * (Warrior_LionKing.Lv * Warrior_LionKing.Lv * Warrior_LionKing.Lv + 1) + 350);Warrior_LionKing.Lv = Warrior_LionKing.Lv + 1;}
	}
	
	/// <summary>
	/// Adds 200000 Exp to the selected warrior (1 to 6) and uses one item, while 0 does nothing.
	/// Example at Lv 10: the following frames spend 30380, 40310, 52220 and 66290, reaching Lv 14
	/// with 10800 left, because Lv 14 needs 82700.
	/// </summary>
	void OnClick(){
		switch (UI_Main.Duihuakuang_Mun)
		{
		case 0:
			break;
		case 1:
			Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + 200000;
			Game.WP_exp1 = Game.WP_exp1 - 1;
			break;
		case 2:
			Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + 200000;
			Game.WP_exp1 = Game.WP_exp1 - 1;
			break;	
		case 3:
			Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + 200000;
			Game.WP_exp1 = Game.WP_exp1 - 1;
			break;
		case 4:
			Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + 200000;
			Game.WP_exp1 = Game.WP_exp1 - 1;
			break;	
		case 5:
			Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + 200000;
			Game.WP_exp1 = Game.WP_exp1 - 1;
			break;
		case 6:
			Warrior_LionKing.Exp = Warrior_LionKing.Exp + 200000;
			Game.WP_exp1 = Game.WP_exp1 - 1;
			break;	
		}
	}
}

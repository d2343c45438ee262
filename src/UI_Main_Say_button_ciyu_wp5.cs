/*
 * Spends one item from Game.WP_exp2 to give the warrior of the open dialog 2400000 Exp. Update
 * shows the count and enables the button only while the count is above zero. For each of the six
 * warriors, Update also converts Exp into at most one level per frame, so a single grant is turned
 * into levels over several consecutive frames.
 */
using UnityEngine;

public class UI_Main_Say_button_ciyu_wp5 : MonoBehaviour {
	public UILabel label;

	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
			label.text = Game.WP_exp2.ToString();
			if(Game.WP_exp2 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_exp2 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			// A level costs 30*(Lv³+1)+350 Exp. For example, Lv 30 needs 810380 and Lv 31 needs
			// 894110. The cost is subtracted and the remainder kept. Warriors at Lv 100 no longer
			// level, and their Exp keeps growing.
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
	/// Adds 2400000 Exp to the selected warrior (1 to 6) and uses one item, while 0 does nothing.
	/// Example at Lv 30: the next two frames spend 810380 and 894110, reaching Lv 32 with 695510
	/// left, short of the 983420 that Lv 32 needs.
	/// </summary>
	void OnClick(){
		switch (UI_Main.Duihuakuang_Mun)
		{
		case 0:
			break;
		case 1:
			Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + 2400000;
			Game.WP_exp2 = Game.WP_exp2 - 1;
			break;
		case 2:
			Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + 2400000;
			Game.WP_exp2 = Game.WP_exp2 - 1;
			break;	
		case 3:
			Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + 2400000;
			Game.WP_exp2 = Game.WP_exp2 - 1;
			break;
		case 4:
			Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + 2400000;
			Game.WP_exp2 = Game.WP_exp2 - 1;
			break;	
		case 5:
			Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + 2400000;
			Game.WP_exp2 = Game.WP_exp2 - 1;
			break;
		case 6:
			Warrior_LionKing.Exp = Warrior_LionKing.Exp + 2400000;
			Game.WP_exp2 = Game.WP_exp2 - 1;
			break;	
		}
	}
}

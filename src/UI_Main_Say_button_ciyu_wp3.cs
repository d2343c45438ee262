/*
 * Lets the player spend a stored item on the warrior whose dialog is open, chosen by
 * UI_Main.Duihuakuang_Mun (1 to 6, while 0 selects nobody). Start copies six item counts from
 * PlayerPrefs into Game statics. Update shows the selected count, enables the button and reveals
 * one of six sprites. OnClick sets that warrior's ZF_lv to 3 and ZF_timer to 3600 and takes one
 * from its count. Update also writes the counts and every warrior's ZF_timer and ZF_lv back to
 * PlayerPrefs each frame, so a click is saved on the following frame.
 */
using UnityEngine;

public class UI_Main_Say_button_ciyu_wp3 : MonoBehaviour {
	/// <summary>
	/// Six sprites, one per warrior slot. Update shows only the one matching Duihuakuang_Mun by
	/// giving it alpha 1 and every other one alpha 0.
	/// </summary>
	public UISprite Wp_1;
	public UISprite Wp_2;
	public UISprite Wp_3;
	public UISprite Wp_4;
	public UISprite Wp_5;
	public UISprite Wp_6;
	/// <summary>
	/// Displays the stored count for the selected warrior.
	/// </summary>
	public UILabel label;

	void Start () {
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh install every
		// count starts at 0 and the button starts disabled.
		Game.WP_zf_DevilMaid3 = PlayerPrefs.GetInt ("WP_zf_DevilMaid3");
		Game.WP_zf_DragonLady3 = PlayerPrefs.GetInt ("WP_zf_DragonLady3");
		Game.WP_zf_DarkSwordsman3 = PlayerPrefs.GetInt ("WP_zf_DarkSwordsman3");
		Game.WP_zf_Baphomet3 = PlayerPrefs.GetInt ("WP_zf_Baphomet3");
		Game.WP_zf_Dullahan3 = PlayerPrefs.GetInt ("WP_zf_Dullahan3");
		Game.WP_zf_LionKing3 = PlayerPrefs.GetInt ("WP_zf_LionKing3");
	}
	
	// Update is called once per frame
	void Update () {
		// Case 0 and any value outside 1 to 6 leave the label, the button and the sprites exactly
		// as they were last set.
		switch (UI_Main.Duihuakuang_Mun)
		{
		case 0:
			break;
		case 1:
			label.text = Game.WP_zf_DevilMaid3.ToString();
			// The two checks cover every int, so the button is enabled exactly when the count is
			// above zero. For example, a count of 1 enables it, and one click drops the count to
			// 0, which disables it on the next frame.
			if(Game.WP_zf_DevilMaid3 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_zf_DevilMaid3 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			Wp_1.color = new Color (1, 1, 1, 1);
			Wp_2.color = new Color (1, 1, 1, 0);
			Wp_3.color = new Color (1, 1, 1, 0);
			Wp_4.color = new Color (1, 1, 1, 0);
			Wp_5.color = new Color (1, 1, 1, 0);
			Wp_6.color = new Color (1, 1, 1, 0);
			break;
		case 2:
			label.text = Game.WP_zf_DragonLady3.ToString();
			if(Game.WP_zf_DragonLady3 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_zf_DragonLady3 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			Wp_1.color = new Color (1, 1, 1, 0);
			Wp_2.color = new Color (1, 1, 1, 1);
			Wp_3.color = new Color (1, 1, 1, 0);
			Wp_4.color = new Color (1, 1, 1, 0);
			Wp_5.color = new Color (1, 1, 1, 0);
			Wp_6.color = new Color (1, 1, 1, 0);
			break;
		case 3:
			label.text = Game.WP_zf_DarkSwordsman3.ToString();
			if(Game.WP_zf_DarkSwordsman3 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_zf_DarkSwordsman3 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			Wp_1.color = new Color (1, 1, 1, 0);
			Wp_2.color = new Color (1, 1, 1, 0);
			Wp_3.color = new Color (1, 1, 1, 1);
			Wp_4.color = new Color (1, 1, 1, 0);
			Wp_5.color = new Color (1, 1, 1, 0);
			Wp_6.color = new Color (1, 1, 1, 0);
			break;
		case 4:
			label.text = Game.WP_zf_Baphomet3.ToString();
			if(Game.WP_zf_Baphomet3 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_zf_Baphomet3 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			Wp_1.color = new Color (1, 1, 1, 0);
			Wp_2.color = new Color (1, 1, 1, 0);
			Wp_3.color = new Color (1, 1, 1, 0);
			Wp_4.color = new Color (1, 1, 1, 1);
			Wp_5.color = new Color (1, 1, 1, 0);
			Wp_6.color = new Color (1, 1, 1, 0);
			break;
		case 5:
			label.text = Game.WP_zf_Dullahan3.ToString();
			if(Game.WP_zf_Dullahan3 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_zf_Dullahan3 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			Wp_1.color = new Color (1, 1, 1, 0);
			Wp_2.color = new Color (1, 1, 1, 0);
			Wp_3.color = new Color (1, 1, 1, 0);
			Wp_4.color = new Color (1, 1, 1, 0);
			Wp_5.color = new Color (1, 1, 1, 1);
			Wp_6.color = new Color (1, 1, 1, 0);
			break;
		case 6:
			label.text = Game.WP_zf_LionKing3.ToString();
			if(Game.WP_zf_LionKing3 <= 0)
			{GetComponent<UIButton>().isEnabled = false;}
			if(Game.WP_zf_LionKing3 > 0)
			{GetComponent<UIButton>().isEnabled = true;}
			Wp_1.color = new Color (1, 1, 1, 0);
			Wp_2.color = new Color (1, 1, 1, 0);
			Wp_3.color = new Color (1, 1, 1, 0);
			Wp_4.color = new Color (1, 1, 1, 0);
			Wp_5.color = new Color (1, 1, 1, 0);
			Wp_6.color = new Color (1, 1, 1, 1);
			break;
		}



		// This runs every frame whatever the selection, so counts changed by OnClick or elsewhere
		// reach PlayerPrefs within one frame.
		PlayerPrefs.SetInt ("WP_zf_DevilMaid3",Game.WP_zf_DevilMaid3);
		PlayerPrefs.SetInt ("WP_zf_DragonLady3",Game.WP_zf_DragonLady3);
		PlayerPrefs.SetInt ("WP_zf_DarkSwordsman3",Game.WP_zf_DarkSwordsman3);
		PlayerPrefs.SetInt ("WP_zf_Baphomet3",Game.WP_zf_Baphomet3);
		PlayerPrefs.SetInt ("WP_zf_Dullahan3",Game.WP_zf_Dullahan3);
		PlayerPrefs.SetInt ("WP_zf_LionKing3",Game.WP_zf_LionKing3);

		// The ZF timers and levels are saved here as well, so the effect set by OnClick persists.
		// This component never reads them back.
		PlayerPrefs.SetFloat("Warrior_DevilMaid_ZF_timer", Warrior_DevilMaid.ZF_timer);
		PlayerPrefs.SetInt("Warrior_DevilMaid_ZF_lv",Warrior_DevilMaid.ZF_lv);
		PlayerPrefs.SetFloat("Warrior_DragonLady_ZF_timer", Warrior_DragonLady.ZF_timer);
		PlayerPrefs.SetInt("Warrior_DragonLady_ZF_lv",Warrior_DragonLady.ZF_lv);
		PlayerPrefs.SetFloat("Warrior_DarkSwordsman_ZF_timer", Warrior_DarkSwordsman.ZF_timer);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_ZF_lv",Warrior_DarkSwordsman.ZF_lv);
		PlayerPrefs.SetFloat("Warrior_Baphomet_ZF_timer", Warrior_Baphomet.ZF_timer);
		PlayerPrefs.SetInt("Warrior_Baphomet_ZF_lv",Warrior_Baphomet.ZF_lv);
		PlayerPrefs.SetFloat("Warrior_Dullahan_ZF_timer", Warrior_Dullahan.ZF_timer);
		PlayerPrefs.SetInt("Warrior_Dullahan_ZF_lv",Warrior_Dullahan.ZF_lv);
		PlayerPrefs.SetFloat("Warrior_LionKing_ZF_timer", Warrior_LionKing.ZF_timer);
		PlayerPrefs.SetInt("Warrior_LionKing_ZF_lv",Warrior_LionKing.ZF_lv);
	}

	/// <summary>
	/// Applies the level-3 effect to the warrior whose dialog is open. ZF_lv becomes 3 and ZF_timer
	/// becomes 60*60 = 3600, replacing any running value rather than adding to it. One item is then
	/// taken from that warrior's count.
	/// </summary>
	void OnClick(){
		// Case 0 changes nothing, so a click while the Boss dialog is selected spends no item.
		switch (UI_Main.Duihuakuang_Mun)
		{
		case 0:
			break;
		case 1:
			Warrior_DevilMaid.ZF_lv = 3;
			Warrior_DevilMaid.ZF_timer = 60*60;
			Game.WP_zf_DevilMaid3--;
			break;
		case 2:
			Warrior_DragonLady.ZF_lv = 3;
			Warrior_DragonLady.ZF_timer = 60*60;
			Game.WP_zf_DragonLady3--;
			break;	
		case 3:
			Warrior_DarkSwordsman.ZF_lv = 3;
			Warrior_DarkSwordsman.ZF_timer = 60*60;
			Game.WP_zf_DarkSwordsman3--;
			break;
		case 4:
			Warrior_Baphomet.ZF_lv = 3;
			Warrior_Baphomet.ZF_timer = 60*60;
			Game.WP_zf_Baphomet3--;
			break;	
		case 5:
			Warrior_Dullahan.ZF_lv = 3;
			Warrior_Dullahan.ZF_timer = 60*60;
			Game.WP_zf_Dullahan3--;
			break;
		case 6:
			Warrior_LionKing.ZF_lv = 3;
			Warrior_LionKing.ZF_timer = 60*60;
			Game.WP_zf_LionKing3--;
			break;	
		}
	}
}

/*
 * Works like the WP_zf_*1 button but for the WP_zf_*2 counts: the warrior picked by
 * UI_Main.Duihuakuang_Mun (1 DevilMaid through 6 LionKing) gets ZF_lv 2 and ZF_timer 3600 on
 * click, and one matching item is used. Start loads the six counts from PlayerPrefs, and Update
 * shows the picked count and icon and gates the button on that count. Every frame, Update also
 * writes the counts and all warriors' ZF_lv and ZF_timer back. The click only changes static
 * fields, so nothing reaches PlayerPrefs until the next Update.
 */
using UnityEngine;

public class UI_Main_Say_button_ciyu_wp2 : MonoBehaviour {

	
	public UISprite Wp_1;
	public UISprite Wp_2;
	public UISprite Wp_3;
	public UISprite Wp_4;
	public UISprite Wp_5;
	public UISprite Wp_6;
	
	public UILabel label;
	
	void Start () {
	
		// A missing key reads as 0, so these counts start at 0 on a first run.
		Game.WP_zf_DevilMaid2 = PlayerPrefs.GetInt("WP_zf_DevilMaid2");
		Game.WP_zf_DragonLady2 = PlayerPrefs.GetInt("WP_zf_DragonLady2");
		Game.WP_zf_DarkSwordsman2 = PlayerPrefs.GetInt("WP_zf_DarkSwordsman2");
		Game.WP_zf_Baphomet2 = PlayerPrefs.GetInt("WP_zf_Baphomet2");
		Game.WP_zf_Dullahan2 = PlayerPrefs.GetInt("WP_zf_Dullahan2");
		Game.WP_zf_LionKing2 = PlayerPrefs.GetInt("WP_zf_LionKing2");
		
	}
	
	void Update () {
	
		
		// A Duihuakuang_Mun of 0, or any value outside 1 to 6, skips all per-warrior work and
		// leaves the last label, button state and icon showing.
		switch (UI_Main.Duihuakuang_Mun)
		{
			case 0:
			break;
			
			case 1:
				label.text = (Game.WP_zf_DevilMaid2).ToString();
				
				// The two checks cover every value with no gap: 0 or below disables the button,
				// and above 0 enables it.
				if( Game.WP_zf_DevilMaid2<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_DevilMaid2>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				// The picked warrior's sprite gets alpha 1 and the rest get 0, so a pick of 4, for
				// example, leaves only Wp_4 visible.
				Wp_1.color = new Color(1,1,1,1);
				Wp_2.color = new Color(1,1,1,0);
				Wp_3.color = new Color(1,1,1,0);
				Wp_4.color = new Color(1,1,1,0);
				Wp_5.color = new Color(1,1,1,0);
				Wp_6.color = new Color(1,1,1,0);
			break;
			
			case 2:
				label.text = (Game.WP_zf_DragonLady2).ToString();
				
				if( Game.WP_zf_DragonLady2<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_DragonLady2>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				Wp_1.color = new Color(1,1,1,0);
				Wp_2.color = new Color(1,1,1,1);
				Wp_3.color = new Color(1,1,1,0);
				Wp_4.color = new Color(1,1,1,0);
				Wp_5.color = new Color(1,1,1,0);
				Wp_6.color = new Color(1,1,1,0);
			break;
			
			case 3:
				label.text = (Game.WP_zf_DarkSwordsman2).ToString();
				
				if( Game.WP_zf_DarkSwordsman2<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_DarkSwordsman2>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				Wp_1.color = new Color(1,1,1,0);
				Wp_2.color = new Color(1,1,1,0);
				Wp_3.color = new Color(1,1,1,1);
				Wp_4.color = new Color(1,1,1,0);
				Wp_5.color = new Color(1,1,1,0);
				Wp_6.color = new Color(1,1,1,0);
			break;
			
			case 4:
				label.text = (Game.WP_zf_Baphomet2).ToString();
				
				if( Game.WP_zf_Baphomet2<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_Baphomet2>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				Wp_1.color = new Color(1,1,1,0);
				Wp_2.color = new Color(1,1,1,0);
				Wp_3.color = new Color(1,1,1,0);
				Wp_4.color = new Color(1,1,1,1);
				Wp_5.color = new Color(1,1,1,0);
				Wp_6.color = new Color(1,1,1,0);
			break;
			
			case 5:
				label.text = (Game.WP_zf_Dullahan2).ToString();
				
				if( Game.WP_zf_Dullahan2<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_Dullahan2>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				Wp_1.color = new Color(1,1,1,0);
				Wp_2.color = new Color(1,1,1,0);
				Wp_3.color = new Color(1,1,1,0);
				Wp_4.color = new Color(1,1,1,0);
				Wp_5.color = new Color(1,1,1,1);
				Wp_6.color = new Color(1,1,1,0);
			break;
			
			case 6:
				label.text = (Game.WP_zf_LionKing2).ToString();
				
				if( Game.WP_zf_LionKing2<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_LionKing2>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				Wp_1.color = new Color(1,1,1,0);
				Wp_2.color = new Color(1,1,1,0);
				Wp_3.color = new Color(1,1,1,0);
				Wp_4.color = new Color(1,1,1,0);
				Wp_5.color = new Color(1,1,1,0);
				Wp_6.color = new Color(1,1,1,1);
			break;
		}
		
		// These are written each frame even with no pick, keeping PlayerPrefs equal to the static
		// counts.
		PlayerPrefs.SetInt("WP_zf_DevilMaid2",Game.WP_zf_DevilMaid2);
		PlayerPrefs.SetInt("WP_zf_DragonLady2",Game.WP_zf_DragonLady2);
		PlayerPrefs.SetInt("WP_zf_DarkSwordsman2",Game.WP_zf_DarkSwordsman2);
		PlayerPrefs.SetInt("WP_zf_Baphomet2",Game.WP_zf_Baphomet2);
		PlayerPrefs.SetInt("WP_zf_Dullahan2",Game.WP_zf_Dullahan2);
		PlayerPrefs.SetInt("WP_zf_LionKing2",Game.WP_zf_LionKing2);
		
		// These warrior keys are shared with UI_Main_Say_button_ciyu_wp1, which writes the same
		// static values each frame, so whichever component runs last stores the same data.
		PlayerPrefs.SetFloat("Warrior_DevilMaid_ZF_timer",Warrior_DevilMaid.ZF_timer);
		PlayerPrefs.SetInt("Warrior_DevilMaid_ZF_lv",Warrior_DevilMaid.ZF_lv);
		
		PlayerPrefs.SetFloat("Warrior_DragonLady_ZF_timer",Warrior_DragonLady.ZF_timer);
		PlayerPrefs.SetInt("Warrior_DragonLady_ZF_lv",Warrior_DragonLady.ZF_lv);
		
		PlayerPrefs.SetFloat("Warrior_DarkSwordsman_ZF_timer",Warrior_DarkSwordsman.ZF_timer);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_ZF_lv",Warrior_DarkSwordsman.ZF_lv);
		
		PlayerPrefs.SetFloat("Warrior_Baphomet_ZF_timer",Warrior_Baphomet.ZF_timer);
		PlayerPrefs.SetInt("Warrior_Baphomet_ZF_lv",Warrior_Baphomet.ZF_lv);	
		
		PlayerPrefs.SetFloat("Warrior_Dullahan_ZF_timer",Warrior_Dullahan.ZF_timer);
		PlayerPrefs.SetInt("Warrior_Dullahan_ZF_lv",Warrior_Dullahan.ZF_lv);	
		
		PlayerPrefs.SetFloat("Warrior_LionKing_ZF_timer",Warrior_LionKing.ZF_timer);
		PlayerPrefs.SetInt("Warrior_LionKing_ZF_lv",Warrior_LionKing.ZF_lv);	
	}
	
	void OnClick()
	{
		// For example, a count of 3 with a pick of 2 sets DragonLady's ZF_lv to 2 and ZF_timer to
		// 3600 and leaves 2 items, which the next Update shows and saves. The count is not checked
		// here, so Update's button gating is the only guard shown. A later click on the wp1 button
		// sets ZF_lv back to 1.
		switch (UI_Main.Duihuakuang_Mun)
		{
			case 0:
			break;
			
			case 1:
				Warrior_DevilMaid.ZF_lv = 2;
				Warrior_DevilMaid.ZF_timer = 3600;
				Game.WP_zf_DevilMaid2-=1;
				
			break;
			
			case 2:
				Warrior_DragonLady.ZF_lv = 2;
				Warrior_DragonLady.ZF_timer = 3600;
				Game.WP_zf_DragonLady2-=1;
			break;
			
			case 3:
				Warrior_DarkSwordsman.ZF_lv = 2;
				Warrior_DarkSwordsman.ZF_timer = 3600;
				Game.WP_zf_DarkSwordsman2-=1;
			break;
			case 4:
				Warrior_Baphomet.ZF_lv = 2;
				Warrior_Baphomet.ZF_timer = 3600;
				Game.WP_zf_Baphomet2-=1;
			break;
			case 5:
				Warrior_Dullahan.ZF_lv = 2;
				Warrior_Dullahan.ZF_timer = 3600;
				Game.WP_zf_Dullahan2-=1;
			break;
			case 6:
				Warrior_LionKing.ZF_lv = 2;
				Warrior_LionKing.ZF_timer = 3600;
				Game.WP_zf_LionKing2-=1;
			break;
		}	
	}
}

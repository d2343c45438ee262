/*
 * Spends one item from the WP_zf_*1 counts on the warrior picked by UI_Main.Duihuakuang_Mun, where
 * 1 to 6 are DevilMaid, DragonLady, DarkSwordsman, Baphomet, Dullahan and LionKing. Start loads
 * the six counts from PlayerPrefs into static Game fields. Update shows the picked warrior's count
 * and icon and enables the button only while that count is above 0. OnClick sets that warrior's
 * ZF_lv to 1 and ZF_timer to 3600 and takes one item. Update also writes the counts and every
 * warrior's ZF state back to PlayerPrefs each frame, so a click is saved on the next frame.
 */
using UnityEngine;

public class UI_Main_Say_button_ciyu_wp1 : MonoBehaviour {

	
	public UISprite Wp_1;
	public UISprite Wp_2;
	public UISprite Wp_3;
	public UISprite Wp_4;
	public UISprite Wp_5;
	public UISprite Wp_6;
	
	public UILabel label;
	
	void Start () {
	
		// GetInt returns 0 for a key never saved, so on a first run every count is 0 and Update
		// keeps the button disabled.
		Game.WP_zf_DevilMaid1 = PlayerPrefs.GetInt("WP_zf_DevilMaid1");
		Game.WP_zf_DragonLady1 = PlayerPrefs.GetInt("WP_zf_DragonLady1");
		Game.WP_zf_DarkSwordsman1 = PlayerPrefs.GetInt("WP_zf_DarkSwordsman1");
		Game.WP_zf_Baphomet1 = PlayerPrefs.GetInt("WP_zf_Baphomet1");
		Game.WP_zf_Dullahan1 = PlayerPrefs.GetInt("WP_zf_Dullahan1");
		Game.WP_zf_LionKing1 = PlayerPrefs.GetInt("WP_zf_LionKing1");
		
	}
	
	void Update () {
	
		
		// A value of 0, or anything above 6, changes nothing, so the label, button and sprites
		// keep whatever the last matching frame set.
		switch (UI_Main.Duihuakuang_Mun)
		{
			case 0:
			break;
			
			case 1:
				label.text = (Game.WP_zf_DevilMaid1).ToString();
				
				// A count of 0 or below disables the button and any positive count enables it; for
				// example, a count of 3 shows "3" with an enabled button.
				if( Game.WP_zf_DevilMaid1<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_DevilMaid1>0)
				{
					GetComponent<UIButton>().isEnabled = true;
				}
				
				// Only the sprite for the picked warrior is opaque, and the other five get alpha
				// 0, so exactly one icon is visible.
				Wp_1.color = new Color(1,1,1,1);
				Wp_2.color = new Color(1,1,1,0);
				Wp_3.color = new Color(1,1,1,0);
				Wp_4.color = new Color(1,1,1,0);
				Wp_5.color = new Color(1,1,1,0);
				Wp_6.color = new Color(1,1,1,0);
			break;
			
			case 2:
				label.text = (Game.WP_zf_DragonLady1).ToString();
				
				if( Game.WP_zf_DragonLady1<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_DragonLady1>0)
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
				label.text = (Game.WP_zf_DarkSwordsman1).ToString();
				
				if( Game.WP_zf_DarkSwordsman1<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_DarkSwordsman1>0)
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
				label.text = (Game.WP_zf_Baphomet1).ToString();
				
				if( Game.WP_zf_Baphomet1<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_Baphomet1>0)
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
				label.text = (Game.WP_zf_Dullahan1).ToString();
				
				if( Game.WP_zf_Dullahan1<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_Dullahan1>0)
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
				label.text = (Game.WP_zf_LionKing1).ToString();
				
				if( Game.WP_zf_LionKing1<=0)
				{
					GetComponent<UIButton>().isEnabled = false;
				}
				if( Game.WP_zf_LionKing1>0)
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
		
		// Saving runs every frame regardless of the pick, so the decrement from OnClick and any
		// other change to these fields reach PlayerPrefs by the next frame.
		PlayerPrefs.SetInt("WP_zf_DevilMaid1",Game.WP_zf_DevilMaid1);
		PlayerPrefs.SetInt("WP_zf_DragonLady1",Game.WP_zf_DragonLady1);
		PlayerPrefs.SetInt("WP_zf_DarkSwordsman1",Game.WP_zf_DarkSwordsman1);
		PlayerPrefs.SetInt("WP_zf_Baphomet1",Game.WP_zf_Baphomet1);
		PlayerPrefs.SetInt("WP_zf_Dullahan1",Game.WP_zf_Dullahan1);
		PlayerPrefs.SetInt("WP_zf_LionKing1",Game.WP_zf_LionKing1);
		
		// The same warrior ZF keys are also written each frame by UI_Main_Say_button_ciyu_wp2 from
		// the same static fields, so both writers store identical values.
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
	
	/// <summary>
	/// The count is not checked here, and the guard shown is Update disabling the button at 0. A
	/// click overwrites rather than extends: the timer is set to 3600 even if time remains, and
	/// ZF_lv becomes 1 even if the wp2 button had set it to 2.
	/// </summary>
	void OnClick()
	{
		switch (UI_Main.Duihuakuang_Mun)
		{
			case 0:
			break;
			
			case 1:
				Warrior_DevilMaid.ZF_lv = 1;
				Warrior_DevilMaid.ZF_timer = 3600;
				Game.WP_zf_DevilMaid1-=1;
				
			break;
			
			case 2:
				Warrior_DragonLady.ZF_lv = 1;
				Warrior_DragonLady.ZF_timer = 3600;
				Game.WP_zf_DragonLady1-=1;
			break;
			
			case 3:
				Warrior_DarkSwordsman.ZF_lv = 1;
				Warrior_DarkSwordsman.ZF_timer = 3600;
				Game.WP_zf_DarkSwordsman1-=1;
			break;
			case 4:
				Warrior_Baphomet.ZF_lv = 1;
				Warrior_Baphomet.ZF_timer = 3600;
				Game.WP_zf_Baphomet1-=1;
			break;
			case 5:
				Warrior_Dullahan.ZF_lv = 1;
				Warrior_Dullahan.ZF_timer = 3600;
				Game.WP_zf_Dullahan1-=1;
			break;
			case 6:
				Warrior_LionKing.ZF_lv = 1;
				Warrior_LionKing.ZF_timer = 3600;
				Game.WP_zf_LionKing1-=1;
			break;
		}	
	}
}

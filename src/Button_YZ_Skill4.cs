/*
 * Spawns a Warrior prefab at the single spawn point YZ_Warrior_Csys3, whatever road is chosen,
 * then takes a resource and restarts the cooldown CD. In Game.YZ_Fuben_state 0 a spawn costs 35 of
 * UI_Yuanzheng_fire.PT_timer_timer with a 3 second cooldown. In state 1 it costs 20 AppStore.Soul
 * with a 20 second cooldown. Update counts CD down and keeps the button disabled while it cools
 * down or the resource runs short.
 */
using UnityEngine;

public class Button_YZ_Skill4 : MonoBehaviour
{
	
	public GameObject YZ_Warrior_Csys3;
	public GameObject Warrior;
	public UISprite CD_icon;
	float CD;
	public UILabel CD_label;
	float Hit_timer;
	float Hit_CD;
	void Start ()
	{
		if(Game.YZ_Fuben_state == 0)
		{
			// The scene opens on a full cooldown; other states leave CD at zero, and Update then
			// does nothing.
			CD = 3;
		}
		if(Game.YZ_Fuben_state == 1)
		{
			CD = 20;
		}
	}

	void Update ()
	{
		if(Game.YZ_Fuben_state == 0)
		{
			if((CD = CD - Time.deltaTime) > 0)
			{
				CD_icon.GetComponent <UISprite>().fillAmount = CD / 3 ;
				GetComponent <UIButton>().isEnabled = false;
			}
			if(CD >= 1)
			{
				CD_label.GetComponent <UILabel>().text = ((int)CD).ToString();
			}
			if(CD < 1)
			{
				CD_label.GetComponent <UILabel>().text = string.Empty;
			}
			if(CD <= 0)
			{
				CD_icon.GetComponent <UISprite>().fillAmount = 0;
				GetComponent <UIButton>().isEnabled = true;
			}
			if(UI_Yuanzheng_fire.PT_timer_timer < 35)
			{
				GetComponent <UIButton>().isEnabled = false;
			}
		}
		if(Game.YZ_Fuben_state == 1)
		{
			if((CD = CD - Time.deltaTime) > 0)
			{
				// For example, CD 15 of 20 gives a fill of 0.75 and the label 15.
				CD_icon.GetComponent <UISprite>().fillAmount = CD / 20 ;
				GetComponent <UIButton>().isEnabled = false;
			}
			if(CD >= 1)
			{
				CD_label.GetComponent <UILabel>().text = ((int)CD).ToString();
			}
			if(CD < 1)
			{
				CD_label.GetComponent <UILabel>().text = string.Empty;
			}
			if(CD <= 0)
			{
				CD_icon.GetComponent <UISprite>().fillAmount = 0;
				GetComponent <UIButton>().isEnabled = true;
			}
			// This test runs after the re-enable, so fewer than 20 Soul keeps the button off even
			// when the cooldown is over.
			if(AppStore.Soul < 20)
			{
				GetComponent <UIButton>().isEnabled = false;
			}
		}
	}
	void OnClick()
	{
		if(Game.YZ_Fuben_state == 0 && UI_Yuanzheng_fire.PT_timer_timer >= 35)
		{
			UI_Yuanzheng_fire.PT_timer_timer = UI_Yuanzheng_fire.PT_timer_timer - 35;
			
			Instantiate (Warrior, YZ_Warrior_Csys3.transform.position,Warrior.transform.rotation);
			
			
			CD = 3;
		}
		if(Game.YZ_Fuben_state == 1 && AppStore.Soul >= 20)
		{
			AppStore.Soul = AppStore.Soul - 20;
			
			Instantiate ( Warrior, YZ_Warrior_Csys3.transform.position,Warrior.transform.rotation);
			
			
			CD = 20;
			
		}
	}
	
}

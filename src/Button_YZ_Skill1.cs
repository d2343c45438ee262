/*
 * Spawns a Warrior prefab at the spawn point picked by Game.Road_temp, then takes a resource and
 * restarts the cooldown CD. In Game.YZ_Fuben_state 0 a spawn costs 6 of
 * UI_Yuanzheng_fire.PT_timer_timer with a 3 second cooldown. In state 1 it costs 3 AppStore.Soul
 * with a 4 second cooldown. Update counts CD down and keeps the button disabled while it cools
 * down or the resource runs short.
 */
using UnityEngine;

public class Button_YZ_Skill1 : MonoBehaviour
{
	
	public GameObject YZ_Warrior_Csys1;
	public GameObject YZ_Warrior_Csys2;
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
			CD = 4;
		}
	}

	void Update ()
	{
		if(Game.YZ_Fuben_state == 0)
		{
			if((CD = CD - Time.deltaTime) > 0)
			{
				// For example, CD 2.7 gives a fill of 0.9, and the label below shows 2 because the
				// int cast truncates.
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
			// This test runs after the re-enable, so a short resource keeps the button off once
			// the cooldown has ended.
			if(UI_Yuanzheng_fire.PT_timer_timer < 6)
			{
				GetComponent <UIButton>().isEnabled = false;
			}
		}
		if(Game.YZ_Fuben_state == 1)
		{
			if((CD = CD - Time.deltaTime) > 0)
			{
				CD_icon.GetComponent <UISprite>().fillAmount = CD / 4 ;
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
			if(AppStore.Soul < 3)
			{
				GetComponent <UIButton>().isEnabled = false;
			}
		}
	}
	void OnClick()
	{
		if(Game.YZ_Fuben_state == 0 && UI_Yuanzheng_fire.PT_timer_timer >= 6)
		{
			UI_Yuanzheng_fire.PT_timer_timer = UI_Yuanzheng_fire.PT_timer_timer - 6;
			// A Road_temp other than 1 or 2 spawns nothing, but the cost is still taken and the
			// cooldown still restarts.
			switch(Game.Road_temp)
			{
			case 1:
				Instantiate (Warrior, YZ_Warrior_Csys1.transform.position,Warrior.transform.rotation);
				break;
			case 2:
				Instantiate (Warrior, YZ_Warrior_Csys2.transform.position,Warrior.transform.rotation);
				break;
			}
			
			CD = 3;
			
		}
		if(Game.YZ_Fuben_state == 1 && AppStore.Soul >= 3)
		{
			AppStore.Soul =AppStore.Soul - 3;
			switch(Game.Road_temp)
			{
			case 1:
				Instantiate (Warrior, YZ_Warrior_Csys1.transform.position,Warrior.transform.rotation);
				break;
			case 2:
				Instantiate (Warrior, YZ_Warrior_Csys2.transform.position,Warrior.transform.rotation);
				break;
			}
			
			CD = 4;
			
		}
	}
	
}

/*
 * A click with at least 1 YZ_tili sets Game.YZ_Fuben_state to 0 and plays the loading tween. Two
 * seconds later it loads scene yuanzheng1 and spends one YZ_tili.
 */
using UnityEngine;

public class UI_Button_YZ_xuanze_PT : MonoBehaviour {
	
	float timer;
	bool on ;
	public UIPanel loading;
	
	void Update () 
	{
		if(Game.Fuben >= Game.YZ_Fuben_Mun )
		{
			GetComponent < UIButton>().isEnabled = true;
		}
		
		// This runs after the enable check, so having no YZ_tili disables the button even on an
		// unlocked map.
		if (Game.Fuben < Game.YZ_Fuben_Mun || Game.YZ_tili <= 0)
		{
			GetComponent < UIButton>().isEnabled = false;
		}

		if(on)
		{

			if((timer=timer+Time.deltaTime)>=2f)
			{
				Application.LoadLevel ("yuanzheng1");
				Game.YZ_tili--;
				timer = 0;
				on = false;
			}
		}
		
	}
	
	void OnClick()
	{
		if(Game.YZ_tili >= 1)
		{
		on = true;
		Game.YZ_Fuben_state = 0;
		loading.GetComponent <TweenPosition>().PlayForward();
		}
	}
}

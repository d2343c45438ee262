/*
 * Switches the shared Game.Road_temp between 1 and 2 on click and shows the chosen road by making
 * one sprite opaque and the other transparent. After each switch the button is disabled for 0.5
 * seconds.
 */
using UnityEngine;

public class Button_Road : MonoBehaviour {
	
	float timer;
	bool on ;

	public UISprite Road1;
	public UISprite Road2;

	void Start () {
		Game.Road_temp = 1;
	}
	
	void Update () {
		if(on)
		{
			GetComponent < UIButton>().isEnabled = false;
			if((timer=timer+Time.deltaTime)>=0.5)
			{
				timer = 0;
				on = false;
				GetComponent < UIButton>().isEnabled = true;
			}
		}
		switch(Game.Road_temp)
		{
			case 1:
			Road1.color = new Color(1,1,1,1);
			Road2.color = new Color(1,1,1,0);
			break;
			case 2:
			Road1.color = new Color(1,1,1,0);
			Road2.color = new Color(1,1,1,1);
			break;
		}
		
		
	}
	
	void OnClick()
	{
		if(Game.Road_temp == 1 && !on)
		{
			Game.Road_temp = 2;
			on = true;
		}
		// The !on test stops this branch from undoing the switch just made above, because on is
		// already true by then.
		if(Game.Road_temp == 2 && !on)
		{
			Game.Road_temp = 1;
			on = true;
		}
	}
}

/*
 * Toggles the shared static keepup_on flag when this button is clicked. Every frame it plays the
 * look panel's tween backward or forward and brings in either the boss or the warrior upgrade
 * panel, chosen by UI_Information_look.warrior_num.
 */
using UnityEngine;

public class UI_Information_look_keepup : MonoBehaviour
{
	public static bool keepup_on = false;
	public  UIPanel keepup_boss;
	public  UIPanel keepup_warrior;
	public  UIPanel look;

	private float timer;

	private bool on;

	public UILabel tip;


	void Start()
	{
		tip.GetComponent<UILabel>().text = "提升";
	}


	void Update()
	{
		if (on)
		{
			GetComponent<UIButton>().isEnabled = false;
			// Click debounce: the button stays disabled for 0.2 seconds after each accepted click.
			if ((timer += Time.deltaTime) >= 0.2)
			{
				GetComponent<UIButton>().isEnabled = true;
				on = false;
				timer =0;
			}
		}

		if(keepup_on == true)
		{
			look.GetComponent<TweenPosition>().PlayForward();
			
			if(UI_Information_look.warrior_num == 0)
			{
				// Only one panel is on screen at a time; the other is parked at x 10000.
				keepup_boss.transform.position = new Vector3(0,0,0);
				keepup_warrior.transform.position = new Vector3(10000,0,0);
				keepup_boss.GetComponent<TweenPosition>().PlayForward();
			}
			if(UI_Information_look.warrior_num != 0)
			{
				keepup_boss.transform.position = new Vector3(10000,0,0);
				keepup_warrior.transform.position = new Vector3(0,0,0);
				keepup_warrior.GetComponent<TweenPosition>().PlayForward();
			}
			
			tip.GetComponent<UILabel>().text = "返回";
		}
		if(keepup_on == false)
		{
			look.GetComponent<TweenPosition>().PlayReverse();
			
			if(UI_Information_look.warrior_num == 0)
			{
				keepup_boss.GetComponent<TweenPosition>().PlayReverse();
			}
			if(UI_Information_look.warrior_num != 0)
			{
				keepup_warrior.GetComponent<TweenPosition>().PlayReverse();
			}
			
			tip.GetComponent<UILabel>().text = "提升";
		}
	}

	void OnClick()
	{
		if(keepup_on ==false&&!on)
		{
			keepup_on = true;
			on = true;
		}
		// Because on was just set to true, this branch skips a toggle made by the first branch in
		// the same click.
		if(keepup_on ==true&&!on)
		{
			keepup_on = false;
			on = true;
		}
	}
}

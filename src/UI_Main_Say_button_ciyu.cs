/*
 * Slides five item buttons in and out with their position tweens. The bool on holds the current
 * state, and timer enforces a 0.5 second cooldown between toggles. The label shows one caption
 * while closed and another while open, and Update also plays the close tweens every frame while
 * Panel sits right of x = 1.
 */
using UnityEngine;

public class UI_Main_Say_button_ciyu : MonoBehaviour {

	public UIButton Wp_1;
	public UIButton Wp_2;
	public UIButton Wp_3;
	public UIButton Wp_4;
	public UIButton Wp_5;
	public UILabel label;
	public UIPanel Panel;
	
	bool on;
	/// <summary>
	/// Starts at the cooldown limit so the first click is accepted at once.
	/// </summary>
	float timer=0.5f;
	
	void Start () {
	
	}
	
	void Update () {
		
		timer = Mathf.Clamp(timer + Time.deltaTime,0f,0.5f);
		
		if(on == false)
		{
			label.GetComponent<UILabel>().text="赐 予";
		}
		if(on == true)
		{
			label.GetComponent<UILabel>().text="返 回";
		}
		
		if(Panel.transform.position.x > 1f)
		{
			on = false;
			Wp_1.GetComponent<TweenPosition>().PlayReverse();
			Wp_2.GetComponent<TweenPosition>().PlayReverse();
			Wp_3.GetComponent<TweenPosition>().PlayReverse();
			Wp_4.GetComponent<TweenPosition>().PlayReverse();
			Wp_5.GetComponent<TweenPosition>().PlayReverse();
		}
	}
	
	void OnClick()
	{
		if(on==true && timer>= 0.5f)
		{
			Wp_1.GetComponent<TweenPosition>().PlayReverse();
			Wp_2.GetComponent<TweenPosition>().PlayReverse();
			Wp_3.GetComponent<TweenPosition>().PlayReverse();
			Wp_4.GetComponent<TweenPosition>().PlayReverse();
			Wp_5.GetComponent<TweenPosition>().PlayReverse();
			on = false;
			timer = 0f;
		}
		
		
		// Runs after the block above, which zeroes timer, so one click toggles only once instead
		// of closing and then reopening.
		if(on==false && timer>= 0.5f)
		{
			Wp_1.GetComponent<TweenPosition>().PlayForward();
			Wp_2.GetComponent<TweenPosition>().PlayForward();
			Wp_3.GetComponent<TweenPosition>().PlayForward();
			Wp_4.GetComponent<TweenPosition>().PlayForward();
			Wp_5.GetComponent<TweenPosition>().PlayForward();
			on = true;
			timer = 0f;
		}
	}
	
}

/*
 * Runs a free reward button on a 600-second countdown that is saved to PlayerPrefs every frame; a
 * click restarts the countdown and grants one item with a tip.
 */
using UnityEngine;

public class UI_Store_Tag_appstore_libao1 : MonoBehaviour {

	public UILabel label_timer;
	
	private float mianfei1_timer = 600;

	// Use this for initialization
	void Start () {
		

		// With no saved key this loads 0, so the button starts ready and the 600 initializer has
		// no effect.
		mianfei1_timer = PlayerPrefs.GetFloat("mianfei1_timer");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		mianfei1_timer = Mathf.Clamp(mianfei1_timer-Time.deltaTime,0,600);
		
        label_timer.GetComponent<UILabel>().text = ((int)(mianfei1_timer/60)).ToString("00") + ":" +  Mathf.Clamp((mianfei1_timer % 60),0,59).ToString("00");
		
		
		
		if(mianfei1_timer >0)
		{
		GetComponent<UIButton>().isEnabled = false;
		}
		
		if(mianfei1_timer <=0)
		{
		GetComponent<UIButton>().isEnabled = true;
		}
		
		PlayerPrefs.SetFloat("mianfei1_timer",mianfei1_timer);
	}
	
	void OnClick(){
		
		mianfei1_timer = 600;
		
		UI_Tip.Tip_label_text = "获得  炽热之血 1个";
		
		Game.WP_chirezhixue++;
		
		UI_Tip.Tip = true;
		
	}
}

/*
 * Runs a free reward button on a 1200-second countdown that is saved to PlayerPrefs every frame; a
 * click restarts it and grants one of six items picked at random, with a tip.
 */
using UnityEngine;

public class UI_Store_Tag_appstore_libao2 : MonoBehaviour {

	private float mianfei2_timer;
	
	private int temp;
	
	public UILabel label_timer;

	// Use this for initialization
	void Start () {
		

		// A missing key loads 0, leaving the button ready.
		mianfei2_timer = PlayerPrefs.GetFloat("mianfei2_timer");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		mianfei2_timer = Mathf.Clamp(mianfei2_timer-Time.deltaTime,0,1200);
		
        // Shows minutes and seconds: 1200 s displays 20:00 and 125 s displays 02:05.
        label_timer.GetComponent<UILabel>().text = ((int)(mianfei2_timer/60)).ToString("00") + ":" +  Mathf.Clamp((mianfei2_timer % 60),0,59).ToString("00");
		
		
		
		if(mianfei2_timer >0)
		{
		GetComponent<UIButton>().isEnabled = false;
		}
		
		if(mianfei2_timer <=0)
		{
		GetComponent<UIButton>().isEnabled = true;
		}
		
		PlayerPrefs.SetFloat("mianfei2_timer",mianfei2_timer);
	}
	
	void OnClick(){
		
		mianfei2_timer = 1200;
		
		// The integer range excludes 7, so each of the six cases is equally likely and no default
		// is needed.
		temp = UnityEngine.Random.Range(1,7);
		
		switch(temp)
		{
			case 1:
			
			    UI_Tip.Tip_label_text = "获得  小蓝晶石 1个";
		
		        Game.WP_zf_DevilMaid1++;
		
		        UI_Tip.Tip = true;
				
				break;
				
			case 2:
			
			    UI_Tip.Tip_label_text = "获得  小金晶石 1个";
		
		        Game.WP_zf_DragonLady1++;
		
		        UI_Tip.Tip = true;
				
				break;
				
			case 3:
			
			    UI_Tip.Tip_label_text = "获得  小黑晶石 1个";
		
		        Game.WP_zf_DarkSwordsman1++;
		
		        UI_Tip.Tip = true;
				
				break;
				
			case 4:
			
			    UI_Tip.Tip_label_text = "获得  小红晶石 1个";
		
		        Game.WP_zf_Baphomet1++;
		
		        UI_Tip.Tip = true;
				
				break;
				
			case 5:
			
			    UI_Tip.Tip_label_text = "获得  小绿晶石 1个";
		
		        Game.WP_zf_Dullahan1++;
		
		        UI_Tip.Tip = true;
				
				break;
				
			case 6:
			
			    UI_Tip.Tip_label_text = "获得  小灰晶石 1个";
		
		        Game.WP_zf_LionKing1++;
		
		        UI_Tip.Tip = true;
				
				break;
		}
		
		
	}
}

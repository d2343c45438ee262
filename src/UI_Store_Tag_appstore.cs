/*
 * Shows one store panel on click: its own panel moves to the origin and the other three move to x
 * 10000. Update refreshes the VIP countdown and four bonus labels every frame.
 */
using UnityEngine;

public class UI_Store_Tag_appstore : MonoBehaviour {

	public UIPanel panel_Store_box;
	
	public UIPanel panel_Store_appstore;
	
	public UIPanel panel_Store_tuteng;
	
	public UIPanel panel_Store_daoju;
	
	public UILabel Vip_timer;
	
	public UILabel Exp_jc;
	
	public UILabel Gold_jc;
	
	public UILabel Tiqu_jc;
	
	public UILabel Wupin_jc;
	
	// Use this for initialization
	void Start () {
		

		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Example: 3725 s is 62 minutes, so this branch prints 1:02:05; below an hour, the hour
		// field is 0 and the minutes come straight from the total.
		if((int)(AppStore.VIPtimer / 60) >= 60 )
		{
		Vip_timer.GetComponent<UILabel>().text = "VIP 剩余时间  " +((int)(AppStore.VIPtimer/3600)).ToString() + ":" +  Mathf.Clamp((int)(AppStore.VIPtimer / 60 % 60),0,59).ToString("00") + ":" +  Mathf.Clamp((AppStore.VIPtimer % 60),0,59).ToString("00");
		}
		
		if((int)(AppStore.VIPtimer / 60) < 60 )
		{
		Vip_timer.GetComponent<UILabel>().text = "VIP 剩余时间  " +((int)(AppStore.VIPtimer/3600)).ToString() + ":" +  Mathf.Clamp((int)(AppStore.VIPtimer / 60),0,59).ToString("00") + ":" +  Mathf.Clamp((AppStore.VIPtimer % 60),0,59).ToString("00");
		}
		
		// A multiplier of 1.5 shows as +50%.
		Exp_jc.GetComponent<UILabel>().text = "+" + (Game.EXP_JC*100 - 100).ToString() + "%";
		
		Gold_jc.GetComponent<UILabel>().text = "+" + (Game.GOLD_JC*100 - 100).ToString() + "%";
		
		Tiqu_jc.GetComponent<UILabel>().text = "+" + (Game.TIQU_JC*100 - 100).ToString() + "%";
		
		// Shown as the raw multiplier times 100, without subtracting 100.
		Wupin_jc.GetComponent<UILabel>().text = (Game.WUPIN_JC*100).ToString() + "%";
		
	}
	
	void OnClick(){
		
		panel_Store_box.transform.position = new Vector3(10000,0,0);
		
		panel_Store_appstore.transform.position = new Vector3(0,0,0);
		
		panel_Store_tuteng.transform.position = new Vector3(10000,0,0);
		
		panel_Store_daoju.transform.position = new Vector3(10000,0,0);
		
	}
}

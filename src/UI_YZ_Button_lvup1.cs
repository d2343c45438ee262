/*
 * Upgrade button for YZ_Base_lv. Each frame it prices the next level, shows the resulting hp, and
 * enables itself only below level 10 with enough Gold. A click repeats that test, then raises the
 * level and pays.
 */
using UnityEngine;

public class UI_YZ_Button_lvup1 : MonoBehaviour {
	
	public UILabel label_lv;
	public UILabel label_hp;
	public UILabel label_atk;
	public UILabel label_time;
	public UILabel label_soul;
	public UILabel label_Price;
	
	private int Price;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Quadratic price, e.g. level 2 costs 10000 + 4*25000 = 110000. OnClick charges whatever
		// the latest Update computed.
		Price = 10000 + (Game.YZ_Base_lv)*(Game.YZ_Base_lv)*25000;
		
		label_lv.text = Game.YZ_Base_lv.ToString();
		// Cubic growth, e.g. level 2 shows 1500 + 500*8 = 5500.
		label_hp.text = (1500 + 500 * Game.YZ_Base_lv*Game.YZ_Base_lv*Game.YZ_Base_lv).ToString();
		label_atk.text = "无";
		label_time.text = "无";
		label_soul.text = "无";
		label_Price.text = Price.ToString();
		
		if(Game.YZ_Base_lv<10 && Game.Gold >= Price){
			GetComponent<UIButton>().isEnabled = true;
		}
		if(Game.YZ_Base_lv>=10){
			GetComponent<UIButton>().isEnabled = false;
			label_Price.text = "等级上限";
		}
		if(Game.Gold < Price){
			GetComponent<UIButton>().isEnabled = false;
		}
	
	}
	
	void OnClick(){
		
		if(Game.YZ_Base_lv<10 && Game.Gold >= Price){
			Game.YZ_Base_lv++;
			Game.Gold -= Price;
		}
		
	}
	
}

/*
 * Upgrade button for YZ_Warrior5_Lv. Update recalculates the price and the level, hp and atk
 * labels each frame, and enables the button only below level 10 with enough Gold. OnClick re-tests
 * that before the upgrade.
 */
using UnityEngine;

public class UI_YZ_Button_lvup6 : MonoBehaviour {
	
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
		
		// E.g. level 1 costs 30000 + 24000 = 54000, with hp 250+35 = 285 and atk 30+15 = 45.
		Price = 30000 + (Game.YZ_Warrior5_Lv)*(Game.YZ_Warrior5_Lv)*24000;
		
		label_lv.text = Game.YZ_Warrior5_Lv.ToString();
		label_hp.text = (250 + 35 * Game.YZ_Warrior5_Lv).ToString();
		label_atk.text = (30 + 15 * Game.YZ_Warrior5_Lv).ToString();
		label_time.text = "55s";
		label_soul.text = "30";
		label_Price.text = Price.ToString();
		
		if(Game.YZ_Warrior5_Lv<10 && Game.Gold >= Price){
			GetComponent<UIButton>().isEnabled = true;
		}
		if(Game.YZ_Warrior5_Lv>=10){
			GetComponent<UIButton>().isEnabled = false;
			label_Price.text = "等级上限";
		}
		// Evaluated last, so too little gold disables the button at any level.
		if(Game.Gold < Price){
			GetComponent<UIButton>().isEnabled = false;
		}
	
	}
	
	void OnClick(){
		
		if(Game.YZ_Warrior5_Lv<10 && Game.Gold >= Price){
			Game.YZ_Warrior5_Lv++;
			Game.Gold -= Price;
		}
		
	}
	
}

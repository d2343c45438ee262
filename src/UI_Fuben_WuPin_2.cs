/*
 * Shows the Game.WP_wanglinghujia count on a button each frame and enables the button only when it
 * may be used. A click spends one unit and sets Wp_wanglinghujia to 5 on the warrior class chosen
 * by Game.Map_Mun.
 */
using UnityEngine;

public class UI_Fuben_WuPin_2 : MonoBehaviour {

	public UILabel label_shuliang;
	
	// Update is called once per frame
	void Update () {
		label_shuliang.text=""+Game.WP_wanglinghujia;
		// This enable can be overridden by the checks below it. An empty count, auto mode or a
		// dead warrior on the current map disables the button again in the same frame.
		if(Game.WP_wanglinghujia>0){
			this.GetComponent<UIButton>().isEnabled=true;
		}
		if(Game.WP_wanglinghujia<=0||UI_button_auto.state==true){
			this.GetComponent<UIButton>().isEnabled=false;
		}
		switch(Game.Map_Mun){
		case 0:break;
		case 1:break;
		case 2:if(Warrior_DevilMaid.Dead==1){
				this.GetComponent<UIButton>().isEnabled=false;
			}break;
		case 3:if(Warrior_DragonLady.Dead==1){
				this.GetComponent<UIButton>().isEnabled=false;
			}break;
		case 4:if(Warrior_DarkSwordsman.Dead==1){
				this.GetComponent<UIButton>().isEnabled=false;
			}break;
		case 5:if(Warrior_Baphomet.Dead==1){
				this.GetComponent<UIButton>().isEnabled=false;
			}break;
		case 6:if(Warrior_Dullahan.Dead==1){
				this.GetComponent<UIButton>().isEnabled=false;
			}break;
		case 7:if(Warrior_LionKing.Dead==1){
				this.GetComponent<UIButton>().isEnabled=false;
			}break;
		}
	}

	void OnClick(){
		// Example: with a count of 2 on map 3, a click leaves 1 and sets
		// Warrior_DragonLady.Wp_wanglinghujia to 5. On maps 0 and 1 only the count drops.
		if(Game.WP_wanglinghujia>0){
			Game.WP_wanglinghujia-=1;
			switch(Game.Map_Mun){
			case 0:break;
			case 1:break;
			case 2:Warrior_DevilMaid.Wp_wanglinghujia=5;break;
			case 3:Warrior_DragonLady.Wp_wanglinghujia=5;break;
			case 4:Warrior_DarkSwordsman.Wp_wanglinghujia=5;break;
			case 5:Warrior_Baphomet.Wp_wanglinghujia=5;break;
			case 6:Warrior_Dullahan.Wp_wanglinghujia=5;break;
			case 7:Warrior_LionKing.Wp_wanglinghujia=5;break;
			}
		}
	}
}

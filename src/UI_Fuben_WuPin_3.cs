/*
 * Drives the item button for Game.WP_gongji. Each frame the label shows the count and the button
 * state is recomputed. A click spends one unit and sets Wp_gongji to 3 on the warrior class for
 * the current Game.Map_Mun.
 */
using UnityEngine;

public class UI_Fuben_WuPin_3 : MonoBehaviour {

	public UILabel label_shuliang;
	public static int times;

	// Update is called once per frame
	void Update () {
		label_shuliang.text=""+Game.WP_gongji;
		if(Game.WP_gongji>0){
			this.GetComponent<UIButton>().isEnabled=true;
		}
		// This runs after the enable above, so it wins. No stock, auto mode or, below, a dead
		// warrior on maps 2 to 7 leaves the button disabled.
		if(Game.WP_gongji<=0||UI_button_auto.state==true){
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
		// Example: on Map_Mun 4 with a count of 1, a click makes the count 0 and sets
		// Warrior_DarkSwordsman.Wp_gongji to 3. On the next frame Update disables the button.
		if(Game.WP_gongji>0){
			Game.WP_gongji-=1;
			switch(Game.Map_Mun){
			case 0:break;
			case 1:break;
			case 2:Warrior_DevilMaid.Wp_gongji=3;break;
			case 3:Warrior_DragonLady.Wp_gongji=3;break;
			case 4:Warrior_DarkSwordsman.Wp_gongji=3;break;
			case 5:Warrior_Baphomet.Wp_gongji=3;break;
			case 6:Warrior_Dullahan.Wp_gongji=3;break;
			case 7:Warrior_LionKing.Wp_gongji=3;break;
			}
		}
	}
}

/*
 * Launches a soul-gated expedition run. A click with 10000+ soul and stamina sets run state 1 and
 * plays the loading tween. Two seconds later scene yuanzheng1 loads and one stamina is spent.
 */
using UnityEngine;

public class UI_Button_YZ_xuanze_SOUL : MonoBehaviour {
	
	private float timer;
	private bool on;
	
	public UIPanel loading;
	
	// Update is called once per frame
	void Update () {
		
		if(Game.Fuben >= Game.YZ_Fuben_Mun){
			GetComponent<UIButton>().isEnabled = true;
		}
		// Runs after the check above, so the button ends enabled only if Fuben reaches
		// YZ_Fuben_Mun and stamina is above zero.
		if(Game.Fuben < Game.YZ_Fuben_Mun || Game.YZ_tili <= 0){
			GetComponent<UIButton>().isEnabled = false;
		}
		
		if(on){
			
			if((timer += Time.deltaTime)>=2){
				Application.LoadLevel("yuanzheng1");
				Game.YZ_tili--;
				timer = 0;
				on = false;
			}
			
		}
		
	}
	
	void OnClick(){
		
		if(AppStore.Soul >= 10000 && Game.YZ_tili >= 1){
			on = true;
			Game.YZ_Fuben_state = 1;
			loading.GetComponent<TweenPosition>().PlayForward();
		}
		if(AppStore.Soul < 10000){
			UI_Tip.Tip = true;
			UI_Tip.Tip_label_text = "灵魂量不足10000";
			UI_Tip.Tip_timer = 0f;
		}
		
	}
	
}

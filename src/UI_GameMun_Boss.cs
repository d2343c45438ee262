/*
 * Sets Game.Map_Mun to 1 and restores six Fuben timers and six warrior ZF_timer values from
 * PlayerPrefs. Each frame it counts the Fuben timers down and saves all twelve. When
 * Player.Gameover is set, it slides the exit and over panels in and loads the "main" scene after
 * two seconds.
 */
using UnityEngine;

public class UI_GameMun_Boss : MonoBehaviour {
	
	public UIPanel Panel_exit;
	public UIPanel Panel_Over;
	private float timer;

	void Start () {
		// Value 1 falls into the empty cases of the item buttons' switches, so those buttons touch
		// no warrior in this scene.
		Game.Map_Mun=1;
		
		// PlayerPrefs.GetFloat yields 0 for a key never saved, so on a first run every timer
		// starts at zero.
		Map_button_DevilMaid.Fuben1_timer=PlayerPrefs.GetFloat("Fuben1_timer");
		Warrior_DevilMaid.ZF_timer=PlayerPrefs.GetFloat("Warrior_DevilMaid_ZF_timer");
		Map_button_DragonLady.Fuben2_timer=PlayerPrefs.GetFloat("Fuben2_timer");
		Warrior_DragonLady.ZF_timer=PlayerPrefs.GetFloat("Warrior_DragonLady_ZF_timer");
		Map_button_DarkSwordsman.Fuben3_timer=PlayerPrefs.GetFloat("Fuben3_timer");
		Warrior_DarkSwordsman.ZF_timer=PlayerPrefs.GetFloat("Warrior_DarkSwordsman_ZF_timer");
		Map_button_Baphomet.Fuben4_timer=PlayerPrefs.GetFloat("Fuben4_timer");
		Warrior_Baphomet.ZF_timer=PlayerPrefs.GetFloat("Warrior_Baphomet_ZF_timer");
		Map_button_Dullahan.Fuben5_timer=PlayerPrefs.GetFloat("Fuben5_timer");
		Warrior_Dullahan.ZF_timer=PlayerPrefs.GetFloat("Warrior_Dullahan_ZF_timer");
		Map_button_LionKing.Fuben6_timer=PlayerPrefs.GetFloat("Fuben6_timer");
		Warrior_LionKing.ZF_timer=PlayerPrefs.GetFloat("Warrior_LionKing_ZF_timer");
	}
	
	// Update is called once per frame
	void Update () {
		if(Player.Gameover){
			Panel_exit.GetComponent<TweenPosition>().PlayForward();
			Panel_Over.GetComponent<TweenPosition>().PlayForward();
			// timer adds up only on frames where Gameover holds. Once it reaches 2.0 the level
			// loads and timer goes back to 0. PlayForward is called again on every one of those
			// frames.
			if((timer += Time.deltaTime)>=2.0f){
				Application.LoadLevel("main");
				timer=0;
			}
		}
		
		// Each Fuben timer drops by the frame time and is held between 0 and 1800. With deltaTime
		// 0.02, 5.00 becomes 4.98, 0.01 becomes 0 rather than -0.01, and a stored 2000 becomes
		// 1800.
		Map_button_DevilMaid.Fuben1_timer=Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer-Time.deltaTime,0,1800.0f);
		Map_button_DragonLady.Fuben2_timer=Mathf.Clamp(Map_button_DragonLady.Fuben2_timer-Time.deltaTime,0,1800.0f);
		Map_button_DarkSwordsman.Fuben3_timer=Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer-Time.deltaTime,0,1800.0f);
		Map_button_Baphomet.Fuben4_timer=Mathf.Clamp(Map_button_Baphomet.Fuben4_timer-Time.deltaTime,0,1800.0f);
		Map_button_Dullahan.Fuben5_timer=Mathf.Clamp(Map_button_Dullahan.Fuben5_timer-Time.deltaTime,0,1800.0f);
		Map_button_LionKing.Fuben6_timer=Mathf.Clamp(Map_button_LionKing.Fuben6_timer-Time.deltaTime,0,1800.0f);
		// Writing every frame keeps the remaining time across scene changes, where the next Start
		// reads it back.
		PlayerPrefs.SetFloat("Fuben1_timer",Map_button_DevilMaid.Fuben1_timer);
		PlayerPrefs.SetFloat("Fuben2_timer",Map_button_DragonLady.Fuben2_timer);
		PlayerPrefs.SetFloat("Fuben3_timer",Map_button_DarkSwordsman.Fuben3_timer);
		PlayerPrefs.SetFloat("Fuben4_timer",Map_button_Baphomet.Fuben4_timer);
		PlayerPrefs.SetFloat("Fuben5_timer",Map_button_Dullahan.Fuben5_timer);
		PlayerPrefs.SetFloat("Fuben6_timer",Map_button_LionKing.Fuben6_timer);
		
		// ZF_timer values are only read and saved here; this script never changes them.
		PlayerPrefs.SetFloat("Warrior_DevilMaid_ZF_timer",Warrior_DevilMaid.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_DragonLady_ZF_timer",Warrior_DragonLady.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_DarkSwordsman_ZF_timer",Warrior_DarkSwordsman.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_Baphomet_ZF_timer",Warrior_Baphomet.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_Dullahan_ZF_timer",Warrior_Dullahan.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_LionKing_ZF_timer",Warrior_LionKing.ZF_timer);
	}
	
}

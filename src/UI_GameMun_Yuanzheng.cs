/*
 * Applies the shared timer handling to a scene whose end comes from a base health value instead of
 * a warrior's Dead flag. Start loads the twelve PlayerPrefs floats into statics and sets
 * Game.Map_Mun to 8. Update starts the exit panels once YZ_Base.YZ_Base_HP is at or below 0 and
 * loads "main" four seconds later, while ticking the six timers down and saving all twelve values
 * each frame.
 */
using UnityEngine;

public class UI_GameMun_Yuanzheng : MonoBehaviour {
	public UIPanel Panel_exit;
	public UIPanel Panel_Over;
	private float timer;
	void Start () {
		Game.Map_Mun = 8;

		Map_button_DevilMaid.Fuben1_timer = PlayerPrefs.GetFloat ("Fuben1_timer");
		Warrior_DevilMaid.ZF_timer = PlayerPrefs.GetFloat ("Warrior_DevilMaid_ZF_timer");
		
		Map_button_DragonLady.Fuben2_timer = PlayerPrefs.GetFloat ("Fuben2_timer");
		Warrior_DragonLady.ZF_timer = PlayerPrefs.GetFloat ("Warrior_DragonLady_ZF_timer");
		
		Map_button_DarkSwordsman.Fuben3_timer = PlayerPrefs.GetFloat ("Fuben3_timer");
		Warrior_DarkSwordsman.ZF_timer = PlayerPrefs.GetFloat ("Warrior_DarkSwordsman_ZF_timer");
		
		Map_button_Baphomet.Fuben4_timer = PlayerPrefs.GetFloat ("Fuben4_timer");
		Warrior_Baphomet.ZF_timer = PlayerPrefs.GetFloat ("Warrior_Baphomet_ZF_timer");
		
		Map_button_Dullahan.Fuben5_timer = PlayerPrefs.GetFloat ("Fuben5_timer");
		Warrior_Dullahan.ZF_timer = PlayerPrefs.GetFloat ("Warrior_Dullahan_ZF_timer");
		
		Map_button_LionKing.Fuben6_timer = PlayerPrefs.GetFloat ("Fuben6_timer");
		Warrior_LionKing.ZF_timer = PlayerPrefs.GetFloat ("Warrior_LionKing_ZF_timer");
	}
	void Update () {
		// The test uses <= rather than ==, so health pushed below zero (for example -15) also
		// triggers the exit.
		if(YZ_Base.YZ_Base_HP <=0){
			Panel_exit.GetComponent<TweenPosition>().PlayForward();
			Panel_Over.GetComponent<TweenPosition>().PlayForward();
			// The delay here is 4 seconds, twice the 2 seconds in the Fuben scripts. At 30 frames
			// per second that is about 120 frames of accumulated deltaTime.
			if((timer += Time.deltaTime) >= 4){
				Application.LoadLevel("main");
				timer = 0;
			}
		}
		
		// Time.deltaTime is scaled time, so a timeScale of 0 stops these countdowns along with the
		// exit delay.
		Map_button_DevilMaid.Fuben1_timer = Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer - Time.deltaTime,0,1800);
		Map_button_DragonLady.Fuben2_timer = Mathf.Clamp(Map_button_DragonLady.Fuben2_timer - Time.deltaTime,0,1800);
		Map_button_DarkSwordsman.Fuben3_timer = Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer - Time.deltaTime,0,1800);
		Map_button_Baphomet.Fuben4_timer = Mathf.Clamp(Map_button_Baphomet.Fuben4_timer - Time.deltaTime,0,1800);
		Map_button_Dullahan.Fuben5_timer = Mathf.Clamp(Map_button_Dullahan.Fuben5_timer - Time.deltaTime,0,1800);
		Map_button_LionKing.Fuben6_timer = Mathf.Clamp(Map_button_LionKing.Fuben6_timer - Time.deltaTime,0,1800);
		
		// Keys match those read in Start here and in the sibling scripts; renaming one key in a
		// single file would split the shared state.
		PlayerPrefs.SetFloat ("Fuben1_timer", Map_button_DevilMaid.Fuben1_timer);
		
		PlayerPrefs.SetFloat ("Fuben2_timer", Map_button_DragonLady.Fuben2_timer);
		
		PlayerPrefs.SetFloat ("Fuben3_timer", Map_button_DarkSwordsman.Fuben3_timer);
		
		PlayerPrefs.SetFloat ("Fuben4_timer", Map_button_Baphomet.Fuben4_timer);
		
		PlayerPrefs.SetFloat ("Fuben5_timer", Map_button_Dullahan.Fuben5_timer);
		
		PlayerPrefs.SetFloat ("Fuben6_timer", Map_button_LionKing.Fuben6_timer);
		
		// The ZF_timer values pass through unchanged, so any change made elsewhere during this
		// scene is kept in PlayerPrefs.
		PlayerPrefs.SetFloat ("Warrior_DevilMaid_ZF_timer", Warrior_DevilMaid.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_DragonLady_ZF_timer", Warrior_DragonLady.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_DarkSwordsman_ZF_timer", Warrior_DarkSwordsman.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_Baphomet_ZF_timer", Warrior_Baphomet.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_Dullahan_ZF_timer", Warrior_Dullahan.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_LionKing_ZF_timer", Warrior_LionKing.ZF_timer);
	}
}

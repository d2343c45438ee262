/*
 * Runs the same load, countdown and save cycle as the other two scripts, and leaves for "main" two
 * seconds after Warrior_LionKing.Dead reads 1. Start pulls twelve floats out of PlayerPrefs into
 * statics. Each Update may trigger the exit, then ticks six timers down and stores all twelve
 * again.
 */
using UnityEngine;

public class UI_GameMun_Fuben6 : MonoBehaviour {
	public UIPanel Panel_exit;
	public UIPanel Panel_Over;
	private float timer;
	void Start () {
		// 7 marks this scene in Game.Map_Mun; the value is set once and never changed again in
		// this script.
		Game.Map_Mun = 7;

		// Loading in Start means the countdowns resume from the values the previous scene last
		// saved.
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
		// The exit waits on Warrior_LionKing here, unlike the Dullahan check in the Fuben5 script.
		if(Warrior_LionKing.Dead == 1){
			Panel_exit.GetComponent<TweenPosition>().PlayForward();
			Panel_Over.GetComponent<TweenPosition>().PlayForward();
			// timer is an instance field, so it starts at 0 each time this component loads. It
			// only advances on frames where the condition holds.
			if((timer += Time.deltaTime) >= 2){
				Application.LoadLevel("main");
				timer = 0;
			}
		}
		
		// All six countdowns run here, including the five not tied to this scene. A timer at 30
		// with a 0.02 frame becomes 29.98.
		Map_button_DevilMaid.Fuben1_timer = Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer - Time.deltaTime,0,1800);
		Map_button_DragonLady.Fuben2_timer = Mathf.Clamp(Map_button_DragonLady.Fuben2_timer - Time.deltaTime,0,1800);
		Map_button_DarkSwordsman.Fuben3_timer = Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer - Time.deltaTime,0,1800);
		Map_button_Baphomet.Fuben4_timer = Mathf.Clamp(Map_button_Baphomet.Fuben4_timer - Time.deltaTime,0,1800);
		Map_button_Dullahan.Fuben5_timer = Mathf.Clamp(Map_button_Dullahan.Fuben5_timer - Time.deltaTime,0,1800);
		Map_button_LionKing.Fuben6_timer = Mathf.Clamp(Map_button_LionKing.Fuben6_timer - Time.deltaTime,0,1800);		

		// Writes happen after the decrement, so the saved value already includes this frame's
		// time.
		PlayerPrefs.SetFloat ("Fuben1_timer", Map_button_DevilMaid.Fuben1_timer);
		
		PlayerPrefs.SetFloat ("Fuben2_timer", Map_button_DragonLady.Fuben2_timer);
		
		PlayerPrefs.SetFloat ("Fuben3_timer", Map_button_DarkSwordsman.Fuben3_timer);
		
		PlayerPrefs.SetFloat ("Fuben4_timer", Map_button_Baphomet.Fuben4_timer);
		
		PlayerPrefs.SetFloat ("Fuben5_timer", Map_button_Dullahan.Fuben5_timer);
		
		PlayerPrefs.SetFloat ("Fuben6_timer", Map_button_LionKing.Fuben6_timer);
		
		PlayerPrefs.SetFloat ("Warrior_DevilMaid_ZF_timer", Warrior_DevilMaid.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_DragonLady_ZF_timer", Warrior_DragonLady.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_DarkSwordsman_ZF_timer", Warrior_DarkSwordsman.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_Baphomet_ZF_timer", Warrior_Baphomet.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_Dullahan_ZF_timer", Warrior_Dullahan.ZF_timer);
		
		PlayerPrefs.SetFloat ("Warrior_LionKing_ZF_timer", Warrior_LionKing.ZF_timer);
	}
}

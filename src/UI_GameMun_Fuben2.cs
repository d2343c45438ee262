/*
 * Sets Game.Map_Mun to 3, which the item buttons tie to Warrior_DragonLady. It reloads the shared
 * Fuben and ZF_timer values from PlayerPrefs on Start. Each frame it counts the six Fuben timers
 * down and persists all twelve values. After Warrior_DragonLady dies, it shows the exit and over
 * panels and loads "main" once two seconds have passed.
 */
using UnityEngine;

public class UI_GameMun_Fuben2 : MonoBehaviour {
	
	public UIPanel Panel_exit;
	public UIPanel Panel_Over;
	private float timer;

	void Start () {
		// This must run before any item button click in this scene, since their switches read
		// Map_Mun to pick Warrior_DragonLady.
		Game.Map_Mun=3;
		
		// Missing keys give 0, so a timer with no saved value starts expired.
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
		// While Dead is 1, both panel tweens are started forward again on every frame.
		if(Warrior_DragonLady.Dead==1){
			Panel_exit.GetComponent<TweenPosition>().PlayForward();
			Panel_Over.GetComponent<TweenPosition>().PlayForward();
			// The accumulator advances only while the warrior is dead. For example, 0.5 s frames
			// give 0.5, 1.0, 1.5 and 2.0, so the fourth frame loads "main" and resets timer.
			if((timer += Time.deltaTime)>=2.0f){
				Application.LoadLevel("main");
				timer=0;
			}
		}
		
		// Every Fuben timer loses the frame's deltaTime but never leaves 0 to 1800; for example,
		// 0.03 minus 0.05 gives 0.
		Map_button_DevilMaid.Fuben1_timer=Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer-Time.deltaTime,0,1800.0f);
		Map_button_DragonLady.Fuben2_timer=Mathf.Clamp(Map_button_DragonLady.Fuben2_timer-Time.deltaTime,0,1800.0f);
		Map_button_DarkSwordsman.Fuben3_timer=Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer-Time.deltaTime,0,1800.0f);
		Map_button_Baphomet.Fuben4_timer=Mathf.Clamp(Map_button_Baphomet.Fuben4_timer-Time.deltaTime,0,1800.0f);
		Map_button_Dullahan.Fuben5_timer=Mathf.Clamp(Map_button_Dullahan.Fuben5_timer-Time.deltaTime,0,1800.0f);
		Map_button_LionKing.Fuben6_timer=Mathf.Clamp(Map_button_LionKing.Fuben6_timer-Time.deltaTime,0,1800.0f);
		// The clamped values are written back right away, so another scene's Start reads the
		// current countdown.
		PlayerPrefs.SetFloat("Fuben1_timer",Map_button_DevilMaid.Fuben1_timer);
		PlayerPrefs.SetFloat("Fuben2_timer",Map_button_DragonLady.Fuben2_timer);
		PlayerPrefs.SetFloat("Fuben3_timer",Map_button_DarkSwordsman.Fuben3_timer);
		PlayerPrefs.SetFloat("Fuben4_timer",Map_button_Baphomet.Fuben4_timer);
		PlayerPrefs.SetFloat("Fuben5_timer",Map_button_Dullahan.Fuben5_timer);
		PlayerPrefs.SetFloat("Fuben6_timer",Map_button_LionKing.Fuben6_timer);
		
		// ZF_timer is not modified in this script, only stored as it stands.
		PlayerPrefs.SetFloat("Warrior_DevilMaid_ZF_timer",Warrior_DevilMaid.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_DragonLady_ZF_timer",Warrior_DragonLady.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_DarkSwordsman_ZF_timer",Warrior_DarkSwordsman.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_Baphomet_ZF_timer",Warrior_Baphomet.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_Dullahan_ZF_timer",Warrior_Dullahan.ZF_timer);
		PlayerPrefs.SetFloat("Warrior_LionKing_ZF_timer",Warrior_LionKing.ZF_timer);
	}

}

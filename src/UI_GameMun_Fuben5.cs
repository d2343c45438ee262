/*
 * Keeps six shared countdowns running and saved while this scene is active, and returns to the
 * "main" scene once Warrior_Dullahan.Dead reads 1. Start copies twelve stored floats from
 * PlayerPrefs into static fields on the Map_button_* and Warrior_* classes. Update then counts the
 * six Map_button timers down and writes all twelve back each frame. The two sibling scripts read
 * and write the same keys, so time spent here carries over.
 */
using UnityEngine;

public class UI_GameMun_Fuben5 : MonoBehaviour {
	public UIPanel Panel_exit;
	public UIPanel Panel_Over;
	private float timer;
	void Start () {
		// Sets the shared Game.Map_Mun to 6 before the first Update runs; the sibling scripts use
		// 7 and 8.
		Game.Map_Mun = 6;

		// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so on a first run each
		// timer starts at 0 and the clamp in Update keeps it there.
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

		// Nothing latches this check: while Dead stays 1, both tweens are told to play forward
		// again on every frame, and timer keeps adding frame time toward the 2-second delay.
		if(Warrior_Dullahan.Dead == 1){
			Panel_exit.GetComponent<TweenPosition>().PlayForward();
			Panel_Over.GetComponent<TweenPosition>().PlayForward();
			// At 60 frames per second, about 120 frames pass before the sum reaches 2. Clearing
			// timer means a later trigger waits the full delay again. The timer and save code
			// below still runs on that same frame.
			if((timer += Time.deltaTime) >= 2){
				Application.LoadLevel("main");
				timer = 0;
			}
		}
		
		// Each timer loses this frame's time and stays within 0..1800. For example, 0.01 minus a
		// 0.016 frame gives -0.006, which clamps to 0, and a loaded 2000 drops to 1800 on the
		// first frame.
		Map_button_DevilMaid.Fuben1_timer = Mathf.Clamp(Map_button_DevilMaid.Fuben1_timer - Time.deltaTime,0,1800);
		Map_button_DragonLady.Fuben2_timer = Mathf.Clamp(Map_button_DragonLady.Fuben2_timer - Time.deltaTime,0,1800);
		Map_button_DarkSwordsman.Fuben3_timer = Mathf.Clamp(Map_button_DarkSwordsman.Fuben3_timer - Time.deltaTime,0,1800);
		Map_button_Baphomet.Fuben4_timer = Mathf.Clamp(Map_button_Baphomet.Fuben4_timer - Time.deltaTime,0,1800);
		Map_button_Dullahan.Fuben5_timer = Mathf.Clamp(Map_button_Dullahan.Fuben5_timer - Time.deltaTime,0,1800);
		Map_button_LionKing.Fuben6_timer = Mathf.Clamp(Map_button_LionKing.Fuben6_timer - Time.deltaTime,0,1800);
		
		// Every value is written back on every frame, so PlayerPrefs matches the statics at the
		// end of each Update. The ZF_timer fields are not changed here; they are saved as whatever
		// other code left them.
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

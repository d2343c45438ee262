/*
 * Holds the player's combat state, mostly in statics that enemies, warriors and the UI read
 * directly. Start restores saved health, SLv and skill levels from PlayerPrefs. Update recomputes
 * Attack from Soul, refreshes the health bar, positions the player on map 1, and writes the save
 * keys back every frame. OnTriggerEnter2D handles enemy hits, which deal fixed damage of 1 or 2
 * whatever the attacker's stats.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public static int Crit = 0;
	public static int Hitrate;
	public static int Attack_temp;
	public static int SLv;
	public static string Name;
	public GameObject Name_label;

	public static int Hp;
	public static int HpMax;
	public GameObject Hp_bar;
	float Hp_Ui_bar;
	public GameObject Hp_Behit;
		
	public static bool Hiting;
		
	float BeHit_CD;
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;
	
	public Animator Player_Animator;

	public static Vector3 Hit_PlayerDian;
		
	public static int Attack = 0;

	public static int Skill_1_lv;
	public static int Skill_2_lv;
	public static int Skill_3_lv;
	public static int Skill_4_lv;
	public static int Skill_5_lv;
	public static int Skill_6_lv;

	public GameObject Say_BeHit;

	/// <summary>
	/// Zero on a first run. Update sets it to 1 and saves it, so the next Start loads the stored
	/// values.
	/// </summary>
	int player_save;

	public static bool Gameover = false;

	// Use this for initialization
	void Start () {
			Crit = 50;
			Hitrate = 90;
			HpMax = 99999999;
			Hp = HpMax;

			player_save = PlayerPrefs.GetInt ("player_save");
			Name = PlayerPrefs.GetString ("Name");
			// Without a save, Hp stays at HpMax, and SLv and the skill levels keep their static
			// values.
			if (player_save == 1) {
			Hp = PlayerPrefs.GetInt ("Player_Hp");
			SLv = PlayerPrefs.GetInt ("Player_SLv");
				
				Skill_1_lv = PlayerPrefs.GetInt ("Skill_1_lv");
				Skill_2_lv = PlayerPrefs.GetInt ("Skill_2_lv");
				Skill_3_lv = PlayerPrefs.GetInt ("Skill_3_lv");
				Skill_4_lv = PlayerPrefs.GetInt ("Skill_4_lv");
				Skill_5_lv = PlayerPrefs.GetInt ("Skill_5_lv");
				Skill_6_lv = PlayerPrefs.GetInt ("Skill_6_lv");
			}
			

		Name_label.GetComponent<TextMesh> ().text = "Lv.??? " + Name;

		}
    	
	// Update is called once per frame
		
		
		
		void Update () {
		
		// Attack grows by one per 100 Soul, with integer division. 25000 Soul gives 9999 + 250 =
		// 10249.
		Attack = 9999 + Mathf.Clamp ((AppStore.Soul / 100), 0, 999999);
		SLv = Mathf.Clamp (SLv, 0, 2);

		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0.0f, 1.0f), 0.8f, 1);
		if (player_save == 0)
			player_save = 1;
		
		if (Game.Map_Mun == 1) {
			if (Hiting)
			{
				BeHit_CD = BeHit_CD + Time.deltaTime;
				if (BeHit_CD >= 0.5)
				{
					Hiting = false;
					BeHit_CD = 0;
				}
			}
			// If any warrior has Battle 1, the second check runs last and its position wins. The
			// first position holds only when none do.
			if (Warrior_DevilMaid.Battle == 0 || Warrior_DragonLady.Battle == 0 || Warrior_DarkSwordsman.Battle == 0 || Warrior_Baphomet.Battle == 0 || Warrior_Dullahan.Battle == 0 || Warrior_LionKing.Battle == 0) {
				transform.position = new Vector3(-5.29f,-0.18f,7.5f);
			}
			if (Warrior_DevilMaid.Battle == 1 || Warrior_DragonLady.Battle == 1 || Warrior_DarkSwordsman.Battle == 1 || Warrior_Baphomet.Battle == 1 || Warrior_Dullahan.Battle == 1 || Warrior_LionKing.Battle == 1) {
				transform.position = new Vector3(-4.88f,0.93f,7.5f);
			}
			
				// Published for enemies to aim their hit effects at.
				Hit_PlayerDian = transform.position;

				if (Hp <= 0) {
					
					Gameover = true;
				}
			}
			// Saved on every frame, so the stored values always match the last frame.
			PlayerPrefs.SetInt ("player_save", player_save);
			PlayerPrefs.SetInt ("Player_Hp", Hp);
			PlayerPrefs.SetInt ("Player_SLv", SLv);
		
				PlayerPrefs.SetInt ("Skill_1_lv", Skill_1_lv);
				PlayerPrefs.SetInt ("Skill_2_lv", Skill_2_lv);
				PlayerPrefs.SetInt ("Skill_3_lv", Skill_3_lv);
				PlayerPrefs.SetInt ("Skill_4_lv", Skill_4_lv);
				PlayerPrefs.SetInt ("Skill_5_lv", Skill_5_lv);
				PlayerPrefs.SetInt ("Skill_6_lv", Skill_6_lv);
			

	
		}

		void OnTriggerEnter2D(Collider2D other)
		{
		if (other.tag == "NpcHit")
			{
			// Only the animation depends on Hiting. Update clears Hiting 0.5 seconds after it is
			// set.
			if(Hiting == false)
				Player_Animator.Play ("BeHit");
				Instantiate(Say_BeHit, transform.position,transform.rotation);
				Behit_Hitrate_temp = Random.Range(0 , 101);
				
				// Game.Npc_Hitrate is the attacker's level. A level 40 enemy hits on rolls 0..40,
				// 41 out of 101.
				if(Behit_Hitrate_temp <=Game.Npc_Hitrate)
				{
				Behit_Crit_temp = Random.Range (0, 101);
					if (Behit_Crit_temp > Game.Npc_Crit)
					{
						Hp = Hp - 1;
						HP_BeHit_boss.BeHit = "-1";
						HP_BeHit_boss.temp = 0;
					}
					if (Behit_Crit_temp <= Game.Npc_Crit)
					{
						Hp = Hp - 2;
						HP_BeHit_boss.BeHit = "-2";
						HP_BeHit_boss.temp = 1;
					}
				}
			if (Behit_Hitrate_temp > Game.Npc_Hitrate)
				{
					HP_BeHit_boss.BeHit = "Miss";
					HP_BeHit_boss.temp = 3;
				}

			Instantiate (Hp_Behit, transform.position, transform.rotation);
			}
		}	
}

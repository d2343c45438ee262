/*
 * Drives one warrior unit: it derives max HP and attack from level, star level and timed bonuses,
 * regenerates HP, attacks the selected enemy on a random cooldown and takes damage from NpcHit
 * colliders. Most state is public static, so all instances share it and other scripts read and
 * write it directly. Start loads the Warrior_LionKing_ keys only when Have is 1, and Update writes
 * them all back every frame. Outgoing damage is only computed here and stored in
 * Game.Warrior_Attack_temp.
 */
using UnityEngine;

public class Warrior_LionKing : MonoBehaviour {
	public static int Exp;
	public static int Lv = 1;
	public static int SLv = 1;
	public static string Name = "白银狮王";
	
	//HP
	public GameObject Name_label;
	public static int Hp;
	/// <summary>
	/// Bonus HP above HpMax: regen and level-up fill up to HpMax + Hp_gold, and every hit taken
	/// drains it too, clamped at 0.
	/// </summary>
	public static int Hp_gold;
	public static int HpMax;
	public GameObject Hp_bar;
	private float Hp_Ui_bar;
	private float Hp_UpCd;
	public GameObject Hp_Behit; //HP扣除数值的提示
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp; //暴击
	
	//战斗
	public static int Have;
	public static int Battle;
	public static int Dead;
	private float Dead_timer;
	public Animator Npc_Animator;
	public static int Attack;
	private float HitCd;
	/// <summary>
	/// Current attack interval in whole seconds, rerolled after each attack and shortened by level
	/// in Update.
	/// </summary>
	private int HitCd_temp;
	public GameObject Hit_effect_1; //攻击特效
	public GameObject Hit_effect_2; //攻击特效
	public GameObject HitFire_effect; //攻击特效
	public GameObject HitDian;
	private int Hit_temp;
	private int tag2_Hit;
	/// <summary>
	/// Indexed by UI_Pointer_playing.Pointer and tag2_Hit; the code never indexes it with 5.
	/// </summary>
	public GameObject[] Npc_Csys;
	public GameObject Say_BeHit; //受击时出现
	public GameObject Say_Hit; //出击时出现
	
	//称号
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject UP_effect;
	
	//等级
	public static int Skill_1_lv; //武技等级
	public static int Skill_2_lv; //武技等级
	public static int Skill_3_lv; //武技等级
	
	//战鼓
	public static float ZF_timer;
	/// <summary>
	/// Fraction added to HpMax and Attack while ZF_timer is above 0: 0.2 per ZF_lv.
	/// </summary>
	private float ZF_up;
	public static int ZF_lv;

	//霸气
	private bool BSing;
	public static float BS_timer;
	public static int FB_state;
	
	//战甲
	public static int Relife;
	private float Relife_up;
	private int Crit;
	private int Hitrate;

	//血色护甲
	public static int Wp_wanglinghujia; //血色护甲
	public GameObject HuJia_Effect; //护甲特效	
	/// <summary>
	/// Set by other code; Update clears it 0.5 s later, and while true, hits skip the hurt
	/// animation and Say_BeHit.
	/// </summary>
	public static bool Hiting;
	private float BeHit_CD;
	public static int Wp_gongji;
	private float ZF_gongji;
	private void Start () {
		Name = "白银狮王";
		// Runs before the saved Lv and SLv are loaded and with all bonus fractions still 0; with
		// Lv 1 and SLv 1 it is 125199 + 588 = 125787.
		HpMax = 125199 + 588 * Lv * SLv * SLv + (int)((125199 + 588 * Lv * SLv * SLv) * ZF_up) + (int)((125199 + 588 * Lv * SLv * SLv) * Relife_up);
		Hp = HpMax;
		// With Lv 1, SLv 1 and no bonuses: 175 + 28 = 203.
		Attack = 175 + 28 * Lv * SLv * SLv + (int)((175 + 28 * Lv * SLv * SLv) * ZF_up) + (int)((175 + 28 * Lv * SLv * SLv) * Relife_up) + (int)((175 + 28 * Lv * SLv * SLv) * ZF_gongji);
		Crit = 60;
		Hitrate = 70;
		Have = PlayerPrefs.GetInt ("Warrior_LionKing_Have");
		// Without a saved warrior, the statics keep their current values and Hp starts full.
		if (Have == 1) {
			Lv = PlayerPrefs.GetInt ("Warrior_LionKing_Lv");
			SLv = PlayerPrefs.GetInt ("Warrior_LionKing_SLv");
			Hp = PlayerPrefs.GetInt ("Warrior_LionKing_Hp");
			Battle = PlayerPrefs.GetInt ("Warrior_LionKing_Battle");
			Dead = PlayerPrefs.GetInt ("Warrior_LionKing_Dead");
			Exp = PlayerPrefs.GetInt ("Warrior_LionKing_Exp");
			Hp_gold = PlayerPrefs.GetInt ("Warrior_LionKing_Hp_gold");
			Skill_1_lv = PlayerPrefs.GetInt ("Warrior_LionKing_Skill_1_lv");
			Skill_2_lv = PlayerPrefs.GetInt ("Warrior_LionKing_Skill_2_lv");
			Skill_3_lv = PlayerPrefs.GetInt ("Warrior_LionKing_Skill_3_lv");
			ZF_timer = PlayerPrefs.GetFloat ("Warrior_LionKing_ZF_timer");
			ZF_lv = PlayerPrefs.GetInt ("Warrior_LionKing_ZF_lv");
			Relife = PlayerPrefs.GetInt ("Warrior_LionKing_Relife");
		}
		// Integer Random.Range excludes the max, so the first interval is 3 or 4 seconds.
		HitCd_temp = Random.Range (3, 5);
	}
	
	private void Update () {
		// Cost is 30*(Lv³+1)+350, e.g. 410 Exp at Lv 1 and 620 at Lv 2; leftover Exp carries over,
		// one level per frame, none past 100.
		if (Exp >= (30 * (Lv * Lv * Lv + 1) + 350) && Lv < 100) {
			Exp -= 30 * (Lv * Lv * Lv + 1) + 350;
			Lv ++; 
			Instantiate (UP_effect, transform.position, transform.rotation);
			// HpMax still holds the previous level's value here; it is recomputed below.
			Hp = HpMax + Hp_gold;
		}
		// Only the scale is clamped to 0..1, so HP above HpMax through Hp_gold shows as a full
		// bar.
		Hp_Ui_bar = (float) Hp / (float) HpMax;
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8f, 1);
		// Adds Lv*Lv HP each second (100 at Lv 10) while alive, capped at HpMax + Hp_gold.
		if ((Hp_UpCd += Time.deltaTime) >=1 && Dead == 0) {
			Hp = Mathf.Clamp (Hp + (Lv * Lv), 0, HpMax + Hp_gold);
			Hp_UpCd = 0;
		}
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv + " " + Name;

		// SLv counts squared; the bonus fractions are updated just below, so a change reaches
		// these totals one frame later.
		HpMax = 125199 + 588 * Lv * SLv * SLv + (int)((125199 + 588 * Lv * SLv * SLv) * ZF_up) + (int)((125199 + 588 * Lv * SLv * SLv) * Relife_up);
		Attack = 175 + 28 * Lv * SLv * SLv + (int)((175 + 28 * Lv * SLv * SLv) * ZF_up) + (int)((175 + 28 * Lv * SLv * SLv) * Relife_up) + (int)((175 + 28 * Lv * SLv * SLv) * ZF_gongji);

		Relife_up = 0.3f * Relife;
		// Counts down in real time, kept within 0..3600 seconds.
		ZF_timer = Mathf.Clamp (ZF_timer -= Time.deltaTime, 0, 3600);
		if (ZF_timer > 0) {
			ZF_up = 0.2f * ZF_lv;
		}
		if (ZF_timer <= 0) {
			ZF_up = 0;
		}
		BS_timer = Mathf.Clamp (BS_timer -= Time.deltaTime, 0, 120);
		if (BS_timer > 0 ) {
			BSing = true;
		}
		if ( BS_timer <= 0 ) {
			BSing = false;
		}

		if (Wp_gongji > 0) {
			ZF_gongji = 0.5f;
		}
		if (Wp_gongji <= 0) {
			ZF_gongji = 0;
		}
		Game.Warrior_Crit = Crit;
		Game.Warrior_Hitrate = Hitrate;


		
		// SLv 1–4 picks the name colour and which title sprites show; other SLv values leave them
		// unchanged.
		if (Game.Map_Mun != 0) {
			switch (SLv) {
			case 1:
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				break;
			case 2:
				Name_label.GetComponent<TextMesh> ().color = new Color (0, 0.8f, 0.2f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				break;
			case 3:
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				break;
			case 4:
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0, 0.7f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				break;
			}
			// Nothing in this class sets Dead back to 0, and it is saved; Hp, which may have gone
			// negative in OnTriggerEnter2D, is pinned at 0 and regen and attacks stop.
			if (Hp <= 0 || Dead == 1) {
				Dead = 1;
				Hp = 0;
				Npc_Animator.Play ("Dead");
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
			}
		}
		//入侵者
		if (Game.Map_Mun == 1 && Dead == 0 && Battle == 1) {
			// The interval shrinks by Lv/150 of itself, e.g. 4 s at Lv 50 gives 2.67 s; while
			// Pointer is 5, HitCd keeps growing, so the attack fires as soon as a target is set.
			if ((HitCd += Time.deltaTime) >= HitCd_temp - (HitCd_temp * (Lv / 150f)) && UI_Pointer_playing.Pointer != 5) {
				Npc_Animator.Play ("Hit");
				// Roll 0..100: 0–50 (51 values) uses skill 1, 51–80 (30) skill 2 at 1.5x, 81–100
				// (20) skill 3 at 3x.
				Hit_temp = Random.Range (0, 101); 
				Instantiate (HitFire_effect, HitDian.transform.position, HitDian.transform.rotation);
				Instantiate (Say_Hit, transform.position, transform.rotation);	
				if (Hit_temp <= 50) {
					// Attack*(1+0.2*skill level) within ±10%, truncated; Attack 203 at skill level
					// 0 gives Random.Range(182, 223), i.e. 182..222.
					Game.Warrior_Attack_temp = Random.Range ((int)((Attack + (Attack * 0.2 * Skill_1_lv)) * 0.9), (int)((Attack + (Attack * 0.2 * Skill_1_lv)) * 1.1)) ;
					Instantiate (Hit_effect_1, Npc_Csys [UI_Pointer_playing.Pointer].transform.position, Hit_effect_1.transform.rotation);
					HitCd = 0; HitCd_temp = Random.Range (3, 5);	
				}
				if (Hit_temp > 50 && Hit_temp <= 80) {
					Game.Warrior_Attack_temp = (int)( Random.Range ((int)((Attack + (Attack * 0.2 * Skill_2_lv)) * 0.9), (int)((Attack + (Attack * 0.2 * Skill_2_lv)) * 1.1)) * 1.5);
					Instantiate (Hit_effect_1, Npc_Csys [UI_Pointer_playing.Pointer].transform.position, Hit_effect_1.transform.rotation);
					// Only one damage value is stored; the second effect is spawned at tag2_Hit
					// unless it is 5.
					if (UI_Pointer_playing.tag2_Hit != 5) {
						Instantiate (Hit_effect_1, Npc_Csys [UI_Pointer_playing.tag2_Hit].transform.position, Hit_effect_1.transform.rotation);
					}
					// Range(4, 5) always yields 4.
					HitCd = 0; HitCd_temp = Random.Range (4, 5); 
				} 
				if (Hit_temp > 80) { 
					Game.Warrior_Attack_temp = Random.Range ((int)((Attack + (Attack * 0.2 * Skill_3_lv)) * 0.9), (int)((Attack + (Attack * 0.2 * Skill_3_lv)) * 1.1)) * 3 ;
					Instantiate (Hit_effect_2, Npc_Csys [UI_Pointer_playing.Pointer].transform.position, Hit_effect_2.transform.rotation);
					HitCd = 0; HitCd_temp = Random.Range (5, 8);
				}
			}
		}
		//复活之地
		if (Game.Map_Mun == 0) {
		}
		if (Hiting) {
			if ((BeHit_CD += Time.deltaTime) >=0.5) {
				Hiting = false; BeHit_CD = 0;
			}
		}
		//存档
		PlayerPrefs.SetInt ("Warrior_LionKing_Lv", Lv);
		PlayerPrefs.SetInt ("Warrior_LionKing_SLv", SLv);
		PlayerPrefs.SetInt ("Warrior_LionKing_Hp", Hp);
		PlayerPrefs.SetInt ("Warrior_LionKing_Battle", Battle);
		PlayerPrefs.SetInt ("Warrior_LionKing_Dead", Dead);
		PlayerPrefs.SetInt ("Warrior_LionKing_Have", Have);
		PlayerPrefs.SetInt ("Warrior_LionKing_Exp", Exp);
		PlayerPrefs.SetInt ("Warrior_LionKing_Hp_gold", Hp_gold);
		PlayerPrefs.SetInt ("Warrior_LionKing_Skill_1_lv", Skill_1_lv);
		PlayerPrefs.SetInt ("Warrior_LionKing_Skill_2_lv", Skill_2_lv);
		PlayerPrefs.SetInt ("Warrior_LionKing_Skill_3_lv", Skill_3_lv);
		PlayerPrefs.SetFloat ("Warrior_LionKing_ZF_timer", ZF_timer);
		PlayerPrefs.SetInt ("Warrior_LionKing_ZF_lv", ZF_lv);
		PlayerPrefs.SetInt ("Warrior_LionKing_Relife", Relife);
	}
	private void OnTriggerEnter2D (Collider2D other) {
		// Hits are ignored at Hp 0 or below.
		if (Hp > 0) {
			if (!BSing) {
				if (Wp_wanglinghujia <= 0) {
					if (other.tag == "NpcHit") {
						if (!Hiting) {
							Npc_Animator.Play ("BeHit");
							Instantiate (Say_BeHit, transform.position, transform.rotation);
						}
						// The hit lands when the roll is at most Game.Npc_Hitrate; a crit roll at
						// or below Game.Npc_Crit deals 1.5x, so 1000 becomes 1500.
						Behit_Hitrate_temp = Random.Range (0, 101);
						if (Behit_Hitrate_temp <= Game.Npc_Hitrate) {
							Behit_Crit_temp = Random.Range (0, 101);
							if (Behit_Crit_temp > Game.Npc_Crit) {
								Hp -= Game.Npc_Attack_temp;
								Hp_gold = Mathf.Clamp (Hp_gold -= Game.Npc_Attack_temp, 0, 999999999);
								HP_BeHit_warrior.BeHit = "-" + Game.Npc_Attack_temp.ToString ();
								// HP_BeHit_warrior is set before Hp_Behit is instantiated: temp 0
								// normal, 1 crit, 3 miss.
								HP_BeHit_warrior.temp = 0;
							}
							if (Behit_Crit_temp <= Game.Npc_Crit) {
								Hp -= (int)(Game.Npc_Attack_temp * 1.5);
								Hp_gold = Mathf.Clamp (Hp_gold -= (int)(Game.Npc_Attack_temp * 1.5), 0, 999999999);
								HP_BeHit_warrior.BeHit = "-" + (int)(Game.Npc_Attack_temp * 1.5);
								HP_BeHit_warrior.temp = 1;
							}
						} 
						if (Behit_Hitrate_temp > Game.Npc_Hitrate) {
							HP_BeHit_warrior.BeHit = "Miss";
							HP_BeHit_warrior.temp = 3;
						}
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
				// Each armour charge absorbs one whole hit with no roll, shown as Miss.
				if (Wp_wanglinghujia > 0) {
					if (other.tag == "NpcHit") {
						Wp_wanglinghujia --; 
						Instantiate (HuJia_Effect, transform.position, transform.rotation);
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
			}
			// The same flow with damage cut to 0.8x normal and 1.2x crit, and a different hurt
			// animation.
			if (BSing) {
				if (Wp_wanglinghujia <= 0) {
					if (other.tag == "NpcHit") {
						if (!Hiting) {
							Npc_Animator.Play ("State_BeHit");
							Instantiate (Say_BeHit, transform.position, transform.rotation);
						}
						Behit_Hitrate_temp = Random.Range (0, 101);
						if (Behit_Hitrate_temp <= Game.Npc_Hitrate) {
							Behit_Crit_temp = Random.Range (0, 101);
							if (Behit_Crit_temp > Game.Npc_Crit) {
								Hp -= (int)(Game.Npc_Attack_temp * 0.8);
								Hp_gold = Mathf.Clamp (Hp_gold -= (int)(Game.Npc_Attack_temp * 0.8), 0, 999999999);
								HP_BeHit_warrior.BeHit = "-" + (int)(Game.Npc_Attack_temp * 0.8);
								HP_BeHit_warrior.temp = 0;
							}
							if (Behit_Crit_temp <= Game.Npc_Crit) {
								Hp -= (int)(Game.Npc_Attack_temp * 1.2);
								Hp_gold = Mathf.Clamp (Hp_gold -= (int)(Game.Npc_Attack_temp * 1.2), 0, 999999999);
								HP_BeHit_warrior.BeHit = "-" + (int)(Game.Npc_Attack_temp * 1.2);
								HP_BeHit_warrior.temp = 1;
							}
						} 
						if (Behit_Hitrate_temp > Game.Npc_Hitrate) {
							HP_BeHit_warrior.BeHit = "Miss";
							HP_BeHit_warrior.temp = 3;
						}
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
				if (Wp_wanglinghujia > 0) {
					if (other.tag == "NpcHit") {
						Wp_wanglinghujia --; 
						Instantiate (HuJia_Effect, transform.position, transform.rotation);
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
			}
		}
	}
}

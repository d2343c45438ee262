/*
 * Runs one randomly rolled enemy swordsman. Start rolls a level and a tier from 1 to 4; these set
 * its stats, label colour and which tier overlay sprites show. While it is alive, Update redraws
 * the health bar and attacks on a random timer. Once health reaches zero, Update waits two
 * seconds, then pays gold, AppStore.Soul, tier counters and experience into shared static state
 * and destroys the object. OnTriggerEnter2D resolves incoming player or warrior hits with hit and
 * crit rolls, or heals on NPC hits, and passes each result's text and kind through HP_BeHit before
 * spawning the floating number.
 */
using UnityEngine;

public class NPC_BYSwordsman : MonoBehaviour {
	/// <summary>
	/// Level from 1 to 100, rolled in Start; it scales stats and rewards, and each attack publishes
	/// it as both crit and hit rate.
	/// </summary>
	int Lv_temp;
	/// <summary>
	/// Raw 1 to 100 roll that Start maps to the tier SLv (1 to 4).
	/// </summary>
	int SLv_temp;
	int SLv;
	string Name;
	public GameObject Name_label;
	int Hp;
	int HpMax;
	public GameObject Hp_bar;
	float Hp_Ui_bar;
	public GameObject Hp_Behit;
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;
	/// <summary>
	/// Dead is set once Hp reaches zero; Dead_timer then counts seconds, and the death sequence
	/// finishes at 2.
	/// </summary>
	bool Dead;
	float Dead_timer;
	public Animator Npc_Animator;
	int Attack;
	/// <summary>
	/// HitCd counts seconds since the last attack; HitCd_temp is the current wait, a whole number
	/// from 2 to 7.
	/// </summary>
	float HitCd;
	int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Keeps the death spawns (NPC and Blood) to a single time, although the death branch runs
	/// every frame.
	/// </summary>
	bool NpcSC;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	/// <summary>
	/// Attack target pick: 1 is the player, 2 is the warrior point.
	/// </summary>
	int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;
	public GameObject Say_BeHit;
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so both rolls fall in 1 to 100.
		SLv_temp = Random.Range(1,101);
		Lv_temp = Random.Range(1,101);
		Name = "白银剑士";
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
		// Tier odds: rolls 1 to 67 give tier 1 (67%), 68 to 87 tier 2 (20%), 88 to 97 tier 3
		// (10%), 98 to 100 tier 4 (3%).
		if (SLv_temp <= 67) {
			SLv = 1;
		}
		if (SLv_temp > 67 && SLv_temp <= 87) {
			SLv = 2;
		}
		if (SLv_temp > 87 && SLv_temp <= 97) {
			SLv = 3;
		}
		if (SLv_temp > 97) {
			SLv = 4;
		}
		// Alpha 0 hides an overlay. Tier 1 shows none, tier 2 shows BY_effect, tier 3 shows
		// HJ_effect, and tier 4 shows HJ_effect and CS_effect together.
		switch (SLv) {
		case 1:
			Name_label.GetComponent<TextMesh> ().color = new Color (1,1,1,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			break;
		case 2:
			Name_label.GetComponent<TextMesh> ().color = new Color (0f,0.8f,0.2f,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,1);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			break;
		case 3:
			Name_label.GetComponent<TextMesh> ().color = new Color (1f,0.8f,0,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,1);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			break;
		case 4:
			Name_label.GetComponent<TextMesh> ().color = new Color (1,0,0.7f,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,1);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,1);
			break;
		}
		// Stats grow with the square of the tier. For level 10 at tier 2, HpMax = 99 + 65*10*4 =
		// 2699, and Attack below = 23 + 12*10*4 = 503.
		HpMax = 99 + 65 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		Attack = 23 + 12 * Lv_temp * SLv * SLv;
		// The first attack comes 2 to 7 seconds after spawning.
		HitCd_temp = Random.Range (2,8);
		// Replaces any inspector value with the scene object found by this name; attacks on maps
		// other than 0 and 1 aim there.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
	}
	// Update is called once per frame
	void Update () {
		// The clamp keeps the bar in range when overkill leaves Hp negative for a frame.
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8f, 1);

		// Runs every frame while dead. Dead_timer keeps accumulating across those frames, and the
		// first statement forces Hp back to zero after overkill.
		if (Hp <= 0) {
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			Destroy (GetComponent<BoxCollider2D> ());
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1,1,1,0);
			// NPC is only spawned while Game.Hero_13 is above zero; Blood always spawns.
			if(NpcSC == false){
				if (Game.Hero_13 > 0) {
					Instantiate (NPC, transform.position, transform.rotation);
				}
				Instantiate (Blood, transform.position, transform.rotation);
				NpcSC = true;
			}
			// Rewards are paid a single time, because the object is destroyed at the end of this
			// same branch.
			if ((Dead_timer += Time.deltaTime) >= 2) {
				// Gold is 0.3, 1, 30 or 100 times the level times Game.GOLD_JC, truncated to int.
				// For example, tier 1 at level 10 with GOLD_JC 1 gives (int)3.0 = 3.
				switch (SLv) {
				case 1:
					Game.Gold = Game.Gold + (int)(0.3 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 1;
					Game.Hero_QT = Game.Hero_QT + 1;
					break;
				case 2:
					Game.Gold = Game.Gold + (int)(1 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 2;
					Game.Hero_BY = Game.Hero_BY + 1;
					break;
				case 3:
					Game.Gold = Game.Gold + (int)(30 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 5;
					Game.Hero_HJ = Game.Hero_HJ + 1;
					break;
				case 4:
					Game.Gold = Game.Gold + (int)(100 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 20;
					Game.Hero_CS = Game.Hero_CS + 1;
					break;
				}
				Instantiate(Soul_effect,transform.position,transform.rotation);
				// Decrements the counter matching Game.Fuben values 1 to 13; any other value
				// changes none.
				switch (Game.Fuben) {
				case 1:
					Game.Hero_1 = Game.Hero_1 - 1;
					break;
				case 2:
					Game.Hero_2 = Game.Hero_2 - 1;
					break;
				case 3:
					Game.Hero_3 = Game.Hero_3 - 1;
					break;
				case 4:
					Game.Hero_4 = Game.Hero_4 - 1;
					break;
				case 5:
					Game.Hero_5 = Game.Hero_5 - 1;
					break;
				case 6:
					Game.Hero_6 = Game.Hero_6 - 1;
					break;
				case 7:
					Game.Hero_7 = Game.Hero_7 - 1;
					break;
				case 8:
					Game.Hero_8 = Game.Hero_8 - 1;
					break;
				case 9:
					Game.Hero_9 = Game.Hero_9 - 1;
					break;
				case 10:
					Game.Hero_10 = Game.Hero_10 - 1;
					break;
				case 11:
					Game.Hero_11 = Game.Hero_11 - 1;
					break;
				case 12:
					Game.Hero_12 = Game.Hero_12 - 1;
					break;
				case 13:
					Game.Hero_13 = Game.Hero_13 - 1;
					break;
				}
				// Experience is 15*level*tier²*Game.EXP_JC, e.g. 600*EXP_JC for level 10 at tier
				// 2. On map 1, every warrior that is in battle and alive receives the full amount;
				// maps 2 to 7 credit a single warrior; map 0 credits nobody.
				switch (Game.Map_Mun) {
				case 0:
					break;
				case 1:
					if(Warrior_DevilMaid.Battle == 1 &&Warrior_DevilMaid.Dead == 0){
						Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_DragonLady.Battle == 1 &&Warrior_DragonLady.Dead == 0){
						Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_DarkSwordsman.Battle == 1 &&Warrior_DarkSwordsman.Dead == 0){
						Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_Baphomet.Battle == 1 &&Warrior_Baphomet.Dead == 0){
						Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_Dullahan.Battle == 1 &&Warrior_Dullahan.Dead == 0){
						Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_LionKing.Battle == 1 &&Warrior_LionKing.Dead == 0){
						Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				}
				Instantiate (Tip_huode, transform.position, transform.rotation);
				// Destroying the object ends the per-frame death loop.
				Destroy (gameObject);
			}
		}
		// The death check above runs first, so a killing blow stops attacks in the same frame.
		if (Dead == false) {
			if (Game.Map_Mun == 1) {
				if ((HitCd += Time.deltaTime) >= HitCd_temp) {
					Npc_Animator.Play ("Hit");
					// The attack's stats are written to shared Game fields before the hit effect
					// is spawned.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// With no warrior present, the player is always the target. Otherwise
					// Random.Range(1,3) yields 1 or 2 with equal odds.
					if (WARRIOR_Csys.HaveWarrior == false) {
						Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior == true) {
						Hit_temp = Random.Range (1,3);
					}
					if (Hit_temp == 1) {
						Instantiate (Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range (2,8);
					}
					if (Hit_temp == 2) {
						Instantiate (Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range (2,8);
					}
				}
			}
			// On map 0 no attack happens, and HitCd does not accumulate.
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1) {
				if ((HitCd += Time.deltaTime) >= HitCd_temp) {
					Npc_Animator.Play ("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range (2,8);
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "PlayerHit") {
			Npc_Animator.Play ("BeHit");
			Instantiate (Say_BeHit,transform.position,transform.rotation);
			// The roll is 0 to 100 inclusive and hits when it is at most Hitrate. So Hitrate 100
			// always hits, and Hitrate 0 hits only on a roll of 0.
			Behit_Hitrate_temp = Random.Range (0,101);
			if (Behit_Hitrate_temp <= Player.Hitrate) {
				// A crit happens when the second roll is at most Crit. It deals 1.5 times the
				// attack, truncated, so attack 101 deals 151. Hp can drop below zero here; Update
				// clamps it.
				Behit_Crit_temp = Random.Range (0,101);
				if (Behit_Crit_temp > Player.Crit) {
					Hp = Hp - Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString ();
					// HP_BeHit.temp codes set in this method are 0 for normal, 1 for crit, 2 for
					// heal and 3 for miss. They are set before Hp_Behit is spawned.
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Player.Crit) {
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString ();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate) {
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit,transform.position,transform.rotation);
		}
		// Same resolution as for player hits, but it uses the warrior's Game stats.
		if (other.tag == "WarriorHit") {
			Npc_Animator.Play ("BeHit");
			Behit_Hitrate_temp = Random.Range (0,101);
			Instantiate (Say_BeHit,transform.position,transform.rotation);
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
				Behit_Crit_temp = Random.Range (0,101);
				if (Behit_Crit_temp > Game.Warrior_Crit) {
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString ();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Game.Warrior_Crit) {
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString ();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit,transform.position,transform.rotation);
		}
		// Heals by Game.Npc_Attack_temp, which holds the attack most recently published by an
		// attacking NPC (Update here writes it). Hp is clamped to HpMax, but the displayed amount
		// is not clamped.
		if (other.tag == "NpcHit") {
			Hp = Mathf.Clamp (Hp + Game.Npc_Attack_temp, 0, HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString ();
			HP_BeHit.temp = 2;
			Instantiate (Hp_Behit,transform.position,transform.rotation);
		}
	}
}

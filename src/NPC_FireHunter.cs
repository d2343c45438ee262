/*
 * Runs one enemy: on spawn it rolls a level and a tier, and these set its name colour, tier
 * badges, health and attack. Each frame Update redraws the health bar and attacks on a random
 * cooldown, publishing its attack numbers through static fields on Game. Once Hp reaches zero it
 * plays the death animation, waits two seconds, pays gold, soul and experience by tier, and
 * destroys itself. OnTriggerEnter2D lowers or raises Hp from tagged colliders and writes popup
 * text to HP_BeHit statics before spawning Hp_Behit.
 */
using UnityEngine;

public class NPC_FireHunter : MonoBehaviour {
	private int Lv_temp;
	private int SLv_temp;
	/// <summary>
	/// Tier from 1 to 4, rolled once in Start; it is squared in the health, attack and experience
	/// formulas, so tier 4 scales them sixteenfold over tier 1.
	/// </summary>
	private int SLv;
	private string Name;
	public GameObject Name_label;
	private int Hp;
	private int HpMax;
	public GameObject Hp_bar;
	private float Hp_Ui_bar;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	/// <summary>
	/// Set with Hp reaching zero; it stops the attack logic in Update, so a dead NPC never attacks
	/// again.
	/// </summary>
	private bool Dead = false;
	/// <summary>
	/// Seconds since death; rewards are paid and the object destroyed once this reaches 2.
	/// </summary>
	private float Dead_timer = 0;
	public Animator Npc_Animator;
	private int Attack;
	/// <summary>
	/// Seconds since the last attack, compared against HitCd_temp, which holds whole seconds.
	/// </summary>
	private float HitCd = 0;
	private int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Guards the one-time spawns on death, because the death branch runs again every frame until
	/// the two-second timer ends.
	/// </summary>
	private bool NpcSC = false;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	/// <summary>
	/// Picks the target: 1 aims at the player, 2 at the warrior.
	/// </summary>
	private int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;

	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;

	public GameObject Tip_huode;

	// Use this for initialization
	void Start () {
		// Random.Range with ints excludes the upper bound, so both rolls fall in 1 to 100.
		SLv_temp = Random.Range (1,101);
		Lv_temp = Random.Range (1,101);
		Name = "火枪猎人";
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
		// Tier odds from the 1 to 100 roll: 1 to 67 gives tier 1 (67%), 68 to 87 gives tier 2
		// (20%), 88 to 97 gives tier 3 (10%), 98 to 100 gives tier 4 (3%).
		if (SLv_temp <= 67) {
			SLv = 1;
		} if (SLv_temp > 67 && SLv_temp <= 87) {
			SLv = 2;
		} if (SLv_temp > 87 && SLv_temp <= 97) {
			SLv = 3;
		} if (SLv_temp > 97) {
			SLv = 4;
		}
		// Each tier sets a label colour and shows its badges by giving them full alpha and hiding
		// the rest with zero alpha; tier 4 shows both HJ_effect and CS_effect.
		switch (SLv) {
		case 1:
			Name_label.GetComponent<TextMesh> ().color = new Color(1,1,1,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			break;
		case 2:
			Name_label.GetComponent<TextMesh> ().color = new Color(0,0.8F,0.2F,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,1.0F);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			break;
		case 3:
			Name_label.GetComponent<TextMesh> ().color = new Color(1F,0.8F,0,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,1.0F);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			break;
		case 4:
			Name_label.GetComponent<TextMesh> ().color = new Color(1,0,0.7F,1);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,1.0F);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,1.0F);
			break;
		}
		// Example: level 10 and tier 2 give HpMax 99 + 45·10·4 = 1899 and Attack 18 + 10·10·4 =
		// 418.
		HpMax = 99 + 45 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		Attack = 18 + 10 * Lv_temp * SLv * SLv;
		// The first attack comes after 2 or 3 seconds; later cooldowns are rerolled in the range 1
		// to 4.
		HitCd_temp = Random.Range (2, 4);
		// Replaces the Inspector value with the scene object of that name; it is the attack target
		// when Game.Map_Mun is neither 0 nor 1.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () {
		// The ratio is clamped for display because trigger damage can push Hp below zero before
		// this check resets it.
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8F, 1);
		if (Hp <= 0) {
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			Destroy (GetComponent<BoxCollider2D> ());
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0F,1.0F,1.0F,0);
			// Spawns the Blood object, and a new NPC when Game.Hero_13 is positive, once only, at
			// the moment of death.
			if (NpcSC == false) {
				if (Game.Hero_13 > 0) {
					Instantiate (NPC, transform.position, transform.rotation);
				}
				Instantiate (Blood, transform.position, transform.rotation);
				NpcSC = true;
			}
			// Everything below runs once, two seconds after death, and ends by destroying this
			// object.
			if ((Dead_timer += Time.deltaTime) >= 2.0F) {
				switch (SLv) {
				case 1:
					// Gold is truncated to int; with level 10 and GOLD_JC of 1, tier 1 gives
					// (int)3.0 = 3 and tier 4 gives 1000.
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
				Instantiate (Soul_effect, transform.position, transform.rotation);
				// Decrements the counter that matches the current Game.Fuben value from 1 to 13;
				// any other value leaves every counter unchanged.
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
				// Experience is 12·level·tier²·EXP_JC, for example 12·10·4 = 480 at level 10, tier
				// 2 and EXP_JC of 1. Map 1 gives it to each warrior with Battle 1 and Dead 0, maps
				// 2 to 7 give it to one warrior, and map 0 gives none.
				switch (Game.Map_Mun) {
				case 0:
					break;
				case 1:
				    if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0) {
						Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0) {
						Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0) {
						Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0) {
						Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0) {
						Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0) {
						Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				}
				Instantiate (Tip_huode, transform.position, transform.rotation);
				Destroy (gameObject);
			}
		}
		if (Dead == false) {
			if (Game.Map_Mun == 1) {
				// On map 1 the cooldown threshold is half a second shorter than on other maps; map
				// 0 has no attack at all.
				if ((HitCd += Time.deltaTime) >= (HitCd_temp - 0.5F)) {
					Npc_Animator.Play ("Hit");
					// The attack does no damage here; it only writes Attack and level into Game
					// statics for other code to read.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// Without a warrior every attack targets the player; with one,
					// Random.Range(1,3) gives 1 or 2, so each target has even odds.
					if (WARRIOR_Csys.HaveWarrior == false) {
						Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior == true) {
						Hit_temp = Random.Range (1,3);
					}
					if (Hit_temp == 1) {
						Instantiate (Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
						Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);

						HitCd = 0;
						HitCd_temp = Random.Range (1,5);
					}
					if (Hit_temp == 2) {
						Instantiate (Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
						Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);

						HitCd = 0;
						HitCd_temp = Random.Range (1,5);
					}
				}
			}
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1) {
				if ((HitCd += Time.deltaTime) >= HitCd_temp) {
					Npc_Animator.Play ("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
					Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
					Instantiate (Say_Hit, transform.position, transform.rotation);

					HitCd = 0;
					HitCd_temp = Random.Range (1,5);
				}
			}
		}
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == ("PlayerHit")) {
			Npc_Animator.Play ("BeHit");
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			// The hit roll spans 0 to 100, so a Hitrate of 100 always hits; a crit roll at or
			// below Crit deals 1.5 times damage, truncated, so 101 becomes 151.
			Behit_Hitrate_temp = Random.Range (0,101);
			if (Behit_Hitrate_temp <= Player.Hitrate) {
				Behit_Crit_temp = Random.Range(0,101);
				if (Behit_Crit_temp > Player.Crit) {
					Hp = Hp - Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp;
					HP_BeHit.temp = 0;
				} if (Behit_Crit_temp <= Player.Crit) {
					Hp = Hp - (int)(Player.Attack_temp*1.5);
					HP_BeHit.BeHit = "-" + (int)(Player.Attack_temp*1.5);
					HP_BeHit.temp = 1;
				}
			} if (Behit_Hitrate_temp > Player.Hitrate) {
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		if (other.tag == ("WarriorHit")) {
			Npc_Animator.Play ("BeHit");
			Behit_Hitrate_temp = Random.Range (0,101);
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
				Behit_Crit_temp = Random.Range(0,101);
				if (Behit_Crit_temp > Game.Warrior_Crit) {
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp;
					HP_BeHit.temp = 0;
				} if (Behit_Crit_temp <= Game.Warrior_Crit) {
					Hp = Hp - (int)(Game.Warrior_Attack_temp*1.5);
					HP_BeHit.BeHit = "-" + (int)(Game.Warrior_Attack_temp*1.5);
					HP_BeHit.temp = 1;
				}
			} if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}	
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		// Heals by whatever value was last written to Game.Npc_Attack_temp, which any attacking
		// NPC overwrites; Hp is clamped between 0 and HpMax, while the popup shows the unclamped
		// amount.
		if (other.tag == ("NpcHit")) {
			Hp = Mathf.Clamp (Hp + Game.Npc_Attack_temp,0 , HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp;
			HP_BeHit.temp = 2;
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
	}
}

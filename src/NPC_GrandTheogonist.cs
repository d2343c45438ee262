/*
 * Runs a boss variant that is always tier 4 and that pays much larger fixed rewards. Start spawns
 * the herocome announcement, rolls a level, and derives HP and attack from the level, the tier and
 * Game.Fuben. It also sets the static Npc.heroing flag, which stays set until the death rewards
 * are paid. While the boss is alive, Update alternates at random between two attacks. Each attack
 * fans effects out to every Npc_Csys slot whose Pointer_1…Pointer_5 class reports HaveNpc. Hiting
 * stays true for one second after each attack, so incoming hits do not replace the attack
 * animation with BeHit. Death, rewards and damage handling follow the same frame-by-frame flow as
 * the tiered enemy, with the payouts below.
 */
using UnityEngine;

public class NPC_GrandTheogonist : MonoBehaviour {

		int Lv_temp;
		int SLv;
		string Name;
		public GameObject Name_label;
		
		int Hp;
		/// <summary>
		/// Full HP. It is the health bar denominator and the heal clamp.
		/// </summary>
		int HpMax33;
		public GameObject Hp_bar;
		float Hp_Ui_bar;
		public GameObject Hp_Behit;
		int Behit_Hitrate_temp;
		int Behit_Crit_temp;
		
		bool Dead;
		float Dead_timer;
		
		public Animator Npc_Animator;
		
		int Attack;
		
		float HitCd;
		int HitCd_temp;
		
		public GameObject Soul_effect;
		public GameObject NPC;
		public GameObject Blood;
		bool NpcSC;

		public GameObject Hit_effect1;
		public GameObject HitFire_effect1;
		public GameObject Hit_effect2;
		public GameObject HitFire_effect2;
		public GameObject HitDian1;
		public GameObject HitDian2;
		int Hit_temp;
		/// <summary>
		/// Target slots, read at indices 0–4 and paired in order with Pointer_1 to Pointer_5, so
		/// the array needs at least five entries.
		/// </summary>
		public GameObject[] Npc_Csys;
		public GameObject Say_BeHit;
		public GameObject Say_Hit;
		
		public GameObject BY_effect;
		public GameObject HJ_effect;
		public GameObject CS_effect;
		
		public GameObject Tip_huode;
		/// <summary>
		/// Next attack kind, 1 or 2, rerolled after every attack.
		/// </summary>
		int Hit_Mun;
		/// <summary>
		/// True from the frame an attack fires until Hit_timer reaches one second.
		/// </summary>
		bool Hiting;
		float Hit_timer;
		public GameObject herocome;
		
		// Use this for initialization
		void Start () {
				Instantiate (herocome, transform.position, transform.rotation);
				Lv_temp = Random.Range (1, 101);
				Name = "圣殿大神官";
				Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
				
				// The tier is fixed at 4, so tier² is 16 in every formula below.
				SLv = 4;
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0f, 0.7f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				
				
				// Example: Fuben 2, level 10 gives 19990×4 + 3500×10×16 = 639960 HP, and attack
				// 255×4 + 95×10×16 = 16220.
				HpMax33 = 19990 * Game.Fuben * Game.Fuben + 3500 * Lv_temp * SLv * SLv;
				Hp = HpMax33;
				
				Attack = 255 * Game.Fuben * Game.Fuben + 95 * Lv_temp * SLv * SLv;
				
				// The first attack comes after 2–4 seconds; later cooldowns are 5–9 seconds.
				HitCd_temp = Random.Range (2, 5);

				Hit_Mun = Random.Range (1, 3);

				Npc.heroing = true;
		}
		
		// Update is called once per frame
		void Update () {
				
				// Clamped so that negative Hp after overkill cannot invert the bar.
				Hp_Ui_bar = (float)Hp / (float)HpMax33;
				Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0f, 1f), 0.8f, 1f);
				
				if (Hp <= 0) {
						Dead = true;
						Hp = 0;
						Npc_Animator.Play ("Dead");
						Destroy (GetComponent<BoxCollider2D> ());
						BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						
						// The guard keeps the NPC and Blood spawns to one, since this branch
						// repeats every frame for two seconds.
						if (!NpcSC) {
								if (Game.Hero_13 > 0) {
										Instantiate (NPC, transform.position, transform.rotation);
								}
								Instantiate (Blood, transform.position, transform.rotation);
								
								NpcSC = true;
						}
						
						Dead_timer += Time.deltaTime;
						if (Dead_timer >= 2) {

								// Fixed boss payout: 200 × level × GOLD_JC gold, 300 soul and one
								// Hero_CS, regardless of Game.Fuben.
								Game.Gold = Game.Gold + (int)(200 * Lv_temp * Game.GOLD_JC);
								AppStore.Soul += 300;
								Game.Hero_CS += 1;

								Instantiate (Soul_effect, transform.position, transform.rotation);
								
								
								switch (Game.Fuben) {
								case 1:
										Game.Hero_1 -= 1;
										break;
										
								case 2:
										Game.Hero_2 -= 1;
										break;
										
								case 3:
										Game.Hero_3 -= 1;
										break;
										
								case 4:
										Game.Hero_4 -= 1;
										break;
										
								case 5:
										Game.Hero_5 -= 1;
										break;
										
								case 6:
										Game.Hero_6 -= 1;
										break;
										
								case 7:
										Game.Hero_7 -= 1;
										break;
										
								case 8:
										Game.Hero_8 -= 1;
										break;
										
								case 9:
										Game.Hero_9 -= 1;
										break;
										
								case 10:
										Game.Hero_10 -= 1;
										break;
										
								case 11:
										Game.Hero_11 -= 1;
										break;
										
								case 12:
										Game.Hero_12 -= 1;
										break;
										
								case 13:
										Game.Hero_13 -= 1;
										break;
										
								}
								// Exp is 1000 × level × 16 × EXP_JC. Example: level 10, EXP_JC 1
								// gives 160000. Distribution per map is the same as for the tiered
								// enemy.
								switch (Game.Map_Mun) {
								case 0:
										break;
										
								case 1:
										
										if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0) {
												Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										}
										if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0) {
												Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										}
										if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0) {
												Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										}
										if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0) {
												Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										}
										if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0) {
												Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										}
										if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0) {
												Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										}
										break;
										
								case 2:
										Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										break;
								case 3:
										Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										break;
								case 4:
										Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										break;
								case 5:
										Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										break;
								case 6:
										Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										break;
								case 7:
										Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
										break;
								}

								// Cleared only here, two seconds after death, so Npc.heroing stays
								// true during the death animation.
								Npc.heroing = false;

								Instantiate (Tip_huode, transform.position, transform.rotation);
								Destroy (gameObject);
						}
				}
				// Unlike the tiered enemy, the boss attacks on every Map_Mun, including 0.
				if (!Dead) {

						HitCd += Time.deltaTime;
						if (HitCd >= HitCd_temp) {
								Hiting = true;

								switch (Hit_Mun) {

								case 1:

										// Attack 1 uses base attack with fixed 30 crit and 80 hit
										// rate, set before any effect is spawned.
										Npc_Animator.Play ("Hit1");
										
										Game.Npc_Attack_temp = Attack;
										Game.Npc_Crit = 30;
										Game.Npc_Hitrate = 80;
										
										Instantiate (HitFire_effect1, HitDian1.transform.position, HitFire_effect1.transform.rotation);
										Instantiate (Say_Hit, transform.position, transform.rotation);

										// One Hit_effect1 per occupied slot. Empty slots get
										// nothing, and if no slot is occupied only the fire effect
										// and speech appear.
										if (Pointer_1.HaveNpc) {
												Instantiate (Hit_effect1, Npc_Csys [0].transform.position, Hit_effect1.transform.rotation);
										}
										if (Pointer_2.HaveNpc) {
												Instantiate (Hit_effect1, Npc_Csys [1].transform.position, Hit_effect1.transform.rotation);
										}
										if (Pointer_3.HaveNpc) {
												Instantiate (Hit_effect1, Npc_Csys [2].transform.position, Hit_effect1.transform.rotation);
										}
										if (Pointer_4.HaveNpc) {
												Instantiate (Hit_effect1, Npc_Csys [3].transform.position, Hit_effect1.transform.rotation);
										}
										if (Pointer_5.HaveNpc) {
												Instantiate (Hit_effect1, Npc_Csys [4].transform.position, Hit_effect1.transform.rotation);
										}

										HitCd = 0;
										// Both the cooldown and the next attack kind are rerolled;
										// with int Random.Range the cooldown is 5–9 s and the kind
										// is 1 or 2.
										HitCd_temp = Random.Range (5, 10);
										Hit_Mun = Random.Range (1, 3);

								break;

								case 2:
										Npc_Animator.Play ("Hit2");
										
										// Attack 2 publishes three times the base attack with the
										// same crit and hit rate, and adds a second fire effect at
										// the boss itself.
										Game.Npc_Attack_temp = Attack * 3;
										Game.Npc_Crit = 30;
										Game.Npc_Hitrate = 80;
										
										Instantiate (HitFire_effect1, HitDian2.transform.position, HitFire_effect1.transform.rotation);
										Instantiate (HitFire_effect2, transform.position, HitFire_effect2.transform.rotation);
										Instantiate (Say_Hit, transform.position, transform.rotation);

										if (Pointer_1.HaveNpc) {
												Instantiate (Hit_effect2, Npc_Csys [0].transform.position, Hit_effect2.transform.rotation);
										}
										if (Pointer_2.HaveNpc) {
												Instantiate (Hit_effect2, Npc_Csys [1].transform.position, Hit_effect2.transform.rotation);
										}
										if (Pointer_3.HaveNpc) {
												Instantiate (Hit_effect2, Npc_Csys [2].transform.position, Hit_effect2.transform.rotation);
										}
										if (Pointer_4.HaveNpc) {
												Instantiate (Hit_effect2, Npc_Csys [3].transform.position, Hit_effect2.transform.rotation);
										}
										if (Pointer_5.HaveNpc) {
												Instantiate (Hit_effect2, Npc_Csys [4].transform.position, Hit_effect2.transform.rotation);
										}

										HitCd = 0;
										HitCd_temp = Random.Range (5, 10);
										Hit_Mun = Random.Range (1, 3);

								break;
								}


						}
			}

				// Ends the one-second attack window. The timer is reset so that the next attack
				// starts a fresh window.
				if (Hiting) {
						 Hit_timer += Time.deltaTime;
						 if (Hit_timer >= 1.0f) {
								Hiting = false;
								Hit_timer = 0;
						}
				}
		}
		
		void OnTriggerEnter2D(Collider2D other) {
				
				if (other.tag == "PlayerHit") {

						// The hit still deals damage while Hiting; only the BeHit animation is
						// skipped, so the attack animation plays through.
						if (!Hiting) {
								Npc_Animator.Play ("BeHit");
						}
						Instantiate (Say_BeHit, transform.position, transform.rotation);
						
						Behit_Hitrate_temp = Random.Range (0, 101);
						// To-hit roll 0–100 ≤ Player.Hitrate, then a crit roll ≤ Player.Crit for
						// 1.5× truncated damage. Popup codes are 0 for a normal hit, 1 for a crit
						// and 3 for a miss.
						if (Behit_Hitrate_temp <= Player.Hitrate) {
								Behit_Crit_temp = Random.Range (0, 101);
								if (Behit_Crit_temp > Player.Crit) {
										
										Hp -= Player.Attack_temp;
										
										HP_BeHit.BeHit = "-" + (Player.Attack_temp).ToString ();
										HP_BeHit.temp = 0;
								}
								if (Behit_Crit_temp <= Player.Crit) {
										
										Hp -= (int)(Player.Attack_temp * 1.5);
										
										HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString ();
										HP_BeHit.temp = 1;
								}
						}
						
						if (Behit_Hitrate_temp > Player.Hitrate) {
								
								HP_BeHit.BeHit = "Miss";
								HP_BeHit.temp = 3;
						}
						
						Instantiate (Hp_Behit, transform.position, transform.rotation);
						
				}
				
				if (other.tag == "WarriorHit") {

						if (!Hiting) {
								Npc_Animator.Play ("BeHit");
						}
																
						Behit_Hitrate_temp = Random.Range (0, 101);
						Instantiate (Say_BeHit, transform.position, transform.rotation);
						// Same hit and crit logic, using the warrior stats stored in Game.
						if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
								Behit_Crit_temp = Random.Range (0, 101);
								if (Behit_Crit_temp > Game.Warrior_Crit) {
										
										Hp -= Game.Warrior_Attack_temp;
										
										HP_BeHit.BeHit = "-" + (Game.Warrior_Attack_temp).ToString ();
										HP_BeHit.temp = 0;
								}
								if (Behit_Crit_temp <= Game.Warrior_Crit) {
										
										Hp -= (int)(Game.Warrior_Attack_temp * 1.5);
										
										HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString ();
										HP_BeHit.temp = 1;
								}
						}
						
						if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {
								
								HP_BeHit.BeHit = "Miss";
								HP_BeHit.temp = 3;
						}
						
						Instantiate (Hp_Behit, transform.position, transform.rotation);
						
				}
				
				if (other.tag == "NpcHit") {
						
						// Heals 1.2× Game.Npc_Attack_temp, truncated, e.g. 100 becomes 120,
						// clamped to 0..HpMax33. The popup shows the same scaled amount.
						Hp = Mathf.Clamp (Hp + (int)(Game.Npc_Attack_temp*1.2), 0, HpMax33);
						
						HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp*1.2)).ToString ();
						HP_BeHit.temp = 2;
						
						Instantiate (Hp_Behit, transform.position, transform.rotation);
				}
				
				
		}
}

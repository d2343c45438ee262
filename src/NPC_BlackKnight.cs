/*
 * A boss enemy that rolls a random level when spawned, scales its health and attack from that
 * level and Game.Fuben, and sets Npc.heroing while it lives. Each frame Update redraws the health
 * bar and, while alive, waits out a random cooldown before one of two attacks, writing the attack,
 * crit and hit-rate values into static Game fields and spawning hit effects at player or warrior
 * positions. OnTriggerEnter2D reads the tag of each incoming collider to roll hit and crit against
 * player or warrior stats, or to heal on "NpcHit". When health reaches zero, a two-second delay
 * passes before gold, soul, kill counters and warrior experience are granted and the object
 * destroys itself.
 */
using UnityEngine;

public class NPC_BlackKnight : MonoBehaviour
{
		/// <summary>
		/// Level rolled in Start; it feeds the name label, health, attack, gold reward and
		/// experience reward.
		/// </summary>
		private int Lv_temp;

		/// <summary>
		/// Set to 4 in Start and always squared in the formulas, so it acts as a fixed factor of
		/// 16.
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

		private bool Dead;

		private float Dead_timer;

		public Animator Npc_Animator;

		private int Attack;

		/// <summary>
		/// Seconds counted toward the next attack; compared against HitCd_temp and reset to 0 when
		/// an attack finishes.
		/// </summary>
		private float HitCd = 0f;

		private int HitCd_temp;

		public GameObject Soul_effect;

		public GameObject NPC;

		public GameObject Blood;

		/// <summary>
		/// Keeps the death spawns to one time, because the death branch of Update runs every frame
		/// during the two-second delay.
		/// </summary>
		private bool NpcSC;

		public GameObject Hit_effect1;

		public GameObject Hit_effect2;

		public GameObject Hit_effect2_hit;

		public GameObject HitFire_effect1;

		public GameObject HitFire_effect2;

		public GameObject HitDian;

		private int Hit_temp;

		public GameObject Hit_WarriorDian;

		private GameObject Hit_WarriorFuBen_Dian;

		public GameObject Say_BeHit;

		public GameObject Say_Hit;

		public GameObject BY_effect;

		public GameObject HJ_effect;

		public GameObject CS_effect;

		public GameObject Tip_huode;

		/// <summary>
		/// Chooses the next attack pattern, 1 or 2, since the integer Random.Range excludes its
		/// upper bound.
		/// </summary>
		private int Hit_Mun;

		/// <summary>
		/// True while an attack is in progress; OnTriggerEnter2D then skips the BeHit animation so
		/// it does not replace the attack animation.
		/// </summary>
		private bool Hiting;

		/// <summary>
		/// Elapsed time of attack pattern 2; after one second the pattern ends.
		/// </summary>
		private float Hit2_timer;

		/// <summary>
		/// Delay before the one-time windup effects of pattern 2; set to -999 after they spawn so
		/// it cannot reach 0.1 again within the same attack.
		/// </summary>
		private float Hit2_CD_1;

		/// <summary>
		/// Interval between damage ticks of pattern 2; reset after each 0.2-second tick, which
		/// gives about five ticks per attack.
		/// </summary>
		private float Hit2_CD_2;

		public GameObject herocome;

		/// <summary>
		/// With Fuben 2 and level 10: HpMax = 18860*4 + 4300*10*16 = 763440, and Attack = 55*4 +
		/// 34*10*16 = 5660.
		/// </summary>
		private void Start()
		{
				Object.Instantiate(this.herocome, base.transform.position, base.transform.rotation);
				// Integer range with an exclusive upper bound, so the level is 1 to 100.
				this.Lv_temp = Random.Range(1, 101);
				this.Name = "黑骑士";
				this.Name_label.GetComponent<TextMesh>().text = "Lv." + this.Lv_temp + " " + this.Name;
				this.SLv = 4;
				this.Name_label.GetComponent<TextMesh>().color = new Color(1f, 0f, 0.7f, 1f);
				this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
				this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
				this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
				this.HpMax = 18860 * Game.Fuben * Game.Fuben + 4300 * this.Lv_temp * this.SLv * this.SLv;
				this.Hp = this.HpMax;
				this.Attack = 55 * Game.Fuben * Game.Fuben + 34 * this.Lv_temp * this.SLv * this.SLv;
				// First cooldown is 3, 4 or 5 seconds.
				this.HitCd_temp = Random.Range(3, 6);
				this.Hit_Mun = Random.Range(1, 3);
				// Looked up by name once; only the attacks on maps other than 0 and 1 use this
				// target.
				this.Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
				Npc.heroing = true;
		}

		private void Update()
		{
				// Computed before the Hp reset on the death branch, so the ratio can be negative
				// for one frame; the clamp keeps the bar scale within 0 to 1.
				this.Hp_Ui_bar = (float)this.Hp / (float)this.HpMax;
				this.Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(this.Hp_Ui_bar, 0f, 1f), 0.8f, 1f);
				// Runs every frame until the object is destroyed; removing the collider stops
				// further trigger hits.
				if (this.Hp <= 0) {
						this.Dead = true;
						this.Hp = 0;
						this.Npc_Animator.Play("Dead");
						Object.Destroy(base.GetComponent<BoxCollider2D>());
						this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
						this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
						this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
						if (!this.NpcSC) {
								// The extra NPC spawns only while Game.Hero_13 is above zero.
								if (Game.Hero_13 > 0) {
										Object.Instantiate(this.NPC, base.transform.position, base.transform.rotation);
								}
								Object.Instantiate(this.Blood, base.transform.position, base.transform.rotation);
								this.NpcSC = true;
						}
						// Rewards wait for two seconds of death animation, then happen once,
						// because the object is destroyed at the end of this block.
						if ((this.Dead_timer += Time.deltaTime) >= 2f) {
								// Gold scales with level only: level 10 with GOLD_JC 1.0 gives
								// 10000.
								Game.Gold += (int)(1000 * this.Lv_temp * Game.GOLD_JC);
								AppStore.Soul += 300;
								Game.Hero_CS++;
								Object.Instantiate(this.Soul_effect, base.transform.position, base.transform.rotation);
								// Decrements the counter that matches the current Fuben; a Fuben
								// outside 1 to 13 decrements none.
								switch (Game.Fuben) {
								case 1:
										Game.Hero_1--;
										break;
								case 2:
										Game.Hero_2--;
										break;
								case 3:
										Game.Hero_3--;
										break;
								case 4:
										Game.Hero_4--;
										break;
								case 5:
										Game.Hero_5--;
										break;
								case 6:
										Game.Hero_6--;
										break;
								case 7:
										Game.Hero_7--;
										break;
								case 8:
										Game.Hero_8--;
										break;
								case 9:
										Game.Hero_9--;
										break;
								case 10:
										Game.Hero_10--;
										break;
								case 11:
										Game.Hero_11--;
										break;
								case 12:
										Game.Hero_12--;
										break;
								case 13:
										Game.Hero_13--;
										break;
								}
								// Map 0 grants no experience. Map 1 grants it to every warrior
								// whose Battle is 1 and Dead is 0. Maps 2 to 7 each credit one
								// named warrior with no checks. Level 10 with EXP_JC 1.0 gives
								// 1200*10*16 = 192000.
								switch (Game.Map_Mun) {
								case 0:
										break;
								case 1:
										if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0) {
												Warrior_DevilMaid.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										}
										if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0) {
												Warrior_DragonLady.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										}
										if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0) {
												Warrior_DarkSwordsman.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										}
										if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0) {
												Warrior_Baphomet.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										}
										if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0) {
												Warrior_Dullahan.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										}
										if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0) {
												Warrior_LionKing.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										}
										break;
								case 2:
										Warrior_DevilMaid.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										break;
								case 3:
										Warrior_DragonLady.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										break;
								case 4:
										Warrior_DarkSwordsman.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										break;
								case 5:
										Warrior_Baphomet.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										break;
								case 6:
										Warrior_Dullahan.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										break;
								case 7:
										Warrior_LionKing.Exp += (int)(1200 * this.Lv_temp * this.SLv * this.SLv * Game.EXP_JC);
										break;
								}
								// Clears the flag set in Start.
								Npc.heroing = false;
								Object.Instantiate(this.Tip_huode, base.transform.position, base.transform.rotation);
								Object.Destroy(base.gameObject);
						}
				}
				// No attacks happen on map 0 or after death.
				if (!this.Dead) {
						if (Game.Map_Mun == 1) {
								float num;
								this.HitCd = (num = this.HitCd + Time.deltaTime);
								if (num >= (float)this.HitCd_temp) {
										this.Hiting = true;
										// Pattern 1 resolves within one frame: it fires one
										// full-strength hit and then resets the cooldown to 3 to 5
										// seconds.
										switch (this.Hit_Mun) {
										case 1:
												this.Npc_Animator.Play("Hit1");
												// Without a warrior the hit always targets the
												// player; with one, the player or the warrior is
												// picked with equal odds.
												if (!WARRIOR_Csys.HaveWarrior) {
														this.Hit_temp = 1;
												}
												if (WARRIOR_Csys.HaveWarrior) {
														this.Hit_temp = Random.Range(1, 3);
												}
												if (this.Hit_temp == 1) {
														// Game.Npc_Attack_temp is shared static state, also
														// read by the "NpcHit" heal in OnTriggerEnter2D.
														Game.Npc_Attack_temp = this.Attack;
														Game.Npc_Crit = 50;
														Game.Npc_Hitrate = 80;
														Object.Instantiate(this.Hit_effect1, Player.Hit_PlayerDian, this.Hit_effect1.transform.rotation);
														Object.Instantiate(this.HitFire_effect1, this.HitDian.transform.position, this.HitFire_effect1.transform.rotation);
														Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
														this.HitCd = 0f;
														this.HitCd_temp = Random.Range(3, 6);
														this.Hit_Mun = Random.Range(1, 3);
														this.Hiting = false;
												}
												if (this.Hit_temp == 2) {
														Game.Npc_Attack_temp = this.Attack;
														Game.Npc_Crit = 50;
														Game.Npc_Hitrate = 80;
														Object.Instantiate(this.Hit_effect1, this.Hit_WarriorDian.transform.position, this.Hit_effect1.transform.rotation);
														Object.Instantiate(this.HitFire_effect1, this.HitDian.transform.position, this.HitFire_effect1.transform.rotation);
														Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
														this.HitCd = 0f;
														this.HitCd_temp = Random.Range(3, 6);
														this.Hit_Mun = Random.Range(1, 3);
														this.Hiting = false;
												}
												break;
										// Pattern 2 spans many frames: Hit_Mun stays 2 and HitCd
										// stays over its threshold, so this case re-enters each
										// frame until Hit2_timer reaches one second.
										case 2:
												this.Npc_Animator.Play("Hit2");
												if ((this.Hit2_CD_1 += Time.deltaTime) >= 0.1f) {
														// Spawned at the Hit_effect2 object's own position
														// rather than at this NPC.
														Object.Instantiate(this.Hit_effect2, this.Hit_effect2.transform.position, this.Hit_effect2.transform.rotation);
														Object.Instantiate(this.HitFire_effect2, base.transform.position, this.HitFire_effect2.transform.rotation);
														Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
														this.Hit2_CD_1 = -999f;
												}
												if (!WARRIOR_Csys.HaveWarrior) {
														if ((this.Hit2_CD_2 += Time.deltaTime) >= 0.2f) {
																// Each tick deals 80% of Attack; an Attack of 5660
																// gives 4528.
																Game.Npc_Attack_temp = (int)((float)this.Attack * 0.8f);
																Game.Npc_Crit = 50;
																Game.Npc_Hitrate = 80;
																Object.Instantiate(this.Hit_effect2_hit, Player.Hit_PlayerDian, this.Hit_effect2_hit.transform.rotation);
																this.Hit2_CD_2 = 0f;
														}
												}
												// With a warrior present, each tick spawns a hit at
												// both the player and the warrior.
												if (WARRIOR_Csys.HaveWarrior) {
														if ((this.Hit2_CD_2 += Time.deltaTime) >= 0.2f) {
																Game.Npc_Attack_temp = (int)((float)this.Attack * 0.8f);
																Game.Npc_Crit = 50;
																Game.Npc_Hitrate = 80;
																Object.Instantiate(this.Hit_effect2_hit, Player.Hit_PlayerDian, this.Hit_effect2_hit.transform.rotation);
																Object.Instantiate(this.Hit_effect2_hit, this.Hit_WarriorDian.transform.position, this.Hit_effect2_hit.transform.rotation);
																this.Hit2_CD_2 = 0f;
														}
												}
												// Ends pattern 2 by clearing all three timers and
												// rolling a longer cooldown of 6 to 9 seconds.
												if ((this.Hit2_timer += Time.deltaTime) >= 1f) {
														this.Hit2_CD_1 = 0f;
														this.Hit2_CD_2 = 0f;
														this.Hit2_timer = 0f;
														this.HitCd = 0f;
														this.HitCd_temp = Random.Range(6, 10);
														this.Hit_Mun = Random.Range(1, 3);
														this.Hiting = false;
														this.Npc_Animator.Play("Wait");
												}
												break;
										}
								}
						}
						// Maps other than 0 and 1 use the same two patterns but always aim at the
						// Hit_WarriorFuBen_Dian object found in Start, never at the player.
						if (Game.Map_Mun != 0 && Game.Map_Mun != 1) {
								float num2;
								this.HitCd = (num2 = this.HitCd + Time.deltaTime);
								if (num2 >= (float)this.HitCd_temp) {
										this.Hiting = true;
										switch (this.Hit_Mun) {
										case 1:
												this.Npc_Animator.Play("Hit1");
												Game.Npc_Attack_temp = this.Attack;
												Game.Npc_Crit = 50;
												Game.Npc_Hitrate = 80;
												Object.Instantiate(this.Hit_effect1, this.Hit_WarriorFuBen_Dian.transform.position, this.Hit_effect1.transform.rotation);
												Object.Instantiate(this.HitFire_effect1, this.HitDian.transform.position, this.HitFire_effect1.transform.rotation);
												Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
												this.HitCd = 0f;
												this.HitCd_temp = Random.Range(3, 6);
												this.Hit_Mun = Random.Range(1, 3);
												this.Hiting = false;
												break;
										case 2:
												this.Npc_Animator.Play("Hit2");
												if ((this.Hit2_CD_1 += Time.deltaTime) >= 0.1f) {
														Object.Instantiate(this.Hit_effect2, this.Hit_effect2.transform.position, this.Hit_effect2.transform.rotation);
														Object.Instantiate(this.HitFire_effect2, base.transform.position, this.HitFire_effect2.transform.rotation);
														Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
														this.Hit2_CD_1 = -999f;
												}
												if ((this.Hit2_CD_2 += Time.deltaTime) >= 0.2f) {
														Game.Npc_Attack_temp = (int)((float)this.Attack * 0.8f);
														Game.Npc_Crit = 50;
														Game.Npc_Hitrate = 80;
														Object.Instantiate(this.Hit_effect2_hit, this.Hit_WarriorFuBen_Dian.transform.position, this.Hit_effect2_hit.transform.rotation);
														this.Hit2_CD_2 = 0f;
												}
												if ((this.Hit2_timer += Time.deltaTime) >= 1f) {
														this.Hit2_CD_1 = 0f;
														this.Hit2_CD_2 = 0f;
														this.Hit2_timer = 0f;
														this.HitCd = 0f;
														this.HitCd_temp = Random.Range(6, 10);
														this.Hit_Mun = Random.Range(1, 3);
														this.Hiting = false;
														this.Npc_Animator.Play("Wait");
												}
												break;
										}
								}
						}
				}
		}

		private void OnTriggerEnter2D(Collider2D other)
		{
				// The hit roll is 0 to 100 inclusive and hits when the roll is at most
				// Player.Hitrate, so a Hitrate of 80 hits on 81 of 101 values.
				if (other.tag == "PlayerHit") {
						if (!this.Hiting) {
								this.Npc_Animator.Play("BeHit");
								Object.Instantiate(this.Say_BeHit, base.transform.position, base.transform.rotation);
						}
						this.Behit_Hitrate_temp = Random.Range(0, 101);
						if (this.Behit_Hitrate_temp <= Player.Hitrate) {
								this.Behit_Crit_temp = Random.Range(0, 101);
								// A crit roll at or below Player.Crit deals 1.5 times damage,
								// truncated: 1000 attack becomes 1500. HP_BeHit.temp is 0 for a
								// normal hit, 1 for a crit and 3 for a miss.
								if (this.Behit_Crit_temp > Player.Crit) {
										this.Hp -= Player.Attack_temp;
										HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
										HP_BeHit.temp = 0;
								}
								if (this.Behit_Crit_temp <= Player.Crit) {
										this.Hp -= (int)((float)Player.Attack_temp * 1.5f);
										HP_BeHit.BeHit = "-" + ((int)((float)Player.Attack_temp * 1.5f)).ToString();
										HP_BeHit.temp = 1;
								}
						}
						if (this.Behit_Hitrate_temp > Player.Hitrate) {
								HP_BeHit.BeHit = "Miss";
								HP_BeHit.temp = 3;
						}
						Object.Instantiate(this.Hp_Behit, base.transform.position, base.transform.rotation);
				}
				// Same hit and crit rolls as the player branch, but they use the warrior stats
				// stored on Game.
				if (other.tag == "WarriorHit") {
						if (!this.Hiting) {
								this.Npc_Animator.Play("BeHit");
								Object.Instantiate(this.Say_BeHit, base.transform.position, base.transform.rotation);
						}
						this.Behit_Hitrate_temp = Random.Range(0, 101);
						if (this.Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
								this.Behit_Crit_temp = Random.Range(0, 101);
								if (this.Behit_Crit_temp > Game.Warrior_Crit) {
										this.Hp -= Game.Warrior_Attack_temp;
										HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
										HP_BeHit.temp = 0;
								}
								if (this.Behit_Crit_temp <= Game.Warrior_Crit) {
										this.Hp -= (int)((float)Game.Warrior_Attack_temp * 1.5f);
										HP_BeHit.BeHit = "-" + ((int)((float)Game.Warrior_Attack_temp * 1.5f)).ToString();
										HP_BeHit.temp = 1;
								}
						}
						if (this.Behit_Hitrate_temp > Game.Warrior_Hitrate) {
								HP_BeHit.BeHit = "Miss";
								HP_BeHit.temp = 3;
						}
						Object.Instantiate(this.Hp_Behit, base.transform.position, base.transform.rotation);
				}
				// An "NpcHit" collider heals instead of damaging: 1.5 times Game.Npc_Attack_temp,
				// capped at HpMax. For 5660 that is +8490.
				if (other.tag == "NpcHit") {
						this.Hp = Mathf.Clamp(this.Hp + (int)((float)Game.Npc_Attack_temp * 1.5f), 0, this.HpMax);
						HP_BeHit.BeHit = "+" + ((int)((float)Game.Npc_Attack_temp * 1.5f)).ToString();
						HP_BeHit.temp = 2;
						Object.Instantiate(this.Hp_Behit, base.transform.position, base.transform.rotation);
				}
		}
}

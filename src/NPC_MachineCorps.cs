/*
 * Drives one enemy unit in a Unity 2D scene. Start rolls a random level, derives max HP and attack
 * from that level and the static Game.Fuben, and sets up the name label and effect sprites. Each
 * frame, Update rescales the HP bar and, while the unit is alive, runs a timed attack cycle. Once
 * HP reaches zero, Update instead runs a death sequence that after two seconds adds gold, soul and
 * experience to shared static counters and destroys the object. OnTriggerEnter2D takes damage from
 * colliders tagged PlayerHit or WarriorHit and heals from ones tagged NpcHit. The Hiting flag, set
 * during an attack, keeps incoming hits from interrupting the attack animation.
 */
using UnityEngine;

public class NPC_MachineCorps : MonoBehaviour
{
		/// <summary>
		/// Level from 1 to 100, rolled once in Start; it scales HP, attack, gold and experience.
		/// </summary>
		private int Lv_temp;
		/// <summary>
		/// Fixed at 4 in Start and always used squared, so it multiplies the level-based terms by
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
		/// <summary>
		/// Seconds spent in the death state; rewards are paid and the object is destroyed when it
		/// reaches 2.
		/// </summary>
		private float Dead_timer;
		public Animator Npc_Animator;
		private int Attack;
		/// <summary>
		/// Seconds since the last attack ended; an attack starts when this reaches HitCd_temp.
		/// </summary>
		private float HitCd;
		private int HitCd_temp;
		public GameObject Soul_effect;
		public GameObject NPC;
		public GameObject Blood;
		/// <summary>
		/// Set once the death spawns have run, so the NPC and Blood prefabs appear only once even
		/// though the death branch repeats every frame.
		/// </summary>
		private bool NpcSC;
		
		/// <summary>
		/// Per-strike timers for the Hit1 combo; each is parked at -999 after firing so it cannot
		/// fire again before the combo resets them to 0.
		/// </summary>
		private float Hit1_CD_1;
		private float Hit1_CD_2;
		private float Hit1_CD_3;
		private float Hit1_CD_4;
		public GameObject Hit_effect1;
		public GameObject Hit_effect2;
		
		public GameObject HitFire_effect1_1;
		public GameObject HitFire_effect1_2;
		public GameObject HitFire_effect2;
		public GameObject HitDian;
		
		/// <summary>
		/// Target choice for the current frame: 1 aims at the player point, 2 at the warrior point.
		/// </summary>
		private int Hit_temp;
		public GameObject Hit_WarriorDian;
		private GameObject Hit_WarriorFuBen_Dian; 
		
		public GameObject Say_BeHit;
		
		public GameObject BY_effect;
		public GameObject HJ_effect;
		public GameObject CS_effect;
		
		public GameObject Tip_huode;
		/// <summary>
		/// Which attack comes next: 1 is the four-strike Hit1 combo, 2 is the single double-damage
		/// Hit2.
		/// </summary>
		private int Hit_Mun;
		/// <summary>
		/// True from the start of an attack until it finishes; while true, incoming hits skip the
		/// BeHit animation.
		/// </summary>
		private bool Hiting;
	
		
	void Start ()
	{
		// Random.Range with int arguments excludes the upper bound, so this gives 1 to 100.
		Lv_temp = Random.Range (1, 101);
		Name = "威斯兰迪战士";
		Name_label.GetComponent<TextMesh>().text = "Lv."+Lv_temp+" "+Name;
		SLv = 4;
		Name_label.GetComponent<TextMesh>().color = new Color (1,0,0.7f,1);
		BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		// Example: with Game.Fuben 2 and level 10, HpMax = 9990*4 + 600*10*16 = 39960 + 96000 =
		// 135960.
		HpMax = 9990 * (Game.Fuben * Game.Fuben) + 600 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		// Same example: Attack = 35*4 + 20*10*16 = 140 + 3200 = 3340.
		Attack = 35 * (Game.Fuben * Game.Fuben) + 20 * Lv_temp * SLv * SLv;
		// The first attack waits 2 or 3 seconds; later waits are rolled from 3 to 5 seconds.
		HitCd_temp = Random.Range (2,4);
		Hit_Mun = Random.Range (1, 3);
		// Looked up by name once; it gives the strike position for every Map_Mun value other than
		// 0 and 1.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
	}
	
		void Update ()
	{
		// Hp can drop below zero from damage before the check below resets it, so the bar scale is
		// clamped to 0..1.
		Hp_Ui_bar = (float)Hp/(float)HpMax;
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8f,1);
		
		// The death branch runs every frame until the timer reaches 2; only the NpcSC block inside
		// it is one-shot.
		if(Hp <= 0)
			{
				Dead = true;
				Hp = 0;
				Npc_Animator.Play("Dead");
				Destroy (GetComponent<BoxCollider2D> ());
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				if(!NpcSC)
					{
						// The extra NPC prefab is spawned only while Game.Hero_13 is positive.
						if(Game.Hero_13 > 0)
							{
								Instantiate (NPC, transform.position, transform.rotation);
							}
						Instantiate (Blood, transform.position, transform.rotation);
						NpcSC = true;
					}
				if((Dead_timer += Time.deltaTime) >= 2)
					{
						// Gold is truncated to int after the multiplier; for example, level 10
						// with GOLD_JC 1.5 gives 3000.
						Game.Gold += (int)(200 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 50;
						Game.Hero_CS ++;
						Instantiate (Soul_effect, transform.position, transform.rotation);
						// Decrements the counter that matches the current Game.Fuben value from 1
						// to 13; any other value changes no counter.
						switch (Game.Fuben)
							{
								case 1:
								Game.Hero_1 -=1;
								break;
								
								case 2:
								Game.Hero_2 -=1;
								break;
								
								case 3:
								Game.Hero_3 -=1;
								break;
								
								case 4:
								Game.Hero_4 -=1;
								break;
								
								case 5:
								Game.Hero_5 -=1;
								break;
			
								case 6:
								Game.Hero_6 -=1;
								break;
			
								case 7:
								Game.Hero_7 -=1;
								break;
			
								case 8:
								Game.Hero_8 -=1;
								break;
			
								case 9:
								Game.Hero_9 -=1;
								break;
								
								case 10:
								Game.Hero_10 -=1;
								break;
								
								case 11:
								Game.Hero_11 -=1;
								break;
								
								case 12:
								Game.Hero_12 -=1;
								break;
								
								case 13:
								Game.Hero_13 -=1;
								break;
							}
						
						// Map_Mun 0 grants no experience. With Map_Mun 1, each warrior whose
						// Battle is 1 and Dead is 0 gets the full amount, not a share. Values 2 to
						// 7 each credit one specific warrior.
						switch (Game.Map_Mun)
							{
								case 0:
								break;
								
								case 1:
								if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
								{
									// Example: level 10 with EXP_JC 1.0 gives 100*10*16 = 16000
									// experience.
									Warrior_DevilMaid.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								}
								if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
								{
									Warrior_DragonLady.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								}
								if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
								{
									Warrior_DarkSwordsman.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								}
								if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
								{
									Warrior_Baphomet.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								}
								if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
								{
									Warrior_Dullahan.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								}
								if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
								{
									Warrior_LionKing.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								}
								break;
								
								case 2:
								Warrior_DevilMaid.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								break;
								
								case 3:
								Warrior_DragonLady.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								break;
								
								case 4:
								Warrior_DarkSwordsman.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								break;
								
								case 5:
								Warrior_Baphomet.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								break;
								
								case 6:
								Warrior_Dullahan.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								break;
								
								case 7:
								Warrior_LionKing.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
								break;
							}
						
						Instantiate (Tip_huode, transform.position, transform.rotation);
						// Destroying the object ends the death branch, so the rewards above are
						// paid once.
						Destroy (gameObject);
						
					}
			}
			
		if(Dead == false)
			{
			// Map_Mun 1 can aim at either the player or a warrior; other nonzero maps aim at the
			// fixed point found in Start; map 0 never attacks.
			if(Game.Map_Mun == 1)
			{
			if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Hiting = true;
					switch (Hit_Mun)
						{
							case 1:
							Npc_Animator.Play("Hit1");
							
							// Hit_temp is rerolled every frame of the combo, so each of the four
							// strikes can land on a different target. The branches share the
							// timers, which therefore advance every frame whichever branch runs.
							if (WARRIOR_Csys.HaveWarrior == false)
								{
									Hit_temp = 1;
								}
							if(WARRIOR_Csys.HaveWarrior == true)
								{
									Hit_temp = Random.Range (1, 3);
								}
							
							if(Hit_temp == 1)
								{
									// The strike fields are written just before the effect is
									// spawned; the unit deals no damage directly here.
									if((Hit1_CD_1 += Time.deltaTime) >= 0.1)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_1, HitDian.transform.position, HitFire_effect1_1.transform.rotation);
											// Parking the timer at -999 keeps this strike from
											// firing again on later frames of the same combo.
											Hit1_CD_1 = -999;
										}
									if((Hit1_CD_2 += Time.deltaTime) >= 0.3)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_2, HitDian.transform.position, HitFire_effect1_2.transform.rotation);
											Hit1_CD_2 = -999;
										}
									if((Hit1_CD_3 += Time.deltaTime) >= 0.6)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_1, HitDian.transform.position, HitFire_effect1_1.transform.rotation);
											Hit1_CD_3 = -999;
										}
									// The last strike at 0.9 s closes the combo: it resets all
									// four timers and the wait, and it rolls the next wait and
									// attack type.
									if((Hit1_CD_4 += Time.deltaTime) >= 0.9)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_2, HitDian.transform.position, HitFire_effect1_2.transform.rotation);
											Hit1_CD_1 = 0;
											Hit1_CD_2 = 0;
											Hit1_CD_3 = 0;
											Hit1_CD_4 = 0;
											HitCd = 0;
											HitCd_temp = Random.Range (3, 6);
											Hit_Mun = Random.Range (1, 3);
											Hiting = false;
										}
								}
								if(Hit_temp == 2)
								{
									if((Hit1_CD_1 += Time.deltaTime) >= 0.1)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_1, HitDian.transform.position, HitFire_effect1_1.transform.rotation);
											Hit1_CD_1 = -999;
										}
									if((Hit1_CD_2 += Time.deltaTime) >= 0.3)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_2, HitDian.transform.position, HitFire_effect1_2.transform.rotation);
											Hit1_CD_2 = -999;
										}
									if((Hit1_CD_3 += Time.deltaTime) >= 0.6)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_1, HitDian.transform.position, HitFire_effect1_1.transform.rotation);
											Hit1_CD_3 = -999;
										}
									if((Hit1_CD_4 += Time.deltaTime) >= 0.9)
										{
											Game.Npc_Attack_temp = Attack;
											Game.Npc_Crit = 30;
											Game.Npc_Hitrate = 70;
											Instantiate (Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
											Instantiate (HitFire_effect1_2, HitDian.transform.position, HitFire_effect1_2.transform.rotation);
											Hit1_CD_1 = 0;
											Hit1_CD_2 = 0;
											Hit1_CD_3 = 0;
											Hit1_CD_4 = 0;
											HitCd = 0;
											HitCd_temp = Random.Range (3, 6);
											Hit_Mun = Random.Range (1, 3);
											Hiting = false;
										}
								}
							break;
							
							case 2:
							Npc_Animator.Play("Hit2");
							
							if (WARRIOR_Csys.HaveWarrior == false)
							{
								Hit_temp = 1;
							}
							if(WARRIOR_Csys.HaveWarrior == true)
							{
								Hit_temp = Random.Range (1, 3);
							}
							
							// Hit2 finishes in a single frame: it deals double Attack and ends the
							// attack at once.
							if(Hit_temp == 1)
								{
									Game.Npc_Attack_temp = Attack * 2;
									Game.Npc_Crit = 30;
									Game.Npc_Hitrate = 70;
									Instantiate (Hit_effect2, Player.Hit_PlayerDian, Hit_effect2.transform.rotation);
									Instantiate (HitFire_effect2, Player.Hit_PlayerDian, HitFire_effect2.transform.rotation);
									HitCd = 0;
									HitCd_temp = Random.Range (3, 6);
									Hit_Mun = Random.Range (1, 3);
									Hiting = false;
								}
								if(Hit_temp == 2)
								{
									Game.Npc_Attack_temp = Attack * 2;
									Game.Npc_Crit = 30;
									Game.Npc_Hitrate = 70;
									Instantiate (Hit_effect2, Hit_WarriorDian.transform.position, Hit_effect2.transform.rotation);
									Instantiate (HitFire_effect2, Hit_WarriorDian.transform.position, HitFire_effect2.transform.rotation);
									HitCd = 0;
									HitCd_temp = Random.Range (3, 6);
									Hit_Mun = Random.Range (1, 3);
									Hiting = false;
								}
							break;
						}
				}
				}
				
				// This branch repeats the same attack cycle as the one above, but every strike
				// lands on the point found in Start.
				if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
				{
					if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Hiting = true;
					switch (Hit_Mun)
						{
							case 1:
							Npc_Animator.Play("Hit1");
							if((Hit1_CD_1 += Time.deltaTime) >= 0.1)
							{
								Game.Npc_Attack_temp = Attack;
								Game.Npc_Crit = 30;
								Game.Npc_Hitrate = 70;
								Instantiate (Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
								Instantiate (HitFire_effect1_1, HitDian.transform.position, HitFire_effect1_1.transform.rotation);
								Hit1_CD_1 = -999;
							}
							if((Hit1_CD_2 += Time.deltaTime) >= 0.3)
							{
								Game.Npc_Attack_temp = Attack;
								Game.Npc_Crit = 30;
								Game.Npc_Hitrate = 70;
								Instantiate (Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
								Instantiate (HitFire_effect1_2, HitDian.transform.position, HitFire_effect1_2.transform.rotation);
								Hit1_CD_2 = -999;
							}
							if((Hit1_CD_3 += Time.deltaTime) >= 0.6)
							{
								Game.Npc_Attack_temp = Attack;
								Game.Npc_Crit = 30;
								Game.Npc_Hitrate = 70;
								Instantiate (Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
								Instantiate (HitFire_effect1_1, HitDian.transform.position, HitFire_effect1_1.transform.rotation);
								Hit1_CD_3 = -999;
							}
							if((Hit1_CD_4 += Time.deltaTime) >= 0.9)
							{
								Game.Npc_Attack_temp = Attack;
								Game.Npc_Crit = 30;
								Game.Npc_Hitrate = 70;
								Instantiate (Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
								Instantiate (HitFire_effect1_2, HitDian.transform.position, HitFire_effect1_2.transform.rotation);
								Hit1_CD_1 = 0;
								Hit1_CD_2 = 0;
								Hit1_CD_3 = 0;
								Hit1_CD_4 = 0;
								HitCd = 0;
								HitCd_temp = Random.Range (3, 6);
								Hit_Mun = Random.Range (1, 3);
								Hiting = false;
							}
							break;
							
							case 2:
							Npc_Animator.Play("Hit2");
							
							Game.Npc_Attack_temp = Attack * 2;
							Game.Npc_Crit = 30;
							Game.Npc_Hitrate = 70;
							Instantiate (Hit_effect2, Hit_WarriorFuBen_Dian.transform.position, Hit_effect2.transform.rotation);
							Instantiate (HitFire_effect2, Hit_WarriorFuBen_Dian.transform.position, HitFire_effect2.transform.rotation);
							HitCd = 0;
							HitCd_temp = Random.Range (3, 6);
							Hit_Mun = Random.Range (1, 3);
							Hiting = false;
							
							break;
						}
				}
				}
				
				
			}
	}
	
	
	 void OnTriggerEnter2D (Collider2D other)
		{
			// The tag checks are separate ifs, so a collider matches at most one of them only
			// because a tag holds a single value.
			if (other.tag == "PlayerHit")
				{
					if(Hiting == false)
					{
					Npc_Animator.Play("BeHit");
					Instantiate (Say_BeHit, transform.position, transform.rotation);
					}
					// Example: with Hitrate 70, rolls 0 to 70 hit, which is 71 of the 101 possible
					// values.
					Behit_Hitrate_temp = Random.Range (0, 101);
					if (Behit_Hitrate_temp <= Player.Hitrate)
						{
							Behit_Crit_temp = Random.Range (0, 101);
							// A crit needs a roll at or below Crit, so a higher Crit value means
							// more critical hits.
							if (Behit_Crit_temp > Player.Crit)
								{
									Hp = Hp - Player.Attack_temp;
									HP_BeHit.BeHit = ("-"+Player.Attack_temp.ToString());
									// HP_BeHit.temp is set to 0 for a normal hit, 1 for a crit, 3
									// for a miss and 2 for a heal, and the popup spawned below
									// reads these shared values.
									HP_BeHit.temp = (0);
								}
							if (Behit_Crit_temp <= Player.Crit)
								{
									// Crit damage is truncated to int; for example, an Attack_temp
									// of 333 becomes 499.
									Hp = Hp - (int)(Player.Attack_temp * 1.5);
									HP_BeHit.BeHit = ("-"+((int)(Player.Attack_temp * 1.5)).ToString());
									HP_BeHit.temp = (1);
								}
						}
						if (Behit_Hitrate_temp > Player.Hitrate)
						{
							HP_BeHit.BeHit = ("Miss");
							HP_BeHit.temp = (3);
						}
					// The popup is spawned on a hit and on a miss alike.
					Instantiate (Hp_Behit, transform.position, transform.rotation);
				}
				
				if (other.tag == "WarriorHit")
				{
					if(Hiting == false)
					{
					Npc_Animator.Play("BeHit");
					Instantiate (Say_BeHit, transform.position, transform.rotation);
					}
					Behit_Hitrate_temp = Random.Range (0, 101);
					if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
						{
							Behit_Crit_temp = Random.Range (0, 101);
							if (Behit_Crit_temp > Game.Warrior_Crit)
								{
									Hp = Hp - Game.Warrior_Attack_temp;
									HP_BeHit.BeHit = ("-"+Game.Warrior_Attack_temp.ToString());
									HP_BeHit.temp = (0);
								}
							if (Behit_Crit_temp <= Game.Warrior_Crit)
								{
									Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
									HP_BeHit.BeHit = ("-"+((int)(Game.Warrior_Attack_temp * 1.5)).ToString());
									HP_BeHit.temp = (1);
								}
						}
						if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
						{
							HP_BeHit.BeHit = ("Miss");
							HP_BeHit.temp = (3);
						}
					Instantiate (Hp_Behit, transform.position, transform.rotation);
				}
				
				if (other.tag == "NpcHit")
				{
							// Heals by 1.5 times the shared Game.Npc_Attack_temp, clamped so HP
							// never exceeds HpMax. The popup still shows the unclamped amount.
							Hp = Mathf.Clamp (Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
							HP_BeHit.BeHit = ("+"+((int)(Game.Npc_Attack_temp * 1.5)).ToString());
							HP_BeHit.temp = (2);
							Instantiate (Hp_Behit, transform.position, transform.rotation);
				}
		}
}

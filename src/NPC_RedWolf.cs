/*
 * Runs one enemy in a Unity 2D scene. Start rolls a random level, derives max HP and attack from
 * that level and Game.Fuben, and spawns an arrival effect. Each frame, Update scales the health
 * bar and fires timed attacks while alive; after death it waits two seconds, pays rewards and
 * destroys itself. Attacks deal no damage here: they write attack, crit and hit rate into static
 * fields on Game and spawn effects. Incoming hits arrive as trigger collisions and roll against
 * the attacker's static stats.
 */
using UnityEngine;

public class NPC_RedWolf : MonoBehaviour {
	private int Lv_temp;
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
	private float HitCd;
	private int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	private bool NpcSC;
	public GameObject Hit_effect1;
	public GameObject Hit_effect2;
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
	private int Hit_Mun;
	private bool Hiting;
	private float Hit_timer;
	public GameObject herocome;
	// Use this for initialization
	void Start () {
		Instantiate (herocome, transform.position, transform.rotation);

		// Integer Random.Range excludes the upper bound, so the level is 1 to 100.
		Lv_temp = Random.Range (1,101);
		
		Name = "赏金猎人";
		
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
		
		SLv = 4;

		Name_label.GetComponent<TextMesh>().color = new Color(1, 0, 0.7f, 1);
		
		BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

		// Example with Fuben 1, level 10 and SLv 4: HpMax = 15990 + 3400*10*16 = 559990, and
		// Attack below = 35 + 36*10*16 = 5795.
		HpMax = 15990 * Game.Fuben * Game.Fuben + 3400 * Lv_temp * SLv * SLv;
		
		Hp = HpMax;
		
		Attack = 35 * Game.Fuben * Game.Fuben + 36 * Lv_temp * SLv * SLv;
		
		// The first cooldown is 3, 4 or 5 whole seconds; Hit_Mun is 1 or 2 and picks which attack
		// the next cooldown fires.
		HitCd_temp = Random.Range(3,6);

		Hit_Mun = Random.Range(1,3);

		// Looked up by name once; only the attack branch for Map_Mun other than 0 and 1 uses its
		// position.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");

		Npc.heroing = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	// Hp can drop below zero before the check below, so the clamp keeps the bar scale within 0 to
	// 1.
	Hp_Ui_bar = (float)Hp / (float)HpMax;

	Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);

		if(Hp <= 0){
		
		// This block runs on every frame while dead, so one-time work is guarded by NpcSC and by
		// the timer.
		Dead = true;

		Hp = 0;
		
		Npc_Animator.Play("Dead");

		// Removing the collider stops further OnTriggerEnter2D hits on the corpse.
		Destroy(this.GetComponent<BoxCollider2D>());

		BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

		// NpcSC makes the blood effect, and the extra NPC spawn when Game.Hero_13 is positive,
		// happen on the first dead frame only.
		if(NpcSC == false){
				if(Game.Hero_13 > 0){
		Instantiate (NPC, transform.position, transform.rotation);
				}
		
		Instantiate (Blood, transform.position, transform.rotation);
		
		NpcSC = true;
		}
			// The reward block runs once, two seconds after death, because the object is destroyed
			// at its end.
			if((Dead_timer += Time.deltaTime) >= 2){
		// Example: level 10 gives 2000 * GOLD_JC gold, truncated to int.
		Game.Gold += (int)(200 * Lv_temp * Game.GOLD_JC);
		AppStore.Soul += 300;
		
		Game.Hero_CS ++;
		
		Instantiate (Soul_effect, transform.position, transform.rotation);
		
		// Decrements the counter matching Fuben 1 to 13; any other value changes no counter.
		switch (Game.Fuben)
		
				{    
				case 1:
				Game.Hero_1 --;
					break;
				case 2:
				Game.Hero_2 --;
					break;
				case 3:
				Game.Hero_3 --;
					break;
				case 4:
				Game.Hero_4 --;
					break;
				case 5:
				Game.Hero_5 --;
					break;
				case 6:
				Game.Hero_6 --;
					break;
				case 7:
				Game.Hero_7 --;
					break;
				case 8:
				Game.Hero_8 --;
					break;
				case 9:
				Game.Hero_9 --;
					break;
				case 10:
				Game.Hero_10 --;
					break;
				case 11:
				Game.Hero_11 --;
					break;
				case 12:
				Game.Hero_12 --;
					break;
				case 13:
				Game.Hero_13 --;
					break;
				
				}
				
				
				// Example at level 10: 1000*10*16 = 160000 * EXP_JC. Map_Mun 1 pays each warrior
				// whose Battle is 1 and Dead is 0; values 2 to 7 each pay one warrior
				// unconditionally; other values pay no one.
				switch (Game.Map_Mun)
    
				{    
				case 0:
					break;
				case 1:
					if(Warrior_DevilMaid.Battle == 1){
						if(Warrior_DevilMaid.Dead == 0){
						Warrior_DevilMaid.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
					}

					if(Warrior_DragonLady.Battle == 1){
						if(Warrior_DragonLady.Dead == 0){
						Warrior_DragonLady.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
					}

					if(Warrior_DarkSwordsman.Battle == 1){
						if(Warrior_DarkSwordsman.Dead == 0){
						Warrior_DarkSwordsman.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
					}

					if(Warrior_Baphomet.Battle == 1){
						if(Warrior_Baphomet.Dead == 0){
						Warrior_Baphomet.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
					}

					if(Warrior_Dullahan.Battle == 1){
						if(Warrior_Dullahan.Dead == 0){
						Warrior_Dullahan.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
					}

					if(Warrior_LionKing.Battle == 1){
						if(Warrior_LionKing.Dead == 0){
						Warrior_LionKing.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
					}
					
					break;
				case 2:
					Warrior_DevilMaid.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
					
					break;
				case 3:
					Warrior_DragonLady.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
				
					break;
				case 4:
					Warrior_DarkSwordsman.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
				
					break;
				case 5:
					Warrior_Baphomet.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
					
					break;
				case 6:
					Warrior_Dullahan.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
				
					break;
				case 7:
					Warrior_LionKing.Exp += (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
				
					break;
				
				}

		// Clears the flag Start set, once the rewards are paid.
		Npc.heroing = false;

		Instantiate (Tip_huode, transform.position, transform.rotation);

		Destroy (this.gameObject);				
				
			}
			
		}

// Attack logic runs only while alive. Map_Mun 0 matches neither branch, so the enemy never attacks
// there.
if(Dead == false){

// 1vs1

if(Game.Map_Mun == 1){

// HitCd accumulates across frames and is reset only when an attack fires.
if(( HitCd += Time.deltaTime) >= HitCd_temp){

Hiting = true;

			switch (Hit_Mun)
				
				{    
				case 1:
				//攻击1
				
				Npc_Animator.Play("Hit1");

				// Hit_temp chooses the target point: 1 is the player and 2 is the warrior. Without
				// a warrior, it is always the player.
				if(WARRIOR_Csys.HaveWarrior == false){
				Hit_temp = 1;
						}

				if(WARRIOR_Csys.HaveWarrior == true){
					Hit_temp = Random.Range(1,3);
				}

				if(Hit_temp == 1){
				//普通攻击
				
				Game.Npc_Attack_temp = Attack;
				Game.Npc_Crit = 80;
				Game.Npc_Hitrate = 100;
				
				// Player.Hit_PlayerDian is used directly as a position.
				Instantiate (Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
				
				Instantiate (HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
				
				Instantiate (Say_Hit, transform.position, transform.rotation);


				
				HitCd = 0;
				
				HitCd_temp = Random.Range(3,6);
				
				Hit_Mun = Random.Range(1,3);
				
					}

				if(Hit_temp == 2){
					//普通攻击
					
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = 80;
					Game.Npc_Hitrate = 100;
					
					// Same stats as the player case; only the effect position moves to the
					// warrior's point.
					Instantiate (Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
					
					Instantiate (HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
					
					Instantiate (Say_Hit, transform.position, transform.rotation);
					
					
					
					HitCd = 0;
					
					HitCd_temp = Random.Range(3,6);
					
					Hit_Mun = Random.Range(1,3);
					
				}
				
				break;
				case 2:
				//攻击2
				Npc_Animator.Play("Hit2");

				if(WARRIOR_Csys.HaveWarrior == false){
					Hit_temp = 1;
				}

				if(WARRIOR_Csys.HaveWarrior == true){
					Hit_temp = Random.Range(1,3);
				}
				
				if(Hit_temp == 1){
					// The second attack doubles Attack and sets a longer next cooldown of 5 to 7
					// seconds. Its effect spawns at the prefab's own position.
					Game.Npc_Attack_temp = Attack * 2;
					Game.Npc_Crit = 80;
					Game.Npc_Hitrate = 100;
					
					Instantiate (Hit_effect2, Hit_effect2.transform.position, Hit_effect2.transform.rotation);
					
					Instantiate (HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
					
					Instantiate (Say_Hit, transform.position, transform.rotation);


					
					HitCd = 0;
					
					HitCd_temp = Random.Range(5,8);
					
					Hit_Mun = Random.Range(1,3);
					
				}
				
				if(Hit_temp == 2){
					Game.Npc_Attack_temp = Attack * 2;
					Game.Npc_Crit = 80;
					Game.Npc_Hitrate = 100;
					
					Instantiate (Hit_effect2, Hit_effect2.transform.position, Hit_effect2.transform.rotation);
					
					Instantiate (HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
					
					Instantiate (Say_Hit, transform.position, transform.rotation);
					
					
					
					HitCd = 0;
					
					HitCd_temp = Random.Range(5,8);
					
					Hit_Mun = Random.Range(1,3);
				}
				
				break;
				}

			}
		}


// FuBen

if(Game.Map_Mun != 0 && Game.Map_Mun != 1){

// Outside the 1vs1 map there is no target choice, and the first attack's effect always spawns at
// the Hit_WarriorFuBen_Dian point.
if(( HitCd += Time.deltaTime) >= HitCd_temp){
				
				Hiting = true;
				
				switch (Hit_Mun)
				
				{    
				case 1:
					//攻击1
					
					Npc_Animator.Play("Hit1");
					//普通攻击
					
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = 80;
					Game.Npc_Hitrate = 100;
					
					Instantiate (Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
					
					Instantiate (HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
					
					Instantiate (Say_Hit, transform.position, transform.rotation);
					
					HitCd = 0;
					
					HitCd_temp = Random.Range(3,6);
					
					Hit_Mun = Random.Range(1,3);
					
					break;
				case 2:
					//攻击2
					Npc_Animator.Play("Hit2");
					
					Game.Npc_Attack_temp = Attack * 2;
					Game.Npc_Crit = 80;
					Game.Npc_Hitrate = 100;
					
					Instantiate (Hit_effect2, Hit_effect2.transform.position, Hit_effect2.transform.rotation);
					
					Instantiate (HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
					
					Instantiate (Say_Hit, transform.position, transform.rotation);

					HitCd = 0;
					
					HitCd_temp = Random.Range(5,8);
					
					Hit_Mun = Random.Range(1,3);
					
					break;
				}
				
			}

		}
		}

		// Hiting stays true for one second after an attack. Hits taken in that window don't play
		// the BeHit animation or spawn Say_BeHit.
		if(Hiting == true){
			
			if((Hit_timer += Time.deltaTime) >= 1){
				Hiting = false;
				
				Hit_timer = 0;
			}
			
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		
		// Both rolls are 0 to 100 inclusive. A roll at or below Player.Hitrate hits, so a Hitrate
		// of 100 always hits. A crit roll at or below Player.Crit deals 1.5 times damage,
		// truncated: 1001 becomes 1501.
		if(other.tag == "PlayerHit"){
			
			if(Hiting == false){
				Npc_Animator.Play("BeHit");
				Instantiate (Say_BeHit, transform.position, transform.rotation);
			}
			
			Behit_Hitrate_temp = Random.Range(0, 101);
			
			if(Behit_Hitrate_temp <= Player.Hitrate){
				
				Behit_Crit_temp = Random.Range(0, 101);
				
				if(Behit_Crit_temp > Player.Crit){
					Hp = Hp - Player.Attack_temp;
					
					// In this file HP_BeHit.temp is 0 for a normal hit, 1 for a crit, 2 for a heal
					// and 3 for a miss, set together with the popup text.
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				
				if(Behit_Crit_temp <= Player.Crit){
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
				
			}
			
			if(Behit_Hitrate_temp > Player.Hitrate){
				
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			
			// The popup is spawned after the static text and type are set, so it is created with
			// this hit's values.
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}

		// Same rolls as the player case but against the Game.Warrior_* stats.
		if(other.tag == "WarriorHit"){
			
			if(Hiting == false){
				Npc_Animator.Play("BeHit");
				Instantiate (Say_BeHit, transform.position, transform.rotation);
			}
			
			Behit_Hitrate_temp = Random.Range(0, 101);
			
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate){
				
				Behit_Crit_temp = Random.Range(0, 101);
				
				if(Behit_Crit_temp > Game.Warrior_Crit){
					Hp = Hp - Game.Warrior_Attack_temp;
					
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				
				if(Behit_Crit_temp <= Game.Warrior_Crit){
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
				
			}
			
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate){
				
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}

		// NpcHit heals by 1.5 times Game.Npc_Attack_temp, the value last written by any enemy
		// attack, including this one. Hp is clamped to HpMax, but the popup shows the unclamped
		// amount: 5795 gives +8692.
		if(other.tag == "NpcHit"){
			
			Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
			
			HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
			HP_BeHit.temp = 2;
			
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
	}
}

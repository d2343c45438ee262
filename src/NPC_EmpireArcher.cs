/*
 * Runs one enemy unit. Start rolls a level and a rarity tier, tints the name label and tier
 * overlays, and derives HP and attack from both. Each frame, Update redraws the health bar. Once
 * HP reaches zero it plays a timed death that pays out rewards; otherwise it counts down a random
 * cooldown and attacks. OnTriggerEnter2D applies damage from PlayerHit and WarriorHit colliders,
 * rolling hit and crit against the attacker's stats, and applies healing from NpcHit colliders.
 * Every outcome is written to the static HP_BeHit fields just before an Hp_Behit popup is
 * instantiated.
 */
using UnityEngine;

public class NPC_EmpireArcher : MonoBehaviour {
	
	//基础属性
	int Lv_temp;
	int SLv_temp;
	int SLv;
	string Name;
	public GameObject Name_label;
	int Hp;
	int HpMax;
	int Attack;
	
	//血条相关
	public GameObject Hp_bar;
	public GameObject Hp_Behit;
	float Hp_Ui_bar;
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;
	
	//死亡相关
	bool Dead;
	float Dead_timer;
	public Animator Npc_Animator;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	bool NpcSC;
	
	//攻击相关
	float HitCd;
	int HitCd_temp;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;
	
	void Start () {
		
		// Both rolls fall in 1..100 because the integer Random.Range excludes its upper bound. The
		// tier checks below turn SLv_temp into four bands: 1–67 gives tier 1 (67%), 68–87 gives
		// tier 2 (20%), 88–97 gives tier 3 (10%) and 98–100 gives tier 4 (3%).
		SLv_temp = Random.Range(1, 101);
		Lv_temp = Random.Range(1, 101);
		Name = "帝国弓箭手";
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
		
		
		//稀有度等级赋值
		if (SLv_temp <= 67){
			SLv = 1;
		}
		if (SLv_temp > 67 && SLv_temp <= 87){
			SLv = 2;
		}
		if (SLv_temp > 87 && SLv_temp <= 97){
			SLv = 3;
		}
		if (SLv_temp > 97){
			SLv = 4;
		}
		
		// Alpha 0 hides an overlay sprite. Tier 2 shows only BY_effect, tier 3 shows HJ_effect,
		// and tier 4 shows both HJ_effect and CS_effect.
		switch(SLv){
		case 1: 
			Name_label.GetComponent<TextMesh>().color = new Color(1, 1, 1, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			break;
		case 2: 
			Name_label.GetComponent<TextMesh>().color = new Color(0, 0.8f, 0.2f, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			break;
		case 3: 
			Name_label.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			break;
		case 4: 
			Name_label.GetComponent<TextMesh>().color = new Color(1, 0, 0.7f, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
			break;
		}
		
		//怪物属性（依等级和稀有等级而浮动）
		HpMax = 99 + 50 * Lv_temp * SLv * SLv; 
		// Stats grow with level times tier squared. For example, at level 10 and tier 3, HpMax is
		// 99 + 50·10·9 = 4599 and Attack is 18 + 6·10·9 = 558.
		Hp = HpMax;
		Attack = 18 + 6 * Lv_temp * SLv * SLv;
		
		//打击相关概率
		HitCd_temp = Random.Range(1, 4);
		// The first attack waits 1, 2 or 3 seconds. The warrior target point is looked up by name
		// in the scene, which replaces any value set in the inspector.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
		
		
	}
	
	
	void Update () {
		
		// Hp can drop below zero from a hit, so the clamp keeps the bar's x scale within 0..1.
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0.00f, 1.00f), 0.8f, 1.00f);
		
		//im die
		if (Hp <= 0){
			
			// This block repeats every frame while Hp <= 0, until the two-second timer runs out.
			// Removing the box collider stops this object from receiving further trigger hits
			// through it.
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			Destroy(GetComponent<BoxCollider2D>());
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			
			// NpcSC makes the NPC and Blood spawns happen once, even though this block repeats.
			if (!NpcSC){
				if (Game.Hero_13 > 0){
					Instantiate (NPC,transform.position,transform.rotation);
				}
				Instantiate(Blood,transform.position,transform.rotation);
				NpcSC = true;
			}
			
			Dead_timer = Dead_timer + Time.deltaTime;
			// Rewards are paid exactly once, because the object is destroyed at the end of this
			// same branch.
			if (Dead_timer >= 2){
				
				// Gold is truncated to an int. Tier 2 at level 10 with GOLD_JC 1.5 gives 15. Tier
				// 1 at level 5 with GOLD_JC 1 gives 1.5, which becomes 1.
				switch(SLv){
				case 1: 
					Game.Gold = Game.Gold + (int)(0.3 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul ++;
					Game.Hero_QT ++;
				break;
				case 2: 
					Game.Gold = Game.Gold + (int)(1 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 2;
					Game.Hero_BY ++;
				break;
				case 3: 
					Game.Gold = Game.Gold + (int)(30 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 5;
					Game.Hero_HJ ++;
				break;
				case 4: 
					Game.Gold = Game.Gold + (int)(100 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 20;
					Game.Hero_CS ++;
				break;
				}
				
				Instantiate (Soul_effect,transform.position,transform.rotation);
				
				// Decrements the Hero counter that matches Game.Fuben. Values outside 1..13 change
				// nothing.
				switch(Game.Fuben){
				case 1: Game.Hero_1 --; break;
				case 2: Game.Hero_2 --; break;
				case 3: Game.Hero_3 --; break;
				case 4: Game.Hero_4 --; break;
				case 5: Game.Hero_5 --; break;
				case 6: Game.Hero_6 --; break;
				case 7: Game.Hero_7 --; break;
				case 8: Game.Hero_8 --; break;
				case 9: Game.Hero_9 --; break;
				case 10: Game.Hero_10 --; break;
				case 11: Game.Hero_11 --; break;
				case 12: Game.Hero_12 --; break;
				case 13: Game.Hero_13 --; break;
				}
				
				// Experience is 18·level·tier²·EXP_JC, truncated; level 10, tier 2 and EXP_JC 1
				// give 720. On map 1, every warrior with Battle 1 and Dead 0 receives the full
				// amount rather than a share. Maps 2–7 credit a single warrior without checking
				// those flags. Map 0 and any other value credit no one.
				switch(Game.Map_Mun){
				case 0: break;
				case 1: 
					if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0){
						Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0){
						Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0){
						Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0){
						Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0){
						Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0){
						Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
				break;
				case 2: Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
				case 3: Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
				case 4: Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
				case 5: Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
				case 6: Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
				case 7: Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
				}
				
				// Destroy takes effect after this frame, so the rest of Update still runs. Dead is
				// already true, though, so the attack code is skipped.
				Instantiate (Tip_huode,transform.position,transform.rotation);
				Destroy (gameObject);
			}
		}
		
		
		//想打我，没门！死亡别打我……
		if (!Dead){
			
			// On map 1 the threshold is shortened by half a second, so attacks come every 0.5, 1.5
			// or 2.5 seconds. Other maps use the full 1–3 seconds, and map 0 never attacks.
			if (Game.Map_Mun == 1){
				HitCd = HitCd + Time.deltaTime;
				if(HitCd >= HitCd_temp - 0.5f ){
					Npc_Animator.Play ("Hit");
					// These Game fields are shared statics. Each attacking NPC overwrites them, so
					// they hold the values of whichever NPC attacked last.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
		
					// With no warrior present, the player is always the target. Otherwise the
					// target is a coin flip between 1 (player) and 2 (warrior). Since Hit_temp is
					// always 1 or 2, one of the branches below always resets the cooldown.
					if (!WARRIOR_Csys.HaveWarrior){
						Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior){
						Hit_temp = Random.Range(1, 3);
					}

					if (Hit_temp == 1){
						Instantiate(Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						
						HitCd = 0;
						HitCd_temp = Random.Range(1, 4);
					}
					if (Hit_temp == 2){
						Instantiate(Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);

						HitCd = 0;
						HitCd_temp = Random.Range(1, 4);
					}
				}
			}
			
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1){
				HitCd = HitCd + Time.deltaTime;
				if(HitCd >= HitCd_temp){
					Npc_Animator.Play ("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
		
					// Maps other than 0 and 1 always aim at the warrior point found by name in
					// Start.
					Instantiate(Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
					Instantiate(Say_Hit,transform.position,transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range(1, 4);
				}
			}
		}
		
	}
	
	
	void OnTriggerEnter2D (Collider2D other){
		
		//我被屠！伤害表现出来！
		if (other.tag =="PlayerHit"){
			Npc_Animator.Play("BeHit");
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			// The roll covers 0..100, 101 values, and it hits when the roll is at most
			// Player.Hitrate. A Hitrate of 50 hits on 51 values, and 100 or more always hits. A
			// second roll at or below Crit deals 1.5× damage, truncated, so 25 becomes 37.
			// HP_BeHit.temp is 0 for a normal hit, 1 for a crit and 3 for a miss.
			Behit_Hitrate_temp = Random.Range(0, 101);
			if (Behit_Hitrate_temp <= Player.Hitrate){
				Behit_Crit_temp = Random.Range(0, 101);
				if (Behit_Crit_temp > Player.Crit){
					Hp = Hp - Player.Attack_temp;
					HP_BeHit.BeHit = "-" + (Player.Attack_temp).ToString();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Player.Crit){
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate){
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		if (other.tag =="WarriorHit"){
			Npc_Animator.Play("BeHit");
			// Uses the same hit and crit rules as the player branch, but against the Game warrior
			// statistics.
			Behit_Hitrate_temp = Random.Range(0, 101);
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate){
				Behit_Crit_temp = Random.Range(0, 101);
				if (Behit_Crit_temp > Game.Warrior_Crit){
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + (Game.Warrior_Attack_temp).ToString();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Game.Warrior_Crit){
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate){
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		//其他怪物攻击弹出的治疗效果
		if (other.tag == "NpcHit"){
			// Healing adds the last attacking NPC's Attack, capped at HpMax. The popup shows that
			// full amount, not the HP actually restored. temp 2 marks the popup as a heal.
			Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
			HP_BeHit.BeHit = "+" + (Game.Npc_Attack_temp).ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
	}
}

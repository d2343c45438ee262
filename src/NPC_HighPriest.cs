/*
 * Runs a boss-type enemy fixed at the top rarity tier. Its level is rolled in Start, and its HP
 * and attack also grow with the square of Game.Fuben. Update redraws the HP bar and, once HP
 * reaches zero, runs the delayed death and reward sequence. Otherwise it alternates between two
 * randomly chosen attacks on a cooldown, publishing its stats through shared Game fields. Each
 * attack spawns a launch effect at HitDian, plus a hit effect on each Npc_Csys slot whose matching
 * Pointer reports HaveNpc. The Hiting flag stays up for one second after an attack, so
 * OnTriggerEnter2D still applies damage but does not replace the attack animation with BeHit.
 */
using UnityEngine;

public class NPC_HighPriest : MonoBehaviour {
	private int Lv_temp;
	/// <summary>
	/// Always 4 here, so every SLv² factor below equals 16.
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
	bool Dead;
	float Dead_timer;
	public Animator Npc_Animator;
	private int Attack;
	private float HitCd;
	private int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	bool NpcSC;
	public GameObject Hit_effect1;
	public GameObject HitFire_effect1;
	public GameObject Hit_effect2;
	public GameObject HitFire_effect2;
	public GameObject HitDian;
	private int Hit_temp;
	/// <summary>
	/// Slots 0–4 pair with Pointer_1 to Pointer_5. An attack reads each slot whose pointer reports
	/// HaveNpc.
	/// </summary>
	public GameObject[] Npc_Csys;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;
	/// <summary>
	/// Selects the next attack, 1 or 2. It is redrawn after each attack.
	/// </summary>
	int Hit_Mun;
	/// <summary>
	/// Raised when an attack starts. The Hiting block in Update clears it once Hit_timer passes one
	/// second.
	/// </summary>
	bool Hiting;
	float Hit_timer;
	// Use this for initialization
	void Start () 
	{
		//Lv
		Lv_temp = Random.Range(1,101);
		//Name
		Name = "大祭司";
		Name_label.GetComponent<TextMesh>().text = "Lv."+Lv_temp+" "+Name;
		//稀有度
		SLv = 4;
		Name_label.GetComponent<TextMesh>().color = new Color(1,0,0.7f,1);
		BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		//Hp,攻击.......
		HpMax = 9990 * Game.Fuben * Game.Fuben + 500 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		Attack = 225 * Game.Fuben * Game.Fuben + 40 * Lv_temp * SLv * SLv;
		// The first attack waits 2–4 s. Later cooldowns are drawn from 5–9 s.
		HitCd_temp = Random.Range(2,5);
		Hit_Mun = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () 
	{
		//ui血条
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3(	Mathf.Clamp(Hp_Ui_bar,0f,1f)	,0.8f,1);
		//死亡
		if(Hp <= 0){
			Dead = true;
			Hp = 0;
			Npc_Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			if(NpcSC == false){
				if(Game.Hero_13 > 0){
					Instantiate (NPC, transform.position, transform.rotation);
				}
				Instantiate (Blood, transform.position, transform.rotation);
				NpcSC = true;
			}
			// After two seconds this pays 200 × Lv × GOLD_JC gold (truncated), 50 souls and one
			// Hero_CS. Experience below is 100 × Lv × 16 × EXP_JC, e.g. 16000 at Lv 10 with EXP_JC
			// 1.
			if((Dead_timer += Time.deltaTime) >= 2f){
				Game.Gold += (int)(200*Lv_temp*Game.GOLD_JC);
				AppStore.Soul += 50;
				Game.Hero_CS ++;
				Instantiate (Soul_effect, transform.position, transform.rotation);
				switch(Game.Fuben){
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
				// Map 1 pays every warrior with Battle 1 and Dead 0, maps 2–7 each pay one fixed
				// warrior, and other maps pay none.
				switch(Game.Map_Mun){
				  case 0:
					break;
				  case 1:
					if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0){
						Warrior_DevilMaid.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0){
						Warrior_DragonLady.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0){
						Warrior_DarkSwordsman.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0){
						Warrior_Baphomet.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0){
						Warrior_Dullahan.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0){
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
				// Destroying the object ends the per-frame death branch, so the rewards are paid
				// only once.
				Destroy(gameObject);
			}
		}
		
		//Hit
		if(Dead == false){
			if((HitCd += Time.deltaTime) >= HitCd_temp){
				Hiting = true;
				// Attack 1 uses the base attack. Attack 2 uses 1.5 times it, truncated, so 7300
				// becomes 10950.
				switch(Hit_Mun){
				  case 1:
					Npc_Animator.Play("Hit1");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
					Instantiate (Say_Hit, transform.position, transform.rotation);
					//Hit_Object
					if(Pointer_1.HaveNpc){
						Instantiate (Hit_effect1, Npc_Csys[0].transform.position, Hit_effect1.transform.rotation);
					}
					if(Pointer_2.HaveNpc){
						Instantiate (Hit_effect1, Npc_Csys[1].transform.position, Hit_effect1.transform.rotation);
					}
					if(Pointer_3.HaveNpc){
						Instantiate (Hit_effect1, Npc_Csys[2].transform.position, Hit_effect1.transform.rotation);
					}
					if(Pointer_4.HaveNpc){
						Instantiate (Hit_effect1, Npc_Csys[3].transform.position, Hit_effect1.transform.rotation);
					}
					if(Pointer_5.HaveNpc){
						Instantiate (Hit_effect1, Npc_Csys[4].transform.position, Hit_effect1.transform.rotation);
					}
					// Both cases reset the cooldown and redraw Hit_Mun, so each attack's choice is
					// independent of the last.
					HitCd = 0;
					HitCd_temp = Random.Range(5,10);
					Hit_Mun = Random.Range(1,3);
					break;
				  case 2:
					Npc_Animator.Play("Hit2");
					Game.Npc_Attack_temp = (int)(Attack*1.5);
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
					Instantiate (Say_Hit, transform.position, transform.rotation);
					//Hit_Object
					if(Pointer_1.HaveNpc){
						Instantiate (Hit_effect2, Npc_Csys[0].transform.position, Hit_effect2.transform.rotation);
					}
					if(Pointer_2.HaveNpc){
						Instantiate (Hit_effect2, Npc_Csys[1].transform.position, Hit_effect2.transform.rotation);
					}
					if(Pointer_3.HaveNpc){
						Instantiate (Hit_effect2, Npc_Csys[2].transform.position, Hit_effect2.transform.rotation);
					}
					if(Pointer_4.HaveNpc){
						Instantiate (Hit_effect2, Npc_Csys[3].transform.position, Hit_effect2.transform.rotation);
					}
					if(Pointer_5.HaveNpc){
						Instantiate (Hit_effect2, Npc_Csys[4].transform.position, Hit_effect2.transform.rotation);
					}
					HitCd = 0;
					HitCd_temp = Random.Range(5,10);
					Hit_Mun = Random.Range(1,3);
					break;
				}
			}
		}
		//Hiting
		if(Hiting){
			// Hit_timer counts only while Hiting is set and is zeroed when the flag clears, so
			// each attack gets a fresh one-second window.
			if((Hit_timer += Time.deltaTime) >= 1f){
				Hiting = false;
				Hit_timer = 0;
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "PlayerHit"){
			// While Hiting is set, BeHit is skipped so the attack animation keeps playing. Rolls,
			// damage and popups still apply.
			if(Hiting == false){
				Npc_Animator.Play("BeHit");
			}
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			// A hit needs a 0–100 roll at most Player.Hitrate. A second roll at most Player.Crit
			// makes it a crit, which deals 1.5 times the attack, truncated.
			Behit_Hitrate_temp = Random.Range(0,101);
			//hit
			if(Behit_Hitrate_temp <= Player.Hitrate){
				Behit_Crit_temp = Random.Range(0,101);
				//普通
				if(Behit_Crit_temp > Player.Crit){
					Hp = Hp - Player.Attack_temp;
					// HP_BeHit.temp is set per case before Hp_Behit is spawned: 0 for normal, 1
					// for crit, 3 for miss and 2 for heal.
					HP_BeHit.BeHit = "-"+Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				//暴击
				if(Behit_Crit_temp <= Player.Crit){
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-"+((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			//miss
			if(Behit_Hitrate_temp > Player.Hitrate){
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		//Warrior_Hit
		if(other.tag == "WarriorHit"){
			if(Hiting == false){
				Npc_Animator.Play("BeHit");
			}
			Behit_Hitrate_temp = Random.Range(0,101);
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			//hit
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate){
				Behit_Crit_temp = Random.Range(0,101);
				//普通
				if(Behit_Crit_temp > Game.Warrior_Crit){
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-"+Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				//暴击
				if(Behit_Crit_temp <= Game.Warrior_Crit){
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-"+((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			//miss
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate){
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		//NPC_Hit
		if(other.tag == "NpcHit"){
			// Heals 1.2 times the last Game.Npc_Attack_temp, truncated, so 100 gives 120. The
			// result is clamped to HpMax, but the popup shows the unclamped amount.
			Hp = Mathf.Clamp (Hp +(int)(Game.Npc_Attack_temp*1.2), 0 ,HpMax);
			HP_BeHit.BeHit = "+"+((int)(Game.Npc_Attack_temp*1.2)).ToString();
			HP_BeHit.temp = 2;
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		
	}
}

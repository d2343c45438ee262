/*
 * Runs one randomly rolled enemy. Start rolls its level from 1 to 100 and a rarity tier, colours
 * the name label and tier sprites, and derives max HP and attack from both. Each Update redraws
 * the HP bar and, once HP reaches zero, runs the delayed death and reward sequence. Otherwise it
 * fires a timed attack: it writes its stats into shared Game fields and spawns a hit effect at a
 * target point chosen by Game.Map_Mun. OnTriggerEnter2D applies incoming hits by collider tag,
 * rolling hit and crit chances, and posts the shown number through HP_BeHit.
 */
using UnityEngine;

public class NPC_HierodulaSanctions : MonoBehaviour {
	/// <summary>
	/// Rolled once in Start. It scales HP, attack, gold and experience, and it is also published as
	/// this NPC's crit and hit rate when it attacks.
	/// </summary>
	private int Lv_temp;
	private int SLv_temp;
	/// <summary>
	/// Rarity tier from 1 to 4. HP, attack and experience use it squared, so tier 4 multiplies the
	/// level term by 16.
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
	/// <summary>
	/// Seconds since the last attack. It is compared against HitCd_temp, a whole number of seconds
	/// (3 or 4) that is redrawn after every attack.
	/// </summary>
	private float HitCd;
	private int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Guards the one-time spawn of NPC and Blood, because the death branch runs on every frame
	/// until the delay ends.
	/// </summary>
	bool NpcSC;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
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
	void Start () 
	{
		// Integer Random.Range excludes its upper bound, so this yields 1 to 100.
		SLv_temp = Random.Range(1,101);
		//Lv
		Lv_temp = Random.Range(1,101);
		//Name
		Name = "巨斧制裁者";
		Name_label.GetComponent<TextMesh>().text = "Lv."+Lv_temp+" "+Name;
		//稀有度
		if(SLv_temp <= 67){
			SLv = 1;
		}
		if(SLv_temp > 67 && SLv_temp <= 87){
			SLv = 2;
		}
		if(SLv_temp > 87 && SLv_temp <= 97 ){
			SLv = 3;
		}
		if(SLv_temp > 97){
			SLv = 4;
		}
		// Sprites are shown by alpha: tier 2 shows BY, tier 3 shows HJ, and tier 4 shows both HJ
		// and CS.
		switch(SLv){
		  case 1:
			Name_label.GetComponent<TextMesh>().color = new Color(1,1,1,1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			break;
		  case 2:
			Name_label.GetComponent<TextMesh>().color = new Color(0,0.8f,0.2f,1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			break;
		  case 3:
			Name_label.GetComponent<TextMesh>().color = new Color(1,0.8f,0,1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			break;
		  case 4:
			Name_label.GetComponent<TextMesh>().color = new Color(1,0,0.7f,1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			break;
		}
		//Hp,攻击.......
		HpMax = 199 + 220 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		Attack = 38 + 22 * Lv_temp * SLv * SLv;
		HitCd_temp = Random.Range(3,5);
		// Looked up by scene name, replacing any assigned value. It is the attack target on maps
		// other than 0 and 1.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () 
	{
		//ui血条
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		// The fraction is clamped to 0–1, so negative or excess HP cannot push the bar past its
		// limits.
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
			// The extra NPC spawn depends only on Game.Hero_13 being positive, whatever the
			// current Game.Fuben.
			if(NpcSC == false){
				if(Game.Hero_13 > 0){
					Instantiate (NPC, transform.position, transform.rotation);
				}
				Instantiate (Blood, transform.position, transform.rotation);
				NpcSC = true;
			}
			// Rewards wait until two seconds of frame time have accumulated, so the Dead animation
			// plays before Destroy.
			if((Dead_timer += Time.deltaTime) >= 2f){
				// Gold is tier factor × Lv × Game.GOLD_JC, truncated. For example, tier 3 at Lv 10
				// with GOLD_JC 1 gives 300 gold and 5 souls.
				switch(SLv){
				  case 1:
					Game.Gold += (int)(0.3*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 1;
					Game.Hero_QT ++;
					break;
				  case 2:
					Game.Gold += (int)(1*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 2;
					Game.Hero_BY ++;
					break;
				  case 3:
					Game.Gold += (int)(30*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 5;
					Game.Hero_HJ ++;
					break;
				  case 4:
					Game.Gold += (int)(100*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 20;
					Game.Hero_CS ++;
					break;
				}
				Instantiate (Soul_effect, transform.position, transform.rotation);
				// Decrements the counter for the current Game.Fuben (1–13). Any other value
				// changes no counter.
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
				// Experience is 38 × Lv × SLv² × Game.EXP_JC, e.g. 1520 at Lv 10, tier 2, EXP_JC
				// 1. Map 1 pays every warrior with Battle 1 and Dead 0, maps 2–7 each pay one
				// fixed warrior, and other maps pay none.
				switch(Game.Map_Mun){
				  case 0:
					break;
				  case 1:
					if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0){
						Warrior_DevilMaid.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0){
						Warrior_DragonLady.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0){
						Warrior_DarkSwordsman.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0){
						Warrior_Baphomet.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0){
						Warrior_Dullahan.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0){
						Warrior_LionKing.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					break;
				  case 2:
					Warrior_DevilMaid.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				  case 3:
					Warrior_DragonLady.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				  case 4:
					Warrior_DarkSwordsman.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				  case 5:
					Warrior_Baphomet.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				  case 6:
					Warrior_Dullahan.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				  case 7:
					Warrior_LionKing.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				}
				Instantiate (Tip_huode, transform.position, transform.rotation);
				// Destroying the object ends the death branch, so the rewards above are granted
				// only once.
				Destroy(gameObject);
			}
		}
		//Hit
		if(Dead == false){
			if(Game.Map_Mun == 1){
				// On map 1 the attack fires half a second early, e.g. at 2.5 s when HitCd_temp is
				// 3.
				if((HitCd += Time.deltaTime) >= HitCd_temp-0.5f){
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// Without a warrior the target is always the player. With one,
					// Random.Range(1,3) picks the player (1) or the warrior (2) evenly.
					if(WARRIOR_Csys.HaveWarrior == false){
						Hit_temp = 1;
					}
					if(WARRIOR_Csys.HaveWarrior == true){
						Hit_temp = Random.Range(1,3);
					}
					if(Hit_temp == 1){
						Instantiate (Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(3,5);
					}
					if(Hit_temp == 2){
						Instantiate (Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(3,5);
					}
				}
			}
			// Map 0 never attacks. Any map other than 0 and 1 aims at Hit_WarriorFuBen_Dian on the
			// full cooldown.
			if(Game.Map_Mun != 0 && Game.Map_Mun != 1){
				if((HitCd += Time.deltaTime) >= HitCd_temp){
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
					Instantiate (Say_Hit, transform.position, transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range(3,5);
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "PlayerHit"){
			Npc_Animator.Play("BeHit");
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			// A hit needs a 0–100 roll at most Player.Hitrate, so a rate of 100 or more always
			// hits. A second roll at most Player.Crit makes the hit a crit.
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
					// A crit deals 1.5 times the attack, truncated, so 101 becomes 151. The popup
					// uses the same expression.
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
			Npc_Animator.Play("BeHit");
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
			// Heals by the value last written to Game.Npc_Attack_temp, which attacking NPCs also
			// write. The result is clamped to HpMax, but the popup still shows the full amount.
			Hp = Mathf.Clamp (Hp +Game.Npc_Attack_temp, 0 ,HpMax);
			HP_BeHit.BeHit = "+"+Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		
	}
}

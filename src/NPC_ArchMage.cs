/*
 * Runs one enemy mage. Start rolls its level and scales health and attack by the shared Game.Fuben
 * value. Update redraws the health bar and, while alive, attacks every 3 to 5 seconds; once health
 * reaches zero it plays the death sequence, waits two seconds, pays gold, soul and experience, and
 * destroys itself. OnTriggerEnter2D applies damage or healing from tagged colliders and writes the
 * text to show into the static HP_BeHit fields. Game.Map_Mun picks the attack target and who gains
 * experience, and 0 disables both.
 */
using UnityEngine;

public class NPC_ArchMage : MonoBehaviour {
	
	//怪物等级
	int Lv_temp;
	
	//星级
	int SLv;
	
	//怪物名称
	string Name;
	
	//怪物名称框
	public GameObject Name_label;
	
	//怪物血量
	int Hp;
	
	//怪物血量上线
	int HpMax;
	
	//怪物血量框
	public GameObject Hp_bar;
	
	/// <summary>
	/// Fraction of health left, from 0 to 1, used as the bar's x scale.
	/// </summary>
	float Hp_Ui_bar;
	
	//怪物掉血框
	public GameObject Hp_Behit;
	
	//要掉多少血？
	int Behit_Hitrate_temp;
	/// <summary>
	/// Rolls from 0 to 100, compared with the attacker's hit rate and crit rate.
	/// </summary>
	int Behit_Crit_temp;
	
	//怪物被打常数
	bool Dead;
	/// <summary>
	/// Seconds since death; the rewards are paid and the object is removed when this reaches 2.
	/// </summary>
	float Dead_timer;
	
	//怪物动画组件
	public Animator Npc_Animator;
	
	//怪物攻击力
	int Attack;
	
	//怪物攻击间增cd
	float HitCd;
	
	//怪物攻击间增cd设置
	int HitCd_temp;
	
	//升天效果
	public GameObject Soul_effect;
	
	public GameObject NPC;
	
	public GameObject Blood;
	
	/// <summary>
	/// Guards the one-time spawns on death, since the death branch runs again on every frame until
	/// the object is destroyed.
	/// </summary>
	bool NpcSC;
	
	//怪物攻击特效
	public GameObject Hit_effect1;
	public GameObject Hit_effect2;
	public GameObject HitFire_effect1;
	public GameObject HitFire_effect2;
	
	public GameObject HitDian;
	
	/// <summary>
	/// 1 aims at the player's hit point and 2 at Hit_WarriorDian; this is only used when
	/// Game.Map_Mun is 1.
	/// </summary>
	int Hit_temp;
	
	//勇者遇到怪物
	public GameObject Hit_WarriorDian;
	/// <summary>
	/// Looked up by name in Start and used as the target on every map other than 0 and 1.
	/// </summary>
	GameObject Hit_WarriorFuBen_Dian;
	
	//怪物说话，动画，攻击
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	
	//血上限buff，护甲上限buff，状态上限
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	
	//怪物经验铜币掉落说明
	public GameObject Tip_huode;
	
	/// <summary>
	/// Picks the next attack: 1 plays Hit1 with normal attack, and 2 plays Hit2 with double attack.
	/// </summary>
	int Hit_Mun;
	/// <summary>
	/// True for one second after an attack starts, which stops incoming hits from replacing the
	/// attack animation with BeHit.
	/// </summary>
	bool Hiting;
	float Hit_timer;
	
	void Start () {
		// Random.Range on ints excludes the maximum, so the level is 1 to 100.
		Lv_temp = Random.Range(1, 101);
		Name = "星痕法师";
		Name_label.GetComponent<TextMesh>().text = "Lv."+Lv_temp+" "+Name;
		SLv = 4;
		Name_label.GetComponent<TextMesh>().color = new Color (1, 0, 0.7f, 1.0F);
		
		//血上限buff，护甲上限buff，状态上限
		BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
		HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 1);
		CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 1);
		
		// For example, with Fuben 2 and level 10 this gives 9990*4 + 600*10*16 = 135960. SLv is
		// squared, so 4 stars multiply the level term by 16.
		HpMax = 9990*Game.Fuben*Game.Fuben+600*Lv_temp*SLv*SLv;
		Hp = HpMax;
		
		// With the same Fuben 2 and level 10, this gives 35*4 + 18*10*16 = 3020.
		Attack = 35*Game.Fuben*Game.Fuben+18*Lv_temp*SLv*SLv;
		
		// Gives a cooldown of 3, 4 or 5 whole seconds.
		HitCd_temp = Random.Range(3, 6);
		
		Hit_Mun = Random.Range(1, 3);
		
		//勇者遇到怪物
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	void Update () {
		
		// Both values are cast to float so the division isn't integer division, which would give 0
		// for any Hp below HpMax.
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
		
		if(Hp <= 0)
		{
			Dead = true;
			Hp = 0;
			
			Npc_Animator.Play("Dead");
			
			// Removing the collider stops any more trigger hits on the dead enemy.
			Destroy(GetComponent<BoxCollider2D>());
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
			
			if(!NpcSC)
			{
				// The extra spawn only happens while the Fuben-13 counter is above zero.
				if(Game.Hero_13 > 0)
					Instantiate (NPC, transform.position, transform.rotation);
				
				Instantiate (Blood, transform.position, transform.rotation);
				
				NpcSC = true;
			}
			
			//怪物死一段时间然后消失
			Dead_timer += Time.deltaTime;
			if(Dead_timer >= 2)
			{
				//给玩家经验金币
				Game.Gold += (int)(200*Lv_temp*Game.GOLD_JC);
				
				AppStore.Soul += 50;
				
				Game.Hero_CS ++;
				
				Instantiate (Soul_effect, transform.position, transform.rotation);
				
				//网格数目更新，可用更改变量。
				switch(Game.Fuben){
				// Lowers the counter for the current Fuben from 1 to 13; any other value changes
				// none of them.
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
				
				switch(Game.Map_Mun)
				{
				case 0:
				break;
				
				// On map 1, each warrior that is in battle and not dead gets the full amount:
				// level 10 gives 100*10*16 = 16000 times EXP_JC.
				case 1:
				if(Warrior_DevilMaid.Battle == 1  &&  Warrior_DevilMaid.Dead == 0)
				{
					Warrior_DevilMaid.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				}
				if(Warrior_DragonLady.Battle == 1  &&  Warrior_DragonLady.Dead == 0)
				{
					Warrior_DragonLady.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				}
				if(Warrior_DarkSwordsman.Battle == 1  &&  Warrior_DarkSwordsman.Dead == 0)
				{
					Warrior_DarkSwordsman.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				}
				if(Warrior_Baphomet.Battle == 1  &&  Warrior_Baphomet.Dead == 0)
				{
					Warrior_Baphomet.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				}
				if(Warrior_Dullahan.Battle == 1  &&  Warrior_Dullahan.Dead == 0)
				{
					Warrior_Dullahan.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				}
				if(Warrior_LionKing.Battle == 1  &&  Warrior_LionKing.Dead == 0)
				{
					Warrior_LionKing.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				}
				break;
				
				case 2:
					// Maps 2 to 7 each reward one fixed warrior and don't check its Battle or Dead
					// flags.
					Warrior_DevilMaid.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				break;
				
				case 3:
					Warrior_DragonLady.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				break;
				
				case 4:
					Warrior_DarkSwordsman.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				break;
				
				case 5:
					Warrior_Baphomet.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				break;
				
				case 6:
					Warrior_Dullahan.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				break;
				
				case 7:
					Warrior_LionKing.Exp += (int)(100*Lv_temp*SLv*SLv*Game.EXP_JC);
				break;
				}
				
				Instantiate (Tip_huode, transform.position, transform.rotation);
				
				// Destroying the object ends the death sequence, so the rewards above are paid
				// once.
				Destroy(gameObject);
			}
		}
		
		//怪物（随机攻击1、2序列，3-5秒的时间间隔）
		if(!Dead)
		{
			// On map 1 each attack targets either the player or Hit_WarriorDian, but it can only
			// target the warrior while WARRIOR_Csys.HaveWarrior is true.
			if(Game.Map_Mun == 1)
			{
				HitCd += Time.deltaTime;
				if(HitCd >= HitCd_temp)
				{
					Hiting = true;
					switch(Hit_Mun){
					case 1:
						Npc_Animator.Play("Hit1");
						
						if(!WARRIOR_Csys.HaveWarrior)
						{
							Hit_temp = 1;
						}
						
						if(WARRIOR_Csys.HaveWarrior)
						{
							// Gives 1 or 2 with equal odds.
							Hit_temp = Random.Range(1, 3);
						}
						
						if(Hit_temp == 1)
						{
							// The attack's strength and its crit and hit chances are published
							// through static Game fields, not passed to the spawned effect.
							Game.Npc_Attack_temp = Attack;
							Game.Npc_Crit = 30;
							Game.Npc_Hitrate = 70;
							
							Instantiate (Hit_effect1,Player.Hit_PlayerDian,Hit_effect1.transform.rotation);
							
							Instantiate (Say_Hit, transform.position, transform.rotation);
							
							// The cooldown and the next attack type are only rolled again after an
							// attack fires.
							HitCd = 0;
							HitCd_temp = Random.Range(3, 6);
							Hit_Mun = Random.Range(1, 3);
						}
						
						if(Hit_temp == 2)
						{
							Game.Npc_Attack_temp = Attack;
							Game.Npc_Crit = 30;
							Game.Npc_Hitrate = 70;
							
							Instantiate (Hit_effect1,Hit_WarriorDian.transform.position,Hit_effect1.transform.rotation);
							
							Instantiate (Say_Hit, transform.position, transform.rotation);
							
							HitCd = 0;
							HitCd_temp = Random.Range(3, 6);
							Hit_Mun = Random.Range(1, 3);
						}
						break;
						
					case 2:
						Npc_Animator.Play("Hit2");
						
						if(!WARRIOR_Csys.HaveWarrior)
						{
							Hit_temp = 1;
						}
						
						if(WARRIOR_Csys.HaveWarrior)
						{
							Hit_temp = Random.Range(1, 3);
						}
						
						if(Hit_temp == 1)
						{
							Game.Npc_Attack_temp = Attack*2;
							Game.Npc_Crit = 30;
							Game.Npc_Hitrate = 70;
							
							Instantiate (Hit_effect2,Player.Hit_PlayerDian, Hit_effect2.transform.rotation);
							
							Instantiate (Say_Hit, transform.position, transform.rotation);
							
							HitCd = 0;
							HitCd_temp = Random.Range(3, 6);
							Hit_Mun = Random.Range(1, 3);
						}
						
						if(Hit_temp == 2)
						{
							Game.Npc_Attack_temp = Attack*2;
							Game.Npc_Crit = 30;
							Game.Npc_Hitrate = 70;
							
							Instantiate (Hit_effect2,Hit_WarriorDian.transform.position, Hit_effect2.transform.rotation);
							
							Instantiate (Say_Hit, transform.position, transform.rotation);
							
							HitCd = 0;
							HitCd_temp = Random.Range(3, 6);
							Hit_Mun = Random.Range(1, 3);
						}
						break;
					}
				}
			}
			
			if(Game.Map_Mun != 0 && Game.Map_Mun != 1)
			{
				HitCd += Time.deltaTime;
				if(HitCd >= HitCd_temp)
				{
					Hiting = true;
					switch(Hit_Mun){
					case 1:
						Npc_Animator.Play("Hit1");
						Game.Npc_Attack_temp = Attack;
						// On these maps, Hit1 uses the level as both crit and hit chance, while
						// Hit2 uses the fixed 30 and 70.
						Game.Npc_Crit = Lv_temp;
						Game.Npc_Hitrate = Lv_temp;
						
						Instantiate (Hit_effect1,Hit_WarriorFuBen_Dian.transform.position,Hit_effect1.transform.rotation);
						
						Instantiate (Say_Hit, transform.position, transform.rotation);
						
						HitCd = 0;
						HitCd_temp = Random.Range(3, 6);
						Hit_Mun = Random.Range(1, 3);
						break;
						
					case 2:
						Npc_Animator.Play("Hit2");
						Game.Npc_Attack_temp = Attack*2;
						Game.Npc_Crit = 30;
						Game.Npc_Hitrate = 70;
						
						Instantiate (Hit_effect2,Hit_WarriorFuBen_Dian.transform.position, Hit_effect2.transform.rotation);
						
						Instantiate (Say_Hit, transform.position, transform.rotation);
						
						HitCd = 0;
						HitCd_temp = Random.Range(3, 6);
						Hit_Mun = Random.Range(1, 3);
						break;
					}
				}
			}
		}
		
		//怪物攻击常数
		if(Hiting)
		{
			// Clears Hiting one second after an attack starts.
			Hit_timer += Time.deltaTime;
			if(Hit_timer >= 1)
			{
				Hiting = false;
				Hit_timer = 0;
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "PlayerHit")
		{
			if(!Hiting)
			{
				Npc_Animator.Play("BeHit");
				Instantiate (Say_BeHit, transform.position, transform.rotation);
			}
			
			// A hit lands when the roll is at most Player.Hitrate; with a Hitrate of 70 that is 71
			// of 101 outcomes.
			Behit_Hitrate_temp = Random.Range(0, 101);
			if(Behit_Hitrate_temp <= Player.Hitrate) //命中
			{
				Behit_Crit_temp = Random.Range(0, 101);
				// The crit roll is separate. Rolls above Crit do normal damage, and the rest do
				// 1.5 times, cut to an int: 3020 becomes 4530.
				if(Behit_Crit_temp > Player.Crit)
				{
					Hp = Hp - Player.Attack_temp;
					
					// HP_BeHit.temp is set to 0 for normal hits, 1 for crits, 2 for heals and 3
					// for misses, and is read together with BeHit.
					HP_BeHit.BeHit = "-"+Player.Attack_temp.ToString();
					
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Player.Crit)
				{
					Hp = Hp - (int)(Player.Attack_temp*1.5);
					
					HP_BeHit.BeHit = "-"+((int)(Player.Attack_temp*1.5)).ToString();
					
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Player.Hitrate)	//丢失
			{
				HP_BeHit.BeHit = "Miss";
				
				HP_BeHit.temp = 3;
			}
			
			// The floating damage text is spawned on hit and on miss alike.
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		
		// Works the same as the player branch but uses the warrior stats stored in Game.
		if(other.tag == "WarriorHit")
		{
			if(!Hiting)
			{
				Npc_Animator.Play("BeHit");
				Instantiate (Say_BeHit, transform.position, transform.rotation);
			}
			
			Behit_Hitrate_temp = Random.Range(0, 101);
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate) //命中
			{
				Behit_Crit_temp = Random.Range(0, 101);
				if(Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp - Game.Warrior_Attack_temp;
					
					HP_BeHit.BeHit = "-"+Game.Warrior_Attack_temp.ToString();
					
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp - (int)(Game.Warrior_Attack_temp*1.5);
					
					HP_BeHit.BeHit = "-"+((int)(Game.Warrior_Attack_temp*1.5)).ToString();
					
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate)	//丢失
			{
				HP_BeHit.BeHit = "Miss";
				
				HP_BeHit.temp = 3;
			}
			
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		
		if(other.tag == "NpcHit")
		{
			// An NpcHit collider heals by 1.5 times the last published Game.Npc_Attack_temp. The
			// result is clamped so health never goes above HpMax or below 0.
			Hp = Mathf.Clamp(Hp+(int)(Game.Npc_Attack_temp*1.5),0,HpMax);
			
			HP_BeHit.BeHit = "+"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
			
			HP_BeHit.temp = 2;
			
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
	}
}

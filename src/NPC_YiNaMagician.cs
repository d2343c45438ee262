/*
 * Drives one enemy spellcaster from spawn to removal. Start rolls its level and quality tier,
 * derives health and attack from both, and tints the name label and tier badges. While the monster
 * is alive, Update redraws the health bar and attacks on a random 2 to 4 second timer. Once health
 * reaches zero, Update plays the death sequence, waits two seconds, adds gold, souls and
 * experience to shared static counters, and destroys the monster. OnTriggerEnter2D applies hits
 * from the player and warriors, with hit and crit rolls, and heals the monster on NpcHit triggers.
 */
using UnityEngine;

public class NPC_YiNaMagician : MonoBehaviour {

	private int Lv_temp;		//怪物等级
	private int SLv_temp;		//初始化怪物品级
	/// <summary>
	/// Quality tier 1 to 4, set once in Start; it scales health, attack and experience, and picks
	/// the reward case.
	/// </summary>
	private int SLv;			//怪物品级
	private string Name;				//怪物昵称
	public GameObject Name_label;		//绑定怪物职称labe

	private int Hp;						//血量
	private int HpMax;					//血量最大值
	public GameObject Hp_bar;			//绑定英雄血条
	private float Hp_Ui_bar;			//血量

	public GameObject Hp_Behit;			//挂载英雄受击状态表

	private int  Behit_Hitrate_temp;	//命中选择
	private int  Behit_Crit_temp;		//暴击选择

	private bool Dead;					//死亡状态
	private float Dead_timer;			//死亡计时器
	public Animator Npc_Animator;		//怪物动画

	private int Attack;					//攻击力
	private float HitCd;				//攻速计时器
	/// <summary>
	/// Seconds between attacks, 2, 3 or 4, rerolled after each attack.
	/// </summary>
	private int HitCd_temp;				//攻速随机值

	public GameObject Soul_effect;		//挂载魂魄
	public GameObject NPC;				//挂载NPC
	public GameObject Blood;			//挂载血迹
	/// <summary>
	/// Guards the one-time spawn of NPC and Blood, because the death branch in Update runs every
	/// frame for two seconds.
	/// </summary>
	private bool NpcSC;					//是否生成
	public GameObject Hit_effect;		//挂载攻击特效
	public GameObject HitFire_effect;	//挂载攻击命火特效
	public GameObject HitDian;			//挂载攻击命火位置
	/// <summary>
	/// Attack target on map 1: 1 aims at the player's point, 2 at the warrior's point.
	/// </summary>
	private int Hit_temp;				//攻击挂其他英雄
	public GameObject Hit_WarriorDian;			//挂载攻击英雄位置
	public GameObject Hit_WarriorFuBen_Dian;	//挂载攻击副本英雄位置

	public GameObject Say_BeHit;		//挂载受击时说话
	public GameObject Say_Hit;			//挂载攻击时说话

	public GameObject BY_effect;		//挂载不移
	public GameObject HJ_effect;		//挂载回生
	public GameObject CS_effect;		//挂载穿刺
	public GameObject Tip_huode;		//挂载获得提示

	void Start ()
	{
		//初始化
	    SLv_temp = Random.Range (1, 101);	//品级权重选择
		// Random.Range with ints excludes the upper bound, so both rolls give 1 to 100.
		Lv_temp = Random.Range (1, 101);	//怪物1~100级
		Name = "伊娜团魔导士";						//名字
		
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;		//显示名字等级
		
		// The tier bands give 67, 20, 10 and 3 percent odds: a roll of 90 falls in 88 to 97 and
		// becomes tier 3.
		if (SLv_temp <= 67) {					//普通怪物
			SLv = 1;
		}		
		if (SLv_temp > 67 && SLv_temp <= 87) {	//黄金怪物
			SLv = 2;
		}
		if (SLv_temp > 87 && SLv_temp <= 97) {  //白金怪物
			SLv = 3;
		}		
		if (SLv_temp > 97) {					//红宝石怪物
			SLv = 4;
		}

		// Badges are shown or hidden through alpha only: tier 1 shows none, tier 2 shows BY, tier
		// 3 shows HJ, and tier 4 shows HJ and CS.
		switch (SLv) {
		case 1:
						Name_label.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f, 1f);	//白色
						BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//不移，无
						HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//回生，无
						CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//穿刺，无
						break;
		case 2:
						Name_label.GetComponent<TextMesh> ().color = new Color (0f, 0.8f, 0.2f, 1f);//绿色
						BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);	//不移，有
						HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//回生，无
						CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//穿刺，无
						break;
		case 3:
						Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0f, 1f);	//黄色
						BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//不移，无
						HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);	//回生，有
						CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//穿刺，无
					break;
		case 4:
						Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0f, 0.7f, 1f);	//紫色
						BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//不移，无
						HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);	//回生，有
						CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);	//穿刺，有
					break;
		}

		// Scales with level times tier squared: level 10 at tier 2 gives 99 + 35*10*4 = 1499.
		HpMax = 99 + 35 * Lv_temp * SLv * SLv;	//怪物血量
		Hp = HpMax;											//初始化血量

		// For the same level 10, tier 2 monster: 15 + 14*10*4 = 575.
		Attack = 15 + 14 * Lv_temp * SLv*SLv;		//怪物攻击力

		HitCd_temp = Random.Range (2, 5);		//初始化怪物攻速

		// Overrides any inspector value with a scene lookup by name; the dungeon attack branch in
		// Update reads its position.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");		//挂载副本英雄攻击位置
	}
	
	void Update ()
	{
		// Float division, so a half-full bar gives 0.5; the clamp keeps negative health from
		// flipping the bar.
		Hp_Ui_bar = (float)Hp/(float)(HpMax);
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8f, 1);

		// Runs on every frame once health is gone, so everything here up to the timer check
		// repeats each frame; Hp is pinned to 0 so the bar stays empty.
		if (Hp <= 0) {	//怪物是否死亡
			Dead = true;	
			Hp = 0;
			Npc_Animator.Play ("Dead");		//怪物播放死亡动画
			// Removing the collider stops further trigger hits on the corpse.
			Destroy(GetComponent<BoxCollider2D>());	//怪物尸体不留碰撞
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//不移，无
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//回生，无
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);	//穿刺，无


			// NPC is spawned only while Game.Hero_13 is above zero; Blood is always spawned, and
			// both happen only once.
			if (NpcSC == false) {	//是否生成NPC
				if(Game.Hero_13>0){
					Instantiate(NPC,transform.position,transform.rotation);
				}
					Instantiate(Blood,transform.position,transform.rotation);
					NpcSC =true;
			}

			// Dead_timer accumulates frame time; after two seconds the rewards are paid and the
			// object is destroyed at the end of that frame, so this block runs once.
			if ((Dead_timer += Time.deltaTime) >= 2) {

					switch (SLv) {				//获得金币和魂魄
					case 1:
							// Gold is truncated to int: level 10 at tier 1 with GOLD_JC 1 gives
							// (int)3.0 = 3 gold, plus one soul.
							Game.Gold +=(int)( 0.3* Lv_temp * Game.GOLD_JC);
							AppStore.Soul++;
							Game.Hero_QT++;
							break;
					case 2:
							Game.Gold +=(int)( 1 * Lv_temp * Game.GOLD_JC);
							AppStore.Soul +=2;
							Game.Hero_BY++;
							break;
					case 3:
							Game.Gold +=(int)( 30 * Lv_temp * Game.GOLD_JC);
							AppStore.Soul +=5;
							Game.Hero_HJ++;
							break;
					case 4:
							Game.Gold +=(int)( 100 * Lv_temp * Game.GOLD_JC);
							AppStore.Soul +=20;
							Game.Hero_CS++;
							break;
					}
					Instantiate(Soul_effect,transform.position,transform.rotation);	//生成魂魄

					// Decrements the remaining-monster counter of the current Game.Fuben; values
					// outside 1 to 13 change nothing.
					switch (Game.Fuben) {			//怪物计数器建立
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




				// Experience is 13 * level * tier squared * EXP_JC, so level 10 at tier 2 with
				// EXP_JC 1 yields 520.
				switch (Game.Map_Mun) {			//经验值的获得，
				case 0:    //没有英雄，没有获得

				break;
				case 1:			//地图1，导致英雄的改变
					
					// On map 1 every warrior that is in battle and not dead gets the full amount;
					// maps 2 to 7 credit one fixed warrior with no battle or death check.
					if(Warrior_DevilMaid.Battle ==1 && Warrior_DevilMaid.Dead==0){		//魔女获得经验
						Warrior_DevilMaid.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
					}
					if(Warrior_DragonLady.Battle ==1 && Warrior_DragonLady.Dead==0){	//龙女获得经验

						Warrior_DragonLady.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
					}
					if(Warrior_DarkSwordsman.Battle ==1 && Warrior_DarkSwordsman.Dead ==0){		//暗剑士获得经验
						Warrior_DarkSwordsman.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
					}
					if(Warrior_Baphomet.Battle ==1 && Warrior_Baphomet.Dead==0){			//恶魔山羊获得经验
						Warrior_Baphomet.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
					}
					if(Warrior_Dullahan.Battle ==1 && Warrior_Dullahan.Dead==0){		//死神无头士获得经验 
						Warrior_Dullahan.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
					}
					if(Warrior_LionKing.Battle ==1 && Warrior_LionKing.Dead ==0){		//狮鹫王获得经验
						Warrior_LionKing.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
					}


				break;			//地图2，导致英雄改变
				case 2:
						Warrior_DevilMaid.Exp += (int)(13 * Lv_temp* SLv *SLv* Game.EXP_JC);
				break;

				case 3:			//地图3，导致英雄改变
						Warrior_DragonLady.Exp += (int)(13 * Lv_temp* SLv *SLv* Game.EXP_JC);
				break;

				case 4:			//地图4，导致英雄改变
						Warrior_DarkSwordsman.Exp += (int)(13 * Lv_temp* SLv *SLv* Game.EXP_JC);
				break;

				case 5:			//地图5，导致英雄改变
						Warrior_Baphomet.Exp += (int)(13 * Lv_temp *SLv *SLv* Game.EXP_JC);
				break;
				
				case 6:			//地图6，导致英雄改变
						Warrior_Dullahan.Exp += (int)(13 * Lv_temp* SLv *SLv* Game.EXP_JC);
				break;

				case 7:			//地图7，导致英雄改变
						Warrior_LionKing.Exp += (int)(13 * Lv_temp* SLv *SLv* Game.EXP_JC);
				break;

				}
				
				Instantiate(Tip_huode,transform.position,transform.rotation);	//生成获得提示

				Destroy (gameObject);		//销毁自身
					
			}
		}
		// Only a living monster attacks; map 0 has no attack branch.
		if (Dead == false) {
				if (Game.Map_Mun == 1) {
						// HitCd counts up to the rolled 2 to 4 second delay, then the attack
						// values are written to Game before the effects spawn.
						if ((HitCd += Time.deltaTime) >= HitCd_temp) {
						Npc_Animator.Play ("Hit");
								Game.Npc_Attack_temp = Attack;			//怪物攻击生效汇报给英雄
								// Crit and hit rate both report the monster level.
								Game.Npc_Crit = Lv_temp;
								Game.Npc_Hitrate = Lv_temp;
								// With no warrior present the target is always the player;
								// otherwise Random.Range(1, 3) picks 1 or 2 with equal odds.
								if (WARRIOR_Csys.HaveWarrior == false) {
										Hit_temp = 1;
								}
								if (WARRIOR_Csys.HaveWarrior == true) {
										Hit_temp = Random.Range (1, 3);
								}
								if (Hit_temp == 1) {
										Instantiate (Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);			//挂载在英雄上
										Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);			//挂载在英雄上
					                    Instantiate (Say_Hit, transform.position, transform.rotation);		//攻击时好像讲话
										// Each target branch resets the timer and rerolls the
										// delay itself; Hit_temp is always 1 or 2, so the cycle
										// always restarts.
										HitCd = 0;			//怪物攻速参数初始化
										HitCd_temp = Random.Range (2, 5);
								}
								if (Hit_temp == 2) {
										Instantiate (Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);			//挂载在英雄上
										Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);			//挂载在英雄上
					                    Instantiate (Say_Hit, transform.position, transform.rotation);		//攻击时好像讲话
						HitCd = 0;			//怪物攻速参数初始化
						HitCd_temp = Random.Range (2, 5);
								}
				}
			}
		    // Dungeon maps, meaning any value but 0 and 1, always aim at the dungeon hero point
		    // found in Start.
		    if (Game.Map_Mun != 0 && Game.Map_Mun != 1) {
		        if ((HitCd += Time.deltaTime) >= HitCd_temp) {
		            Npc_Animator.Play("Hit");
		            Game.Npc_Attack_temp = Attack;         //怪物攻击生效汇报给英雄
		            Game.Npc_Crit = Lv_temp;
		            Game.Npc_Hitrate = Lv_temp;
		            Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);       //挂载在英雄上
		            Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);         //挂载在英雄上
		            Instantiate(Say_Hit, transform.position, transform.rotation);        //攻击时好像讲话
		            HitCd = 0;         //怪物攻速参数初始化
		            HitCd_temp = Random.Range(2, 5);
		        }
		    }
		}

	}


	void OnTriggerEnter2D(Collider2D other)
	{
		// Player hits use one 0 to 100 roll against Player.Hitrate and, on a hit, a second roll
		// against Player.Crit.
		if(other.tag=="PlayerHit"){		//挨了英雄一个攻击
			Npc_Animator.Play("BeHit");

			Instantiate (Say_BeHit, transform.position, transform.rotation);	//受击时说话


			Behit_Hitrate_temp = Random.Range (0, 101);		//随机值选择命中
			
			if (Behit_Hitrate_temp <= Player.Hitrate) {	//命中生效
				Behit_Crit_temp=Random.Range(0,101);  //随机值选择暴击
				
				// The two crit checks are exact complements, so exactly one of them applies per
				// landed hit.
				if(Behit_Crit_temp >Player.Crit){		//未暴击
					// Hp can drop below zero here; Update then pins it to 0 and starts the death
					// sequence.
					Hp -= Player.Attack_temp;
					
					// The popup text and its kind (0 normal, 1 crit, 3 miss, 2 heal below) go into
					// HP_BeHit statics before Hp_Behit is spawned.
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString ();
					HP_BeHit.temp = 0;}
				
				if(Behit_Crit_temp <=Player.Crit){		//暴击
					// Crits deal 1.5 times the attack, truncated: an attack of 25 becomes 37.
					Hp -=(int) (Player.Attack_temp *1.5);
					
					HP_BeHit.BeHit = "-" + ((int) (Player.Attack_temp *1.5)).ToString ();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate) {	//未命中
				HP_BeHit.BeHit="Miss";
				HP_BeHit.temp=3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);		//生成受击数值
			
		}
		
		// Warrior hits follow the same rolls, using the Game.Warrior values in place of Player's.
		if(other.tag=="WarriorHit"){	//收到了英雄的攻击

			Npc_Animator.Play("BeHit");

			Behit_Hitrate_temp = Random.Range (0, 101);	////随机值选择命中
			Instantiate (Say_BeHit, transform.position, transform.rotation);	//受击时说话
			
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {	//命中生效
				Behit_Crit_temp=Random.Range(0,101);	////随机值选择暴击
				
				if(Behit_Crit_temp >Game.Warrior_Crit){		////未暴击
					Hp -= Game.Warrior_Attack_temp;
					
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString ();
					HP_BeHit.temp = 0;}
				
				if(Behit_Crit_temp <=Game.Warrior_Crit){		////暴击
					Hp -=(int) (Game.Warrior_Attack_temp *1.5);
					
					HP_BeHit.BeHit = "-" + ((int) (Game.Warrior_Attack_temp *1.5)).ToString ();
					HP_BeHit.temp = 1;
				}		
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {	//没命中
				HP_BeHit.BeHit="Miss";
				HP_BeHit.temp=3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);	//生成受击得数字的坐标
		}
		
		if (other.tag == "NpcHit") {
			// Heals by the value last written to Game.Npc_Attack_temp, capped at HpMax: 1400 of
			// 1499 plus 575 stays at 1499.
			Hp=Mathf.Clamp (Hp + Game.Npc_Attack_temp, 0, HpMax);
			HP_BeHit.BeHit ="+"+ Game.Npc_Attack_temp.ToString ();
			HP_BeHit.temp=2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);	//生成受击数值
		}
	}

}

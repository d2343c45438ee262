/*
 * Drives one randomly rolled enemy: Start picks a level and quality tier, then derives its
 * colours, health and attack from them. Update redraws the health bar, fires a timed attack by
 * publishing stats to shared static fields, and, once health reaches zero, plays death, waits two
 * seconds, pays out rewards and destroys itself. OnTriggerEnter2D applies incoming hits or heals
 * from tagged colliders and queues a floating number through HP_BeHit's static fields.
 */
using UnityEngine;

public class NPC_Chastener : MonoBehaviour {
	int Lv_temp;//等级随机数
	int SLv_temp;//品阶随机数

	int SLv;//品阶
	string Name;//名字
	public GameObject Name_label;//名字显示

	int Hp;//血量
	int HpMax;//血量上限
	public GameObject Hp_bar;//血量条
	float Hp_Ui_bar;//血量参数
	public GameObject Hp_Behit;//UI对象
	int Behit_Hitrate_temp;//被攻击命中减免随机数
	int Behit_Crit_temp;//被攻击暴击减免随机数
	bool Dead;//死亡开关
	float Dead_timer;//死亡倒计时计算参数
	public Animator Npc_Animator;//动画
	int Attack;//攻击参数
	float HitCd;//攻击间隔参数
	int HitCd_temp;//攻击间隔随机数
	public GameObject Soul_effect;//灵魂效果
	public GameObject NPC;//获取npc效果
	public GameObject Blood;//死亡尸体
	bool NpcSC;//防止重复生成继续
	public GameObject Hit_effect;//攻击效果
	public GameObject HitFire_effect;//攻击烟效果
	public GameObject HitDian;//攻击效果口
	int Hit_temp;//攻击随机数
	public GameObject Hit_WarriorDian;//像素攻击点口
	public GameObject Hit_WarriorFuBen_Dian;//副本像素攻击点口
	public GameObject Say_BeHit;//被攻击话
	public GameObject Say_Hit;//攻击话
	//品阶光效
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;

	// Use this for initialization
	void Start () {
		// Unity's integer Random.Range excludes the upper bound, so both rolls land in 1..100.
		SLv_temp = Random.Range (1, 101);
		Lv_temp = Random.Range (1, 101);
		Name = "惩戒者";
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
		//随机品阶
		if(SLv_temp <= 67){SLv = 1;}
		if(SLv_temp > 67 && SLv_temp <= 87){SLv = 2;}
		if(SLv_temp > 87 && SLv_temp <= 97){SLv = 3;}
		if(SLv_temp > 97){SLv = 4;}
		switch(SLv){
			case 1:
				//白品
				Name_label.GetComponent<TextMesh>().color = new Color(1f,1f,1f,1f);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				break;
			case 2:
				//绿品
				Name_label.GetComponent<TextMesh>().color = new Color(0f,0.8f,0.2f,1f);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				break;
			case 3:
				//金品
				Name_label.GetComponent<TextMesh>().color = new Color(1f,0.8f,0f,1f);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				break;
			case 4:
				//粉品
				Name_label.GetComponent<TextMesh>().color = new Color(1f,0f,0.7f,1f);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
				break;

		}
		//初始化属性
		HpMax = 99 + 40 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		Attack = 18 + 10 * Lv_temp * SLv * SLv;
		// The first attack delay is 2, 3 or 4 seconds; a new delay is rolled after each attack.
		HitCd_temp = Random.Range (2, 5);

		// Dungeon maps aim attacks at this scene object, so it is looked up by name instead of
		// using the inspector value.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () {
		//血量条
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		// Hp can drop below zero before the death branch resets it, so the ratio is clamped to
		// keep the bar from flipping.
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8f, 1f);
		// This branch runs on every frame while dead, so one-time work is guarded by NpcSC and the
		// payout waits on Dead_timer.
		if (Hp <= 0) {
			//死亡
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			// Removing the collider stops OnTriggerEnter2D from taking further hits during the
			// death delay.
			Destroy(GetComponent<BoxCollider2D>());
			//品阶光效
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			//生成获取效果
			if(NpcSC == false){
			if(Game.Hero_13 > 0){
				Instantiate (NPC, transform.position, transform.rotation);}
			Instantiate (Blood, transform.position, transform.rotation);
			NpcSC = true;
			}
			//死亡
			if ((Dead_timer += Time.deltaTime) >= 2) {
				//掉落
				switch(SLv){
					case 1:
						// Gold is truncated to int, e.g. level 50 at tier 1 with GOLD_JC 1 gives
						// (int)15.0 = 15.
						Game.Gold += (int)(0.3 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 1;
						Game.Hero_QT += 1;
						break;
					case 2:
						Game.Gold += (int)(1 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 2;
						Game.Hero_BY += 1;
						break;
					case 3:
						Game.Gold += (int)(30 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 5;
						Game.Hero_HJ += 1;
						break;
					case 4:
						Game.Gold += (int)(100 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 20;
						Game.Hero_CS += 1;
						break;
						
				}
				Instantiate (Soul_effect, transform.position, transform.rotation);
				//减少数量
				switch (Game.Fuben){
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

				// Map 1 rewards every warrior with Battle 1 and Dead 0; maps 2-7 reward one fixed
				// warrior whatever its state; map 0 gives no experience.
				switch(Game.Map_Mun){
				
					case 0:
						break;
					case 1:
						//战士状态
						if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0){
							// Experience also scales with tier squared, e.g. level 10 at tier 2
							// gives 12*10*4 = 480 times EXP_JC.
							Warrior_DevilMaid.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0){
							Warrior_DragonLady.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0){
							Warrior_DarkSwordsman.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0){
							Warrior_Baphomet.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0){
							Warrior_Dullahan.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0){
							Warrior_LionKing.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						break;
					case 2:
						//女恶魔配置
						Warrior_DevilMaid.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);

						break;
					case 3:
						//龙之女配置
						Warrior_DragonLady.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						
					case 4:
						//黑暗剑士配置
						Warrior_DarkSwordsman.Exp  +=  (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						
					case 5:
						//巴风特配置
						Warrior_Baphomet.Exp  +=  (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						
					case 6:
						//黑骑士配置
						Warrior_Dullahan.Exp  +=  (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						
					case 7:
						//狮王配置
						Warrior_LionKing.Exp  +=  (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;

				}
				//生成掉落特效
				Instantiate (Tip_huode, transform.position, transform.rotation);
				Destroy (gameObject);
			}
			
		}
		
		//攻击
		if(Dead == false){
		if(Game.Map_Mun == 1){
		// HitCd gathers frame time until it reaches the rolled delay; it is reset only when an
		// attack actually fires.
		if ((HitCd += Time.deltaTime) >= HitCd_temp) {
			Npc_Animator.Play ("Hit");
			// The attack is not applied here; its values go into Game's static fields for whatever
			// handles the resulting hit effect.
			Game.Npc_Attack_temp = Attack;
			Game.Npc_Crit = Lv_temp;
			Game.Npc_Hitrate = Lv_temp;
			//随机量
			if(WARRIOR_Csys.HaveWarrior == false){
				Hit_temp = 1;
			}
			if(WARRIOR_Csys.HaveWarrior == true){
				Hit_temp = Random.Range(1, 3);
			}
			//攻击效果
			if(Hit_temp == 1){
			Instantiate (Hit_effect,Player.Hit_PlayerDian, Hit_effect.transform.rotation);
			Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
				//话
				Instantiate(Say_Hit, transform.position, transform.rotation);
			HitCd = 0;
			HitCd_temp = Random.Range (2, 5);
				}
			if(Hit_temp == 2){
				Instantiate (Hit_effect,Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
				Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
				//话
				Instantiate(Say_Hit, transform.position, transform.rotation);
				HitCd = 0;
				HitCd_temp = Random.Range (2, 5);
			}
			}
			}
			
			// Any map other than 0 and 1 always aims at the dungeon point found in Start; map 0
			// never attacks.
			if(Game.Map_Mun != 0 && Game.Map_Mun != 1){
				if ((HitCd += Time.deltaTime) >= HitCd_temp) {
					Npc_Animator.Play ("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (Hit_effect,Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
					Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
					//话
					Instantiate(Say_Hit, transform.position, transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range (2, 5);
					
			}
			

			
		}
		}
		
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag == "PlayerHit"){
			Npc_Animator.Play ("BeHit");
			//生成被击话
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			// The roll has 101 values (0..100), and a hit needs roll <= Hitrate, so a Hitrate of
			// 100 or more always hits.
			Behit_Hitrate_temp = Random.Range (0, 101);
			if(Behit_Hitrate_temp <= Player.Hitrate){
				Behit_Crit_temp = Random.Range (0, 101);
				// Exactly one of this test and the crit test below holds for a given roll, so each
				// hit deals either normal or critical damage.
				if(Behit_Crit_temp > Player.Crit){
					Hp = Hp - Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				
				if(Behit_Crit_temp <= Player.Crit){
					// Critical damage is 1.5 times attack truncated, e.g. 101 becomes (int)151.5 =
					// 151.
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Player.Hitrate){
				HP_BeHit.BeHit = "Miss";
				// Popup codes set here: 0 for a normal hit, 1 for a crit, 2 for a heal, 3 for a
				// miss.
				HP_BeHit.temp = 3;
			}
				//生成跳字
				Instantiate(Hp_Behit, transform.position, transform.rotation);
			
		}
		// Warrior hits follow the same roll logic as player hits but read the warrior stats kept
		// in Game.
		if(other.tag == "WarriorHit"){
			Npc_Animator.Play("BeHit");
			
			Behit_Hitrate_temp = Random.Range (0, 101);
			//生成被击话
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate){
				Behit_Crit_temp = Random.Range (0, 101);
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
				//生成跳字
				Instantiate(Hp_Behit, transform.position, transform.rotation);
				
				
				
		}

		if(other.tag == "NpcHit"){
			// The heal uses the value last written to Game.Npc_Attack_temp, which this script sets
			// to its own Attack when it strikes, and is clamped to 0..HpMax.
			Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
	}
}

/*
 * Runs one hostile NPC: Start rolls a level and a rarity tier, then derives health, attack and the
 * name colour and glow from them. Each frame Update redraws the health bar and, while alive,
 * attacks on a random 3 to 5 second cooldown; the target point depends on Game.Map_Mun.
 * OnTriggerEnter2D takes hits from the player or a warrior, or a heal from another NPC, and writes
 * the popup text into HP_BeHit statics. When Hp reaches zero, Update plays the death animation,
 * spawns the drops once, and after two seconds grants gold, souls and experience, then destroys
 * the object.
 */
using UnityEngine;

public class NPC_Amazons : MonoBehaviour
{
	//等级
	private int Lv_temp;
	/// <summary>
	/// Rarity roll, 1 to 100, turned into SLv in Start.
	/// </summary>
	private int SLv_temp;
	//boss等级
	private int SLv;
	//npc名字
	private string Name;
	public GameObject Name_label;
	//HP
	private int Hp;
	private int HpMax;
	public GameObject Hp_bar;
	/// <summary>
	/// Health fraction behind the bar's x scale.
	/// </summary>
	private float Hp_Ui_bar;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	//死亡
	private bool Dead;
	/// <summary>
	/// Seconds since death; rewards are paid at 2.
	/// </summary>
	private float Dead_timer;
	//动画器
	public Animator Npc_Animator;
	//攻击
	private int Attack;
	//攻击CD
	private float HitCd;
	/// <summary>
	/// Whole-second attack cooldown, rerolled to 3, 4 or 5 after each attack.
	/// </summary>
	private int HitCd_temp;
	//灵魂
	public GameObject Soul_effect;
	//死亡道具
	public GameObject NPC;
	public GameObject Blood;
	//碰撞检测
	private bool NpcSC;

	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	/// <summary>
	/// Attack target: 1 is the player point, 2 the warrior point.
	/// </summary>
	private int Hit_temp;
	//战士位置
	public GameObject Hit_WarriorDian;
	//副本战士位置
	public GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;

	void Start ()
	{
		// Unity's integer Random.Range excludes the upper bound, so both rolls are 1 to 100.
		SLv_temp = Random.Range (1, 101);
		Lv_temp=Random.Range(1,101);
		Name = "狩猎者";
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
		//定义boss的SLv
		if (SLv_temp <= 67)
		{
			SLv = 1;
		}
		if ((SLv_temp > 67) && (SLv_temp <=87 ))
		{
			SLv = 2;
		}
		if ((SLv_temp > 87) && (SLv_temp <=97 ))
		{
			SLv = 3;
		}
		if (SLv_temp > 97)
		{
			SLv = 4;
		}
	
		//开关boss的光效
		switch (SLv)
		{
			case 1 :  
				Name_label.GetComponent<TextMesh>().color = new Color(1, 1, 1, 1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);
				break;
			case 2 :  
				Name_label.GetComponent<TextMesh>().color = new Color(0f, 0.8f, 0.2f, 1);
				BY_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,1);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);
				break;
			case 3 :  
				Name_label.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0f, 1);
				BY_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,1);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);
				break;	
			case 4 :  
				Name_label.GetComponent<TextMesh>().color = new Color(1f, 0f, 0.7f, 1);
				BY_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,1);
				CS_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,1);
				break;						
		}			
		//等级增长对生命HpMax攻击Attack的影响
		HpMax=256+120*Lv_temp*SLv*SLv;
		Hp=HpMax;
		Attack=35+34*Lv_temp*SLv*SLv;
		//规定Hit的CD时间
		HitCd_temp=Random.Range(3,6);
		//指定英雄位置
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");

	}
	
	void Update ()
	{		

		//血量上限控制
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		// Clamped so overkill damage or a heal above HpMax cannot flip or overstretch the bar.
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);

		// Runs every frame while dead. Removing the collider stops further triggers, so no more
		// hits or heals arrive after death.
		if (Hp <= 0)
		{	
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			Destroy (GetComponent<BoxCollider2D> ());
			BY_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1,0);

			//掉落物品+关卡减少npc数目
			if (!NpcSC)
			{
				// The NPC prefab drops only while Game.Hero_13 is positive; Blood always drops.
				if (Game.Hero_13>0)

				{
					//掉落npc
					Instantiate (NPC, transform.position, transform.rotation);
				}
					Instantiate (Blood, transform.position, transform.rotation);
					NpcSC = true;
			}
			//死亡2秒后结算
			if ((Dead_timer += Time.deltaTime) >=2)
			{

				//增加金币和灵魂
				switch (SLv)
				{
				// Gold is multiplier*level*GOLD_JC truncated; for example tier 3 at level 10 with
				// GOLD_JC 1 gives 300.
				case 1 :  
					Game.Gold += (int)(0.3*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=1;
					Game.Hero_QT++;
					break;
				case 2 :  
					Game.Gold += (int)(1*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=2;
					Game.Hero_BY++;
					break;
				case 3 :  
					Game.Gold += (int)(30*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=5;
					Game.Hero_HJ++;
					break;
				case 4 :  
					Game.Gold += (int)(100*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=20;
					Game.Hero_CS++;
					break;
				}
					//灵魂显示
					Instantiate (Soul_effect, transform.position, transform.rotation);
					//减少npc数量
					switch (Game.Fuben)
					{
						case 1: Game.Hero_1--;
						break;
						case 2: Game.Hero_2--;
						break;
						case 3: Game.Hero_3--;
						break;
						case 4: Game.Hero_4--;
						break;	
						case 5: Game.Hero_5--;
						break;
						case 6: Game.Hero_6--;
						break;
						case 7: Game.Hero_7--;
						break;
						case 8: Game.Hero_8--;
						break;
						case 9: Game.Hero_9--;
						break;
						case 10: Game.Hero_10--;
						break;
						case 11: Game.Hero_11--;
						break;
						case 12: Game.Hero_12--;
						break;	
						case 13: Game.Hero_13--;
						break;		
					}
					switch (Game.Map_Mun)
					{
						// Map 0 grants no experience, and Update never attacks there either.
						case 0: 
						//练习场多战士
						break;	
						case 1: 
						//结盟野外多战士
						if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
						{
							Warrior_DevilMaid.Exp +=(int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
						{
							Warrior_DragonLady.Exp +=(int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
						{
							Warrior_DarkSwordsman.Exp +=(int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
						{
							Warrior_Baphomet.Exp +=(int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
						{
							Warrior_Dullahan.Exp +=(int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
						{
							Warrior_LionKing.Exp +=(int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
											
						break;
						// Maps 2 to 7 each credit one fixed warrior, with no Battle or Dead check.
						case 2: Warrior_DevilMaid.Exp+= (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						case 3: Warrior_DragonLady.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						case 4: Warrior_DarkSwordsman.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;	
						case 5: Warrior_Baphomet.Exp += (int)(38* Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						case 6: Warrior_Dullahan.Exp+= (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						case 7: Warrior_LionKing.Exp += (int)(38 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
						
					}
					//奖励经验表达
					Instantiate (Tip_huode, transform.position, transform.rotation);					
					//Npc销毁
					Destroy (gameObject);
			}

		}
		// Map 1 and the other non-zero maps use separate branches that share the HitCd
		// accumulator; on map 0 the NPC never attacks.
		if(!Dead)
		{		
			//按CD播放攻击动画
			if(Game.Map_Mun==1)
			{
			if ((HitCd += Time.deltaTime) >= HitCd_temp)
			{	
					Npc_Animator.Play ("Hit");
					// Publishes this NPC's attack and level as crit and hit rate through Game
					// statics before the effects spawn. The NpcHit heal below also reads
					// Npc_Attack_temp.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate=Lv_temp;

					// With no warrior present the player is always the target; otherwise the
					// player and the warrior are equally likely.
					if (WARRIOR_Csys.HaveWarrior==false)
					{
						Hit_temp=1;
					}
					if (WARRIOR_Csys.HaveWarrior)
					{
						Hit_temp=Random.Range(1,3);
					}
					if (Hit_temp==1)
					{
					//命中特效
						Instantiate (Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
						Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
					//说攻击话
						Instantiate (Say_Hit, transform.position, transform.rotation);			
						HitCd = 0;
						HitCd_temp = Random.Range (3, 6);
					}
					if (Hit_temp==2)
					{
						//命中特效
						Instantiate (Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
						Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						//说攻击话
						Instantiate (Say_Hit, transform.position, transform.rotation);			
						HitCd = 0;
						HitCd_temp = Random.Range (3, 6);
					}
				}
			}
				
			//按CD播放攻击动画
			if(Game.Map_Mun!=0 && Game.Map_Mun!=1)
				{
				if ((HitCd += Time.deltaTime) >= HitCd_temp)
				{	

					Npc_Animator.Play ("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate (Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);

					Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);

					Instantiate (Say_Hit, transform.position, transform.rotation);
						
					HitCd = 0;
					HitCd_temp = Random.Range (3, 6);
					}
				}
		}
		
	}			
	
	//碰撞检测
	void OnTriggerEnter2D (Collider2D other)
	{	
		
		//受到挑战者的伤害
		if (other.tag == "PlayerHit")
		{
			
			Npc_Animator.Play ("BeHit");
			//显示受击效果
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			
			// Both rolls are 0 to 100. A hit lands when the roll is at most Player.Hitrate, and a
			// crit when the second roll is at most Player.Crit.
			Behit_Hitrate_temp = Random.Range (0, 101);
			if (Behit_Hitrate_temp <= Player.Hitrate) {
				Behit_Crit_temp = Random.Range (0, 101);
				if (Behit_Crit_temp > Player.Crit) {							
					Hp = Hp - Player.Attack_temp;								
					HP_BeHit.BeHit = "-" + Player.Attack_temp;								
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Player.Crit) {							
					// A crit deals 1.5 times the attack, truncated; 101 becomes 151. HP_BeHit.temp
					// codes 0 normal, 1 crit and 3 miss here, and 2 for the heal below.
					Hp = Hp - (int)(Player.Attack_temp*1.5);								
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp*1.5));								
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate)
			{
				
				HP_BeHit.BeHit = "Miss";								
				HP_BeHit.temp = 3;
			}
				//显示伤害数字
				Instantiate (Hp_Behit, transform.position, transform.rotation);
			
		}
		//受到战士的伤害
		if (other.tag == "WarriorHit")
		{
			Npc_Animator.Play ("BeHit");
			//显示受击效果
			
			Behit_Hitrate_temp = Random.Range (0, 101);
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			
			// Same hit and crit rules as the player branch, but with the warrior values from Game.
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
				Behit_Crit_temp = Random.Range (0, 101);
				if (Behit_Crit_temp > Game.Warrior_Crit) {							
					Hp = Hp - Game.Warrior_Attack_temp;								
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp;								
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Game.Warrior_Crit) {							
					Hp = Hp - (int)(Game.Warrior_Attack_temp*1.5);								
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp*1.5));								
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				
				HP_BeHit.BeHit = "Miss";								
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
		
		//受到boss的恢复
		if (other.tag == "NpcHit")
		{
			// Heals 1.5 times the last published NPC attack, capped at HpMax. The popup shows the
			// full amount even when the cap cuts the heal.
			Hp = Mathf.Clamp (Hp + (int)(Game.Npc_Attack_temp*1.5), 0, HpMax);
			HP_BeHit.BeHit = "+" + (int)(Game.Npc_Attack_temp*1.5);
			HP_BeHit.temp = 2;
			Instantiate (Hp_Behit, transform.position, transform.rotation);
		}
	}
			
}

/*
 * Runs one persistent hero unit in a Unity 2D battle. Its level, star rank, HP and attack sit in
 * static fields that other scripts read and change. Each frame, Update levels the unit up from
 * Exp, recomputes HpMax and Attack, ticks its timed buffs, regenerates HP, fires attacks at the
 * targeted enemy slot and writes progress to PlayerPrefs. Start reloads that progress only when
 * Have was saved as 1. Enemy hits arrive through OnTriggerEnter2D, which subtracts damage, and the
 * next Update latches death once Hp reaches zero.
 */
using UnityEngine;

public class Warrior_Dullahan : MonoBehaviour 
{
	//Lv
		public static int Lv=1; //角色等级
		public static int SLv=1; //角色星级
		public static int Exp; //角色经验
		public GameObject Name_label; //角色名
		public static string Name="无头骑士"; //角色名-字符型
	
	//Hp
		public static int Hp; 
		/// <summary>
		/// Bonus HP on top of HpMax. Regeneration and level-up may fill Hp up to HpMax+Hp_gold, and
		/// every hit taken also drains this value, floored at 0.
		/// </summary>
		public static int Hp_gold; //金币增加HP
		public static int HpMax;
		public GameObject Hp_bar; //HP条UI
		private float Hp_Ui_bar;
		/// <summary>
		/// Seconds since the last regeneration tick. It keeps growing while the unit is dead, so
		/// the first tick after revival fires at once.
		/// </summary>
		private float Hp_UpCd; 
		public GameObject Hp_Behit; //被攻击HP减少显示
		private int Behit_Hitrate_temp; //角色被命中临时存储
		private int Behit_Crit_temp; //角色被吸取临时存储

	//状态
		public static int Have; //是否拥有
		public static int Battle; //是否出战
		public static int Dead; //是否死亡
		private float Dead_timer; //死亡倒计时

	//攻击
		public Animator Npc_Animator;
		public static int Attack; //攻击力
		private float HitCd; //攻击间隔
		/// <summary>
		/// Whole-second base of the next attack cooldown. The branches below set it to 3, 4, 6 or
		/// 7.
		/// </summary>
		private int HitCd_temp; //攻击间隔临时变量
		public GameObject Hit_effect_1; //1、2级攻击特效
		public GameObject Hit_effect_2; //3级攻击特效
		public GameObject HitFire_effect; //攻击火焰特效
		public GameObject HitDian; //攻击特效位置
		private int Hit_temp; //攻击随机临时存储
		private int tag2_Hit; //攻击第二个目标临时存储
		public GameObject[] Npc_Csys; //敌方阵型坐标
		public GameObject Say_BeHit; //被攻击时文字
		public GameObject Say_Hit; //攻击时文字

	//星级特效
		public GameObject BY_effect; //2星特效
		public GameObject HJ_effect; //3、4星特效
		public GameObject CS_effect; //4星特效
		public GameObject UP_effect; //升级特效

		//评级技能：
		public static int Skill_1_lv; //1级技能等级
		public static int Skill_2_lv; //2级技能等级
		public static int Skill_3_lv; //3级技能等级
	
		public static float ZF_timer; //诅咒计时
		private float ZF_up; //诅咒强化属性
		public static int ZF_lv; //诅咒药品等级
		private bool BSing; //闭嘴状态
		public static float BS_timer; //闭上你的狗嘴状态计时
		public static int FB_state; //复活状态
		public static int Relife; //复活次数
		private float Relife_up; //复活增强属性
		
		private int Crit; //暴击率
		private int Hitrate; //命中率

		//装备系统
		public static int Wp_wanglinghujia; //亡灵护甲
		public GameObject HuJia_Effect; //亡灵护甲特效
		/// <summary>
		/// Cleared here after 0.5 seconds. While it is true, incoming hits skip the BeHit animation
		/// and text.
		/// </summary>
		public static bool Hiting; //是否处于受击硬直状态
		private float BeHit_CD; //受击硬直状态间隔
		public static int Wp_gongji; //攻击药品buff
		private float ZF_gongji; //攻击药品增加攻击

	void Start () 
	{
		Name="无头骑士"; //角色名-字符型
		// Each bonus multiplier is applied to the base and truncated on its own. At Lv 10 and SLv
		// 2 the base is 165199+688*10*4=192719. Here it uses whatever Lv and SLv hold before
		// loading, and Update recomputes the value every frame anyway.
		HpMax=165199+688*Lv*SLv*SLv+(int)((165199+688*Lv*SLv*SLv)*ZF_up)+(int)((165199+688*Lv*SLv*SLv)*Relife_up);
		Hp=HpMax;
		Attack=170+35*Lv*SLv*SLv+(int)((170+35*Lv*SLv*SLv)*ZF_up)+(int)((170+35*Lv*SLv*SLv)*Relife_up)+(int)((170+35*Lv*SLv*SLv)*ZF_gongji); //攻击力
		Crit=70;
		Hitrate=80;

		// If Have is not 1, the saved values are skipped and the static fields keep their current
		// values.
		Have=PlayerPrefs.GetInt("Warrior_Dullahan_Have");
		if(Have==1)
		{
			Lv=PlayerPrefs.GetInt("Warrior_Dullahan_Lv");
			SLv=PlayerPrefs.GetInt("Warrior_Dullahan_SLv");
			Hp=PlayerPrefs.GetInt("Warrior_Dullahan_Hp");
			Battle=PlayerPrefs.GetInt("Warrior_Dullahan_Battle");
			Dead=PlayerPrefs.GetInt("Warrior_Dullahan_Dead");
			Exp=PlayerPrefs.GetInt("Warrior_Dullahan_Exp");
			Hp_gold=PlayerPrefs.GetInt("Warrior_Dullahan_Hp_gold");
			Skill_1_lv=PlayerPrefs.GetInt("Warrior_Dullahan_Skill_1_lv");
			Skill_2_lv=PlayerPrefs.GetInt("Warrior_Dullahan_Skill_2_lv");
			Skill_3_lv=PlayerPrefs.GetInt("Warrior_Dullahan_Skill_3_lv");
			ZF_timer=PlayerPrefs.GetFloat("Warrior_Dullahan_ZF_timer");
			ZF_lv=PlayerPrefs.GetInt("Warrior_Dullahan_ZF_lv");
			Relife=PlayerPrefs.GetInt("Warrior_Dullahan_Relife");
		}
		HitCd_temp=Random.Range(3,5);
	}

	void Update () 
	{
		// The threshold grows with the cube of Lv: Lv 1 needs 30*2+350=410 Exp and Lv 2 needs 620.
		// Only one level is gained per frame, and leftover Exp carries over.
		if(Exp>=30*(Lv*Lv*Lv+1)+350&&Lv<100)
		{
			Exp-=30*(Lv*Lv*Lv+1)+350;
			Lv++;
			Instantiate(UP_effect,transform.position,transform.rotation);
			// HpMax has not been recomputed yet, so the refill uses the previous level's maximum.
			Hp=HpMax+Hp_gold;
		}
		// The ratio ignores Hp_gold, so the clamp keeps an over-full bar at scale 1.
		Hp_Ui_bar=(float)Hp/(float)HpMax;
		Hp_bar.transform.localScale=new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);
		if((Hp_UpCd+=Time.deltaTime)>=1&&Dead==0)
		{
			// This adds Lv squared once per second, so Lv 10 regenerates 100 HP a second.
			Hp=Mathf.Clamp(Hp+Lv*Lv,0,HpMax+Hp_gold);
			Hp_UpCd=0;
		}
		Name_label.GetComponent<TextMesh>().text="Lv."+Lv+" "+Name;
		HpMax=165199+688*Lv*SLv*SLv+(int)((165199+688*Lv*SLv*SLv)*ZF_up)+(int)((165199+688*Lv*SLv*SLv)*Relife_up);
		Attack=170+35*Lv*SLv*SLv+(int)((170+35*Lv*SLv*SLv)*ZF_up)+(int)((170+35*Lv*SLv*SLv)*Relife_up)+(int)((170+35*Lv*SLv*SLv)*ZF_gongji); //攻击力
		// Relife_up, ZF_up and ZF_gongji are set after HpMax and Attack, so a change to them takes
		// effect on the next frame.
		Relife_up=0.3f*Relife;

		// The timers only count down here and stop at 0. ZF_lv then adds 20% per level to HP and
		// attack until ZF_timer runs out.
		ZF_timer=Mathf.Clamp(ZF_timer-Time.deltaTime,0,3600);
		if(ZF_timer>0)
		{
			ZF_up=0.2f*ZF_lv;
		}
		if(ZF_timer<=0)
		{
			ZF_up=0;
		}
		BS_timer=Mathf.Clamp(BS_timer-Time.deltaTime,0,120);
		if(BS_timer>0)
		{
			BSing=true;
		}
		if(BS_timer<=0)
		{
			BSing=false;
		}
		if(Wp_gongji>0)
		{
			ZF_gongji=0.5f; //攻击药品增加攻击
		}
		if(Wp_gongji<=0)
		{
			ZF_gongji=0f; //攻击药品增加攻击
		}
		// Crit and Hitrate are constants, published every frame for other scripts.
		Game.Warrior_Crit=Crit;
		Game.Warrior_Hitrate=Hitrate;
		if(Game.Map_Mun!=0)
		{
			// An SLv outside 1–4 leaves the label and effect colours as they were.
			switch(SLv)
			{		
				case 1:
					Name_label.GetComponent<TextMesh>().color=new Color(1,1,1,1);
					BY_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					CS_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				break;
				case 2:
					Name_label.GetComponent<TextMesh>().color=new Color(0,0.8f,0.2f,1);
					BY_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
					HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					CS_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				break;
				case 3:
					Name_label.GetComponent<TextMesh>().color=new Color(1,0.8f,0,1);
					BY_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
					CS_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				break;
				case 4:
					Name_label.GetComponent<TextMesh>().color=new Color(1,0,0.7f,1);
					BY_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
					HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
					CS_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
				break;
			}
			// Death is latched: Dead stays 1 and Hp is forced to 0 every frame, including after
			// overkill damage left Hp negative. This check runs only while Map_Mun is not 0.
			if(Hp<=0||Dead==1)
			{
				Dead=1;
				Hp=0;
				Npc_Animator.Play("Dead");
				BY_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
			}
		}
		if(Game.Map_Mun==1&&Dead==0&&Battle==1) //队伍战斗状态
		{
			// The cooldown shortens with level: at Lv 100 it is a third of HitCd_temp. A Pointer
			// value of 5 means there is no target.
			if((HitCd+=Time.deltaTime)>=(HitCd_temp-HitCd_temp*(Lv/150f))&&UI_Pointer_playing.Pointer!=5)
			{
				Npc_Animator.Play("Hit");
				// The roll covers 0–100. Values 0–50 (51 of 101) pick tier 1, 51–80 (30) pick tier
				// 2, and 81–100 (20) pick tier 3.
				Hit_temp=Random.Range(0,101); 
				Instantiate(HitFire_effect,HitDian.transform.position,HitDian.transform.rotation); //打火焰
				Instantiate(Say_Hit,transform.position,transform.rotation); //攻击时文字

				if(Hit_temp<=50) //1级攻击
				{
					// The skill raises attack by 20% per level, and the integer Random.Range
					// excludes its upper bound. For example, Attack 1000 with Skill_1_lv 2 gives
					// 1400, and the result lands in 1260–1539.
					Game.Warrior_Attack_temp=Random.Range((int)((Attack+Attack*0.2*Skill_1_lv)*0.9),(int)((Attack+Attack*0.2*Skill_1_lv)*1.1));
					Instantiate(Hit_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Hit_effect_1.transform.rotation);
					HitCd=0;
					HitCd_temp=Random.Range(3,5);
				}
				if(Hit_temp>50&&Hit_temp<=80)
				{
					// The tier-2 damage is the randomized value times 1.5, truncated. It also
					// spawns an effect on the second target unless tag2_Hit is 5.
					Game.Warrior_Attack_temp=(int)(Random.Range((int)((Attack+Attack*0.2*Skill_2_lv)*0.9),(int)((Attack+Attack*0.2*Skill_2_lv)*1.1))*1.5);
					Instantiate(Hit_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Hit_effect_1.transform.rotation);
					if(UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(Hit_effect_1,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,Hit_effect_1.transform.rotation); //第二个目标也攻击
					}
					HitCd=0;
					// The integer Random.Range excludes 5, so this is always 4.
					HitCd_temp=Random.Range(4,5);
				}
				if(Hit_temp>80)
				{
					// The tier-3 damage is tripled, and the next cooldown is 6 or 7 seconds.
					Game.Warrior_Attack_temp=Random.Range((int)((Attack+Attack*0.2*Skill_3_lv)*0.9),(int)((Attack+Attack*0.2*Skill_3_lv)*1.1))*3;
					Instantiate(Hit_effect_2,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,Hit_effect_2.transform.rotation);
					HitCd=0;
					HitCd_temp=Random.Range(6,8);
				}
			}
		}
		if(Game.Map_Mun==0)
		{
		}
		if(Hiting==true)
		{
			if((BeHit_CD+=Time.deltaTime)>=0.5f)
			{
				Hiting=false;
				BeHit_CD=0;
			}
		}
		// All progress is written every frame, so whatever these statics hold at any moment is
		// what Start reloads next time.
		PlayerPrefs.SetInt("Warrior_Dullahan_Lv",Lv);
		PlayerPrefs.SetInt("Warrior_Dullahan_SLv",SLv);
		PlayerPrefs.SetInt("Warrior_Dullahan_Hp",Hp);
		PlayerPrefs.SetInt("Warrior_Dullahan_Battle",Battle);
		PlayerPrefs.SetInt("Warrior_Dullahan_Dead",Dead);
		PlayerPrefs.SetInt("Warrior_Dullahan_Have",Have);
		PlayerPrefs.SetInt("Warrior_Dullahan_Exp",Exp);
		PlayerPrefs.SetInt("Warrior_Dullahan_Hp_gold",Hp_gold);
		PlayerPrefs.SetInt("Warrior_Dullahan_Skill_1_lv",Skill_1_lv);
		PlayerPrefs.SetInt("Warrior_Dullahan_Skill_2_lv",Skill_2_lv);
		PlayerPrefs.SetInt("Warrior_Dullahan_Skill_3_lv",Skill_3_lv);
		PlayerPrefs.SetFloat("Warrior_Dullahan_ZF_timer",ZF_timer);
		PlayerPrefs.SetInt("Warrior_Dullahan_ZF_lv",ZF_lv);
		PlayerPrefs.SetInt("Warrior_Dullahan_Relife",Relife);
	}

	/// <summary>
	/// Only colliders tagged NpcHit, and only while Hp is above 0, affect the unit. BSing is tested
	/// before either branch runs and is not changed inside, so exactly one of the two branches
	/// handles each contact.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(Hp>0)
		{
			if(BSing==false) //非闭嘴状态
			{
				// When Wp_wanglinghujia is above 0, this path is skipped and the armor branch
				// below absorbs the hit instead.
				if(Wp_wanglinghujia<=0&&other.tag=="NpcHit") //非护甲状态，受攻击
				{
					if(Hiting==false)
					{
						Npc_Animator.Play("BeHit");//受击动作
						Instantiate(Say_BeHit,transform.position,transform.rotation); //被攻击时文字
					}
					Behit_Hitrate_temp=Random.Range(0,101);
					// The hit lands when the 0–100 roll is at most Npc_Hitrate. A second roll at
					// or below Npc_Crit makes it critical at 1.5 times the damage. For example,
					// 1000 damage becomes 1500 on a critical.
					if(Behit_Hitrate_temp<=Game.Npc_Hitrate) //受击方回避判断
					{
						Behit_Crit_temp=Random.Range(0,101);
						if(Behit_Crit_temp>Game.Npc_Crit) //受击方吸取判断
						{
							Hp-=Game.Npc_Attack_temp;
							// Hp may go negative here. Update turns that into death on its next
							// pass.
							Hp_gold=Mathf.Clamp(Hp_gold-Game.Npc_Attack_temp,0,999999999);
							HP_BeHit_warrior.BeHit="-"+Game.Npc_Attack_temp.ToString();
							// BeHit and temp are set before the Hp_Behit popup is instantiated,
							// with temp 0 for normal, 1 for critical and 3 for a miss.
							HP_BeHit_warrior.temp=0; //伤害,发散飘动
						}
						if(Behit_Crit_temp<=Game.Npc_Crit) //被吸取
						{
							Hp-=(int)(Game.Npc_Attack_temp*1.5);
							Hp_gold=Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*1.5),0,999999999);
							HP_BeHit_warrior.BeHit="-"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
							HP_BeHit_warrior.temp=1; //强力大伤害,笔直往上
						}
					}
					if(Behit_Hitrate_temp>Game.Npc_Hitrate) //受击方回避
					{
						HP_BeHit_warrior.BeHit="Miss";
						HP_BeHit_warrior.temp=3; //miss
					}
					Instantiate(Hp_Behit,transform.position,transform.rotation);
				}
				// Each armor charge absorbs one whole hit, shown as a Miss, and uses up that
				// charge.
				if(Wp_wanglinghujia>0&&other.tag=="NpcHit") //护甲状态，受攻击
				{
					Wp_wanglinghujia--;
					Instantiate(HuJia_Effect,transform.position,transform.rotation);
					HP_BeHit_warrior.BeHit="Miss";
					HP_BeHit_warrior.temp=3; //miss
					Instantiate(Hp_Behit,transform.position,transform.rotation);
				}
			}

			// In this branch, an enemy attack of 1000 removes 500, or 800 on a critical.
			if(BSing) //闭嘴状态
			{
				if(Wp_wanglinghujia<=0&&other.tag=="NpcHit") //非护甲状态，受攻击
				{
					if(Hiting==false)
					{
						Npc_Animator.Play("State_BeHit");//受击动作
						Instantiate(Say_BeHit,transform.position,transform.rotation); //被攻击时文字
					}
					Behit_Hitrate_temp=Random.Range(0,101);
					if(Behit_Hitrate_temp<=Game.Npc_Hitrate) //受击方回避判断
					{
						Behit_Crit_temp=Random.Range(0,101);
						if(Behit_Crit_temp>Game.Npc_Crit) //受击方吸取判断
						{
							Hp-=(int)(Game.Npc_Attack_temp*0.5);
							// While silenced, only half of a normal hit (0.8 of the base for a
							// critical) comes off Hp and gold HP and is displayed.
							Hp_gold=Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*0.5),0,999999999);
							HP_BeHit_warrior.BeHit="-"+((int)(Game.Npc_Attack_temp*0.5)).ToString();
							HP_BeHit_warrior.temp=0; //伤害,发散飘动
						}
						if(Behit_Crit_temp<=Game.Npc_Crit) //被吸取
						{
							Hp-=(int)(Game.Npc_Attack_temp*0.8);
							Hp_gold=Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*0.8),0,999999999);
							HP_BeHit_warrior.BeHit="-"+((int)(Game.Npc_Attack_temp*0.8)).ToString();
							HP_BeHit_warrior.temp=1; //强力大伤害,笔直往上
						}
					}
					if(Behit_Hitrate_temp>Game.Npc_Hitrate) //受击方回避
					{
						HP_BeHit_warrior.BeHit="Miss";
						HP_BeHit_warrior.temp=3; //miss
					}
					Instantiate(Hp_Behit,transform.position,transform.rotation);
				}
				if(Wp_wanglinghujia>0&&other.tag=="NpcHit") //护甲状态，受攻击
				{
					Wp_wanglinghujia--;
					Instantiate(HuJia_Effect,transform.position,transform.rotation);
					HP_BeHit_warrior.BeHit="Miss";
					HP_BeHit_warrior.temp=3; //miss
					Instantiate(Hp_Behit,transform.position,transform.rotation);
				}
			}
		}
	}
}

/*
 * Runs one warrior unit: each frame it recomputes max HP and attack from level, rank, buff and
 * rebirth values, turns experience into levels, regenerates HP, shows rank and death visuals, and
 * auto-attacks the selected NPC. Incoming NPC hits arrive through 2D trigger events. Nearly all
 * state is static and shared with Game, UI_Pointer_playing and HP_BeHit_warrior. Outgoing damage
 * is written to Game.Warrior_Attack_temp, and incoming damage is read from Game.Npc_Attack_temp.
 * Every frame the state is saved to PlayerPrefs under "Warrior_DevilMaid_" keys, and Start reads
 * it back when Have is 1.
 */
using System;
using UnityEngine;

public class Warrior_DevilMaid : MonoBehaviour
{
	/// <summary>
	/// Update spends experience on levels, carrying any leftover over to the next level.
	/// </summary>
	public static int Exp;
	//名字标签
	public GameObject Name_label;
	/// <summary>
	/// The level-up check needs Lv&lt;=99, so Lv stops at 100.
	/// </summary>
	public static int Lv = 1;
	//阶级
	public static int SLv = 1;// 1-平民 2-贵族 3-骑士 4-王族
	public static string Name = "恶魔女仆";//名称
	//血量
	public static int Hp;
	/// <summary>
	/// Extra HP above HpMax. Regeneration and level-up cap Hp at HpMax+Hp_gold, and each hit also
	/// drains Hp_gold, clamped at 0.
	/// </summary>
	public static int Hp_gold;//金血量
	public static int HpMax;
	public GameObject Hp_bar;
	/// <summary>
	/// The ratio can exceed 1 when Hp includes gold HP, so it is clamped when applied to the bar
	/// scale.
	/// </summary>
	private float Hp_Ui_bar; 
	private float Hp_UpCd;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;//受击命中率
	private int Behit_Crit_temp;//受击暴击
	//战士开关
	public static int Have;
	public static int Battle;
	public static int Dead;
	private float Dead_timer;
	//战士动画
	public Animator Npc_Animator;	
	//攻击力
	public static int Attack;
	//攻击速度
	private float HitCd;
	/// <summary>
	/// The base attack interval in whole seconds. Random.Range with int arguments excludes the
	/// maximum, so (1,4) gives 1 to 3.
	/// </summary>
	private int HitCd_temp;
	//打击特效
	public GameObject Hit_effect_1;
	public GameObject Hit_effect_2;
	public GameObject HitFire_effect_1;//火焰普通攻击
	public GameObject HitFire_effect_2;//挥砍的火焰特效
	public GameObject HitDian;
	//
	private int Hit_temp;
	/// <summary>
	/// Indexed by UI_Pointer_playing.Pointer and tag2_Hit after each is checked against 5, so any
	/// other value must be a valid index.
	/// </summary>
	public GameObject[] Npc_Csys;//NPC怪物状态
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	//阶级特效
	public GameObject BY_effect;//贵族
	public GameObject HJ_effect;//骑士
	public GameObject CS_effect;//王族
	//升级特效
	public GameObject UP_effect;
	//自创技能等级
	public static int Skill_1_lv;
	public static int Skill_2_lv;
	public static int Skill_3_lv;
	//增幅技能相关
	public static float ZF_timer;
	private float ZF_up;
	public static int ZF_lv;
	//绯色天堂
	private bool BSing;
	/// <summary>
	/// Clamped to 0..60. While it is positive, BSing is true and hits play State_BeHit instead of
	/// BeHit.
	/// </summary>
	public static float BS_timer;
	public static int FB_state;
	
	//转生
	public static int Relife;
	private float Relife_up;
	
	int Crit;
	int Hitrate;
	//王陵护甲
	public static int Wp_wanglinghujia;
	public GameObject HuJia_Effect;
	/// <summary>
	/// While true, hits skip the hurt animation and Say_BeHit. Update clears it once BeHit_CD
	/// reaches 0.5 s.
	/// </summary>
	public static bool Hiting;
	private float BeHit_CD;
	
	//王陵武器
	public static int Wp_gongji;
	private float ZF_gongji;

	// Use this for initialization
	void Start ()
	{
		Name = "恶魔女仆";
		// Computed before the saved Lv and SLv are loaded, but Update recomputes it every frame.
		// With Lv 1, SLv 1 and no buffs, HpMax is 59599+384 = 59983.
		HpMax = 59599 + 384 * Lv*SLv*SLv + (int)((59599 + 384 * Lv*SLv*SLv)*ZF_up) + (int)((59599 + 384 * Lv * SLv*SLv) * Relife_up);
		Hp = HpMax;
		// With Lv 1, SLv 1 and no buffs, Attack is 130+17 = 147.
		Attack = 130 + 17 * Lv*SLv*SLv + (int)((130 + 17*Lv*SLv*SLv)*ZF_up) + (int)((130 + 17 * Lv * SLv*SLv) * Relife_up) + (int)((130 + 17 * Lv * SLv*SLv) * ZF_gongji);
		
		Crit = 30;
		Hitrate = 90;
		//检查记忆
		Have = PlayerPrefs.GetInt("Warrior_DevilMaid_Have");
		if (Have == 1)
		{
			Lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Lv");
			SLv = PlayerPrefs.GetInt("Warrior_DevilMaid_SLv");
			Hp = PlayerPrefs.GetInt("Warrior_DevilMaid_Hp");
			Battle = PlayerPrefs.GetInt("Warrior_DevilMaid_Battle");
			Dead = PlayerPrefs.GetInt("Warrior_DevilMaid_Dead");
			Exp = PlayerPrefs.GetInt("Warrior_DevilMaid_Exp");
			Hp_gold = PlayerPrefs.GetInt("Warrior_DevilMaid_Hp_gold");
			//自创技能
			Skill_1_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Skill_1_lv");
			Skill_2_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Skill_2_lv");
			Skill_3_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_Skill_3_lv");
			//增幅技能
			ZF_timer = PlayerPrefs.GetFloat("Warrior_DevilMaid_ZF_timer");
			ZF_lv = PlayerPrefs.GetInt("Warrior_DevilMaid_ZF_lv");
			//转生
			Relife = PlayerPrefs.GetInt("Warrior_DevilMaid_Relife");
		}
		HitCd_temp = UnityEngine.Random.Range(1, 4);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		//升级
		if (Exp >= 30*((Lv*Lv*Lv)+1)+350&&Lv<=99)
		{
			// The cost grows with Lv cubed: Lv 1 needs 30*2+350 = 410, and Lv 10 needs 30*1001+350
			// = 30380. At most one level is gained per frame.
			Exp -= 30 * ((Lv * Lv * Lv) + 1) + 350;
			Lv++;
			Instantiate (UP_effect, transform.position, transform.rotation);
			// HpMax here still holds the previous level's value, because it is recomputed further
			// down this frame.
			Hp = HpMax + Hp_gold;
		}
		//血条
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1), 0.8f, 1);
		//血量恢复
		if((Hp_UpCd+=Time.deltaTime)>=1)
		{
			if(Dead==0)
			{
				// Regenerates Lv*Lv HP per second, so Lv 10 gives 100. Hp_UpCd resets only while
				// alive, so after a revival the first tick fires at once.
				Hp = Mathf.Clamp(Hp + (Lv * Lv), 0, HpMax+Hp_gold);
				Hp_UpCd = 0;
			}
		}
		
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv +" "+ Name;
		// The multipliers ZF_up, Relife_up and ZF_gongji are refreshed below this line, so their
		// changes apply from the next frame. With ZF_lv 2 at Lv 1, SLv 1: 59983 + (int)(59983*0.4)
		// = 83976.
		HpMax = 59599 + 384 * Lv * SLv * SLv + (int)((59599 + 384 * Lv * SLv * SLv) * ZF_up) + (int)((59599 + 384 * Lv * SLv*SLv) * Relife_up);
		Attack = 130 + 17 * Lv*SLv * SLv  + (int)((130 + 17 * Lv * SLv*SLv) * ZF_up) + (int)((130 + 17 * Lv * SLv*SLv) * Relife_up) + (int)((130 + 17 * Lv * SLv * SLv) * ZF_gongji);

		// Each rebirth adds 30% of base HP and attack.
		Relife_up = 0.3f * Relife;

		//增幅
        ZF_timer = Mathf.Clamp(ZF_timer-Time.deltaTime,0,3600);
        if(ZF_timer>0)
        {
            ZF_up = 0.2f*ZF_lv;
        }
        if(ZF_timer<=0)
        {
            ZF_up = 0;
        }
		//绯色天堂
        BS_timer = Mathf.Clamp(BS_timer-Time.deltaTime,0,60);
        if(BS_timer>0)
        {
            BSing = true;
        }
        if(BS_timer<=0)
        {
            BSing = false;
        }
		//王陵武器
		if(Wp_gongji>0)
		{
			// Any remaining weapon count adds 50% of base attack.
			ZF_gongji = 0.5f;
		}
		if(Wp_gongji<=0)
		{
			ZF_gongji = 0;
		}
		//爆击
		Game.Warrior_Crit = Crit;
		//命中率
		Game.Warrior_Hitrate = Hitrate;
		
		//阶级
		if(Game.Map_Mun!=0)
		{
			// Rank visuals update only when Map_Mun is not 0. Rank 4 shows both the HJ and CS
			// effects.
			switch (SLv)
			{
			case 1:
				Name_label.GetComponent<TextMesh> ().color = new Color(1, 1, 1,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				break;
			case 2:
				Name_label.GetComponent<TextMesh> ().color = new Color(0, 0.8f, 0.2f,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				break;
			case 3:
				Name_label.GetComponent<TextMesh> ().color = new Color(1f,0.8f,0,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				break;
			case 4:
				Name_label.GetComponent<TextMesh> ().color = new Color(1,0,0.7f,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				break;
			}
			//死亡方法
			if(Hp<=0||Dead==1)
			{
				// Dead is saved, so the unit stays dead across sessions, and the Dead animation is
				// replayed every frame.
				Dead = 1;
				Hp = 0;
				Hp_gold = 0;
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				Npc_Animator.Play("Dead");
			}
		}
		#region//战士休闲攻击
		if(Game.Map_Mun==1)
		{
			if(Dead==0&&Battle==1)
			{
				// Lv/130 is integer division and is 0 for every Lv below 130, so the wait equals
				// HitCd_temp. HitCd is not reset while no target is selected, so the next attack
				// fires as soon as one is.
				if((HitCd+=Time.deltaTime)>=HitCd_temp-HitCd_temp*(Lv/130))
				{
					if(UI_Pointer_playing.Pointer!=5)
					{
						Npc_Animator.Play("Hit");
						// Range(0,101) yields 0..100. A roll of 0–50 uses skill 1 on one target,
						// 51–80 uses skill 2 and also hits tag2_Hit, and 81–100 uses skill 3 with
						// splash and a 1.5x multiplier.
						Hit_temp = UnityEngine.Random.Range(0,101);
						Instantiate(HitFire_effect_2,HitDian.transform.position,HitDian.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);
						if(Hit_temp<=50)
						{
							// Each skill level adds 20% of Attack, and the roll spans ±10%. With
							// Attack 147 and level 0, the range is Range(132,161), giving 132 to
							// 160.
							Game.Warrior_Attack_temp = UnityEngine.Random.Range((int)((Attack+Attack*0.2*Skill_1_lv)*0.9),(int)((Attack+Attack*0.2*Skill_1_lv)*1.1));
							Instantiate(Hit_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,
							            Hit_effect_1.transform.rotation);
							Instantiate(HitFire_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,HitFire_effect_1.transform.rotation);
							HitCd=0;
							HitCd_temp = UnityEngine.Random.Range(1,4);
						}
						if(Hit_temp>50&&Hit_temp<=80)
						{
							Game.Warrior_Attack_temp = UnityEngine.Random.Range((int)((Attack+Attack*0.2*Skill_2_lv)*0.9),(int)((Attack+Attack*0.2*Skill_2_lv)*1.1));
							Instantiate(Hit_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,
							            Hit_effect_1.transform.rotation);
							Instantiate(HitFire_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,HitFire_effect_1.transform.rotation);
							if(UI_Pointer_playing.tag2_Hit!=5)
							{
								Instantiate(Hit_effect_1,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,
								            Hit_effect_1.transform.rotation);
								Instantiate(HitFire_effect_1,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,HitFire_effect_1.transform.rotation);
							}
							HitCd=0;
							HitCd_temp = UnityEngine.Random.Range(1,4);
						}
						if(Hit_temp>80)
						{
							// The 1.5x multiplier is applied after the random roll and then
							// truncated.
							Game.Warrior_Attack_temp = (int)(UnityEngine.Random.Range((int)((Attack+Attack*0.2*Skill_3_lv)*0.9),(int)((Attack+Attack*0.2*Skill_3_lv)*1.1))*1.5);
							Instantiate(Hit_effect_2,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,
							            Hit_effect_2.transform.rotation);
							Instantiate(HitFire_effect_1,Npc_Csys[UI_Pointer_playing.Pointer].transform.position,HitFire_effect_1.transform.rotation);
							if(UI_Pointer_playing.tag2_Hit!=5)
							{
								Instantiate(Hit_effect_2,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,
								            Hit_effect_2.transform.rotation);
								Instantiate(HitFire_effect_1,Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position,HitFire_effect_1.transform.rotation);
							}
							HitCd=0;
							// Gives 3 or 4 seconds, a longer wait than after the other two skills.
							HitCd_temp = UnityEngine.Random.Range(3,5);
						}
					}
				}
			}
		}
		#endregion
		
		#region//战士远征攻击
		if(Game.Map_Mun==0)
		{
			
		}
		#endregion 
		
		if(Hiting==true)
		{
			// Clears the hit flag half a second after it was raised.
			if((BeHit_CD+=Time.deltaTime)>=0.5)
			{
				Hiting = false;
				BeHit_CD = 0;
			}
		}
		
		//保存记忆
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Lv", Lv);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_SLv", SLv);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Hp", Hp);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Battle", Battle);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Dead", Dead);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Have", Have);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Exp", Exp);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Hp_gold", Hp_gold);
		//自创技能
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Skill_1_lv", Skill_1_lv);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Skill_2_lv", Skill_2_lv);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Skill_3_lv", Skill_3_lv);
		//增幅技能
		PlayerPrefs.SetFloat ("Warrior_DevilMaid_ZF_timer", ZF_timer);
		PlayerPrefs.SetInt ("Warrior_DevilMaid_ZF_lv", ZF_lv);
		//转生
		PlayerPrefs.SetInt ("Warrior_DevilMaid_Relife", Relife);
		
	}
	
	#region//受击方法
	/// <summary>
	/// Reacts only to colliders tagged NpcHit while Hp&gt;0. Armour charges are checked before any
	/// hit or crit roll, and the BS_timer branches differ only in the animation played.
	/// </summary>
	void OnTriggerEnter2D( Collider2D other)
	{
		if(Hp>0)
		{
			#region//非绯色天堂
			if(BSing==false)
			{
				#region//Npc普通攻击
				if(Wp_wanglinghujia<=0)
				{
					if(other.tag=="NpcHit")
					{
						if(Hiting==false)
						{
							Npc_Animator.Play("BeHit");
							Instantiate (Say_BeHit, transform.position, transform.rotation);
						}
						// The roll covers 0..100, and the attack lands when the roll is at most
						// Game.Npc_Hitrate. With a hit rate of 90, 91 of the 101 values land.
						Behit_Hitrate_temp = UnityEngine.Random.Range(0,101);//命中
						if(Behit_Hitrate_temp<=Game.Npc_Hitrate)
						{
							Behit_Crit_temp = UnityEngine.Random.Range(0,101);//暴击
							if(Behit_Crit_temp>Game.Npc_Crit)
							{
								// Hp may go negative here. Update then sets Dead when Map_Mun is
								// not 0.
								Hp -= Game.Npc_Attack_temp;
								Hp_gold = Mathf.Clamp(Hp_gold-Game.Npc_Attack_temp,0,999999999);
								// The popup text and its kind code (0 normal, 1 crit, 3 miss) are
								// set before Hp_Behit is instantiated.
								HP_BeHit_warrior.BeHit = "-"+Game.Npc_Attack_temp.ToString();
								HP_BeHit_warrior.temp = 0;
							}
							if(Behit_Crit_temp<=Game.Npc_Crit)
							{
								Hp -= (int)(Game.Npc_Attack_temp*1.5);
								Hp_gold = Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*1.5),0,999999999);
								HP_BeHit_warrior.BeHit = "-"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
								HP_BeHit_warrior.temp = 1;
							}
						}
						if(Behit_Hitrate_temp>Game.Npc_Hitrate)
						{
							HP_BeHit_warrior.BeHit = "Miss";
							HP_BeHit_warrior.temp = 3;
						}					
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
				if(Wp_wanglinghujia>0)
				{
					if(other.tag=="NpcHit")
					{
						// Absorbs the hit entirely: Hp is untouched and a Miss is shown.
						Wp_wanglinghujia--;
						Instantiate (HuJia_Effect, transform.position, transform.rotation);
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
				#endregion
			}
			#endregion
			
			#region//绯色天堂
			if(BSing==true)
			{
				#region//Npc普通攻击
				if(Wp_wanglinghujia<=0)
				{
					if(other.tag=="NpcHit")
					{
						if(Hiting==false)
						{
							// Uses State_BeHit while BS_timer is running. Damage is handled the
							// same way as in the other branch.
							Npc_Animator.Play("State_BeHit");
							Instantiate (Say_BeHit, transform.position, transform.rotation);
						}
						Behit_Hitrate_temp = UnityEngine.Random.Range(0,101);//命中
						if(Behit_Hitrate_temp<=Game.Npc_Hitrate)
						{
							Behit_Crit_temp = UnityEngine.Random.Range(0,101);//暴击
							if(Behit_Crit_temp>Game.Npc_Crit)
							{
								Hp -= Game.Npc_Attack_temp;
								Hp_gold = Mathf.Clamp(Hp_gold-Game.Npc_Attack_temp,0,999999999);
								HP_BeHit_warrior.BeHit = "-"+Game.Npc_Attack_temp.ToString();
								HP_BeHit_warrior.temp = 0;
							}
							if(Behit_Crit_temp<=Game.Npc_Crit)
							{
								Hp -= (int)(Game.Npc_Attack_temp*1.5);
								Hp_gold = Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*1.5),0,999999999);
								HP_BeHit_warrior.BeHit = "-"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
								HP_BeHit_warrior.temp = 1;
							}
						}
						if(Behit_Hitrate_temp>Game.Npc_Hitrate)
						{
							HP_BeHit_warrior.BeHit = "Miss";
							HP_BeHit_warrior.temp = 3;
						}
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
				if(Wp_wanglinghujia>0)
				{
					if(other.tag=="NpcHit")
					{
						Wp_wanglinghujia--;
						Instantiate (HuJia_Effect, transform.position, transform.rotation);
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
						Instantiate (Hp_Behit, transform.position, transform.rotation);
					}
				}
				#endregion
			}
			#endregion
		}
		
	}
	#endregion

}

/*
 * Drives one hero unit. Start restores the saved stats from PlayerPrefs. Each frame, Update levels
 * up on enough experience, regenerates health and recomputes max health and attack from level,
 * star level and timed or item bonuses. It then sets colors, handles death and, on the battle map,
 * rolls and launches attacks, then writes every stat back to PlayerPrefs. Most stats are static,
 * so all instances share one value, and combat values pass to and from Game through static fields.
 * Incoming hits arrive through OnTriggerEnter2D, which rolls hit and crit against Game's enemy
 * values and fills in the damage text for HP_BeHit_warrior.
 */
using UnityEngine;

public class Warrior_DragonLady : MonoBehaviour {
		public static  int Exp;
		public GameObject Name_label;
		public static int Lv = 1;
		public static int SLv = 1;
		public static int Hp;
		public static int Hp_gold;
		public static int HpMax;
		public GameObject Hp_bar;
		float Hp_Ui_bar;
		float Hp_UpCd;
		public GameObject Hp_Behit;
		int Behit_Hitrate_temp;
		int Behit_Crit_temp;
		public static string Name = "极龙魔女";
		public static int Have;
		public static int Battle;
		public static int Dead;
		float Dead_timer;

		public Animator Npc_Animator;
		public static int Attack;
		float HitCd;
		int HitCd_temp;
		public GameObject Hit_effect_1;
		public GameObject Hit_effect_2;
		public GameObject HitFire_effect;
		public GameObject HitDian;
		int Hit_temp;
		public GameObject [] Npc_Csys;
		public GameObject Say_BeHit;
		public GameObject Say_Hit;
		public GameObject BY_effect;
		public GameObject HJ_effect;
		public GameObject CS_effect;
		public GameObject UP_effect;
		public static int Skill_1_lv;//普通攻击提升
		public static int Skill_2_lv;//必杀提升
		public static int Skill_3_lv;//技能提升
		public static float ZF_timer;//转飞时间
		float ZF_up;//转飞提升
		public static int ZF_lv;//转飞阶数提升
		bool BSing;//是否是必杀状态
		public static float BS_timer;//必杀倒计时
		public static int FB_state;//翻倍状态
		public static int Relife;//转生等级
		float Relife_up;
		int Crit;//必杀率
		int Hitrate;//命中率
		public static int Wp_wanglinghujia;//王陵护甲
		public GameObject HuJia_Effect;
		public static bool Hiting;
		float BeHit_CD;
		public static int Wp_gongji;
		float ZF_gongji;

		void Start () {//开始时的变量赋值
			Name = "极龙魔女";
			// This uses Lv and SLv as they are before the saved values below are read. Update
			// recomputes both stats every frame, so the loaded levels take effect on the first
			// frame. Lv 1 and SLv 1 with no bonuses give HpMax 76825 and Attack 168.
			HpMax = 76399 + 426*Lv*SLv*SLv + (int)((76399 + 426*Lv*SLv*SLv)*ZF_up) + (int)((76399 + 426*Lv*SLv*SLv)*Relife_up);
			Hp = HpMax;
			Attack = 150 + 18*Lv*SLv*SLv + (int)((150 + 18*Lv*SLv*SLv)*ZF_up) + (int)((150 + 18*Lv*SLv*SLv)*Relife_up)+ (int)((150 + 18*Lv*SLv*SLv)*ZF_gongji);
			Crit = 30;
			Hitrate = 80;

			Have = PlayerPrefs.GetInt("Warrior_DragonLady_Have");
			if(Have==1)
			{
				Lv = PlayerPrefs.GetInt("Warrior_DragonLady_Lv");
				SLv = PlayerPrefs.GetInt("Warrior_DragonLady_SLv");
				// The saved health replaces the Hp = HpMax set above.
				Hp = PlayerPrefs.GetInt("Warrior_DragonLady_Hp");
				Battle = PlayerPrefs.GetInt("Warrior_DragonLady_Battle");
				Dead = PlayerPrefs.GetInt("Warrior_DragonLady_Dead");
				Exp = PlayerPrefs.GetInt("Warrior_DragonLady_Exp");
				Hp_gold = PlayerPrefs.GetInt("Warrior_DragonLady_Hp_gold");

				Skill_1_lv = PlayerPrefs.GetInt("Warrior_DragonLady_Skill_1_lv");
				Skill_2_lv = PlayerPrefs.GetInt("Warrior_DragonLady_Skill_2_lv");
				Skill_3_lv = PlayerPrefs.GetInt("Warrior_DragonLady_Skill_3_lv");
				ZF_timer = PlayerPrefs.GetFloat("Warrior_DragonLady_ZF_timer");
				ZF_lv = PlayerPrefs.GetInt("Warrior_DragonLady_ZF_lv");
				Relife = PlayerPrefs.GetInt("Warrior_DragonLady_Relife");
			}

			// Integer Random.Range excludes its maximum, so the first attack interval is 2, 3 or 4
			// seconds.
			HitCd_temp = Random.Range(2,5);
		}
		
		void Update () {
			// The threshold is 30*(Lv³+1)+350, which is 410 at Lv 1 and 620 at Lv 2. At most one
			// level is gained per frame, leftover Exp carries over, and levelling stops at 100.
			if(Exp >= 30*(Lv*Lv*Lv+1)+350 && Lv<100)		
			{
				Exp = Exp - (30*(Lv*Lv*Lv+1)+350);
				Lv = Lv + 1;
				Instantiate(UP_effect,transform.position,transform.rotation);
				// A level-up refills health to the cap, including the Hp_gold bonus.
				Hp = HpMax + Hp_gold;
			}
			// The ratio can exceed 1 when Hp_gold lifts Hp above HpMax, so the bar is clamped to
			// full.
			Hp_Ui_bar = (float)Hp/(float)HpMax;
			Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);	//UI_Hp设定
			Hp_UpCd += Time.deltaTime;
			if(Hp_UpCd>=1 && Dead==0)		//Hp秒增设定
			{
				// Adds Lv² once per second, capped at HpMax plus Hp_gold; at Lv 10 that is 100 Hp
				// each second.
				Hp = Mathf.Clamp(Hp+Lv*Lv,0,HpMax + Hp_gold);
				Hp_UpCd = 0;
			}
			Name_label.GetComponent<TextMesh>().text = "Lv."+Lv+" "+Name;
			// Relife_up and ZF_gongji are assigned later in this frame, so a change to either
			// reaches HpMax and Attack one frame later. Relife 1 adds 30% of the base.
			HpMax = 76399 + 426*Lv*SLv*SLv + (int)((76399 + 426*Lv*SLv*SLv)*ZF_up) + (int)((76399 + 426*Lv*SLv*SLv)*Relife_up);
			Attack = 150 + 18*Lv*SLv*SLv +  (int)((150 + 18*Lv*SLv*SLv)*ZF_up) + (int)((150 + 18*Lv*SLv*SLv)*Relife_up)+ (int)((150 + 18*Lv*SLv*SLv)*ZF_gongji);
			Relife_up = 0.3f*Relife;

			// The transform timer counts down within 0 to 3600 seconds. While it runs, each ZF_lv
			// adds 20% to health and attack.
			ZF_timer = Mathf.Clamp(ZF_timer-Time.deltaTime,0,3600);
			if(ZF_timer>0){
			ZF_up = 0.20f*ZF_lv;
			}
			if(ZF_timer<=0){
			ZF_up = 0;
			}
			// While this 0 to 120 second countdown runs, BSing halves normal hits in
			// OnTriggerEnter2D.
			BS_timer = Mathf.Clamp(BS_timer-Time.deltaTime,0,120);
			if(BS_timer>0){
			BSing = true;
			}
			if(BS_timer<=0){
			BSing = false;
			}
			//WP//
			if(Wp_gongji>0){
			// Any positive Wp_gongji gives a flat 50% attack bonus.
			ZF_gongji = 0.5f;
			}
			
			if(Wp_gongji<=0){
			ZF_gongji=0;
			}
		//全局化变量//	
		Game.Warrior_Crit = Crit;
		Game.Warrior_Hitrate = Hitrate;
		/////////////////////////////////////////////////UI//////////////////////////////
		
		if(Game.Map_Mun != 0)
		{
			// SLv 1 to 4 picks the name color and which of the three effect sprites are visible
			// (alpha 1). Any other value leaves the colors as they were.
			switch(SLv)
			{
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

		/////////////////////////////////////////////////死亡处理///////////////////////////
		
		if(Hp<=0 || Dead==1)		//判断出血死亡
		{
			// This check runs only while Game.Map_Mun is not 0. Once Dead is 1 it stays set, Hp is
			// forced back to 0 each frame, and regeneration stops because it requires Dead to be
			// 0.
			Dead = 1;	//阵亡状态	只读
			Hp = 0;    //Hp为0
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			Npc_Animator.Play("Dead");		//死亡动作
		}
		}
		
		/////////////////////////////////战斗动作处理/////////////////////////////
		
		if(Game.Map_Mun == 1 && Dead==0 && Battle==1)		//战斗地点动作处理+技能触发
		{
			// The cooldown advances only on map 1, while alive and with Battle set.
			HitCd += Time.deltaTime;		//攻击间隔计算算法
			// The interval shortens with level: at Lv 100 it is a third of HitCd_temp. Pointer 5
			// means no target is selected.
			if(HitCd>=HitCd_temp - HitCd_temp*(Lv/150f) && UI_Pointer_playing.Pointer!=5)
			{
				Npc_Animator.Play("Hit");
				// The roll covers 0 to 100. A roll of 0 to 50 (51 values) is a normal attack, 51
				// to 80 is a two-target skill, and 81 to 100 is a stronger strike with a longer
				// cooldown.
				Hit_temp = Random.Range(0,101);		//技能计算算法
				
				Instantiate(HitFire_effect,HitDian.transform.position,HitDian.transform.rotation);
				Instantiate(Say_Hit,transform.position,transform.rotation);
				
				if(Hit_temp <= 50)
				{
					// Damage is Attack raised 20% per Skill_1_lv, then spread by ±10%. Attack 168
					// with skill 0 gives Range(151,184), so 151 to 183. The result is left in
					// Game.Warrior_Attack_temp.
					Game.Warrior_Attack_temp = Random.Range((int)((Attack+Attack*0.2*Skill_1_lv)*0.9),(int)((Attack+Attack*0.2*Skill_1_lv)*1.1));
					Instantiate(Hit_effect_1,Npc_Csys[(UI_Pointer_playing.Pointer)].transform.position,Hit_effect_1.transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range(2,5);
				}
				if(Hit_temp > 50 && Hit_temp <= 80)
				{
					Game.Warrior_Attack_temp = Random.Range((int)((Attack+Attack*0.2*Skill_2_lv)*0.9),(int)((Attack+Attack*0.2*Skill_2_lv)*1.1));
					Instantiate(Hit_effect_1,Npc_Csys[(UI_Pointer_playing.Pointer)].transform.position,Hit_effect_1.transform.rotation);
					// A tag2_Hit of 5 means there is no second target, the same convention as
					// Pointer.
					if(UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(Hit_effect_1,Npc_Csys[(UI_Pointer_playing.tag2_Hit)].transform.position,Hit_effect_1.transform.rotation);
					}
					
					HitCd = 0;
					HitCd_temp = Random.Range(2,5);
				}
				if(Hit_temp > 80)
				{
					// Uses the same spread with Skill_3_lv, then multiplies by 1.5 and truncates.
					Game.Warrior_Attack_temp = (int)(Random.Range((int)((Attack+Attack*0.2*Skill_3_lv)*0.9),(int)((Attack+Attack*0.2*Skill_3_lv)*1.1))*1.5);
					Instantiate(Hit_effect_2,Npc_Csys[(UI_Pointer_playing.Pointer)].transform.position,Hit_effect_2.transform.rotation);
					if(UI_Pointer_playing.tag2_Hit!=5)
					{
						Instantiate(Hit_effect_2,Npc_Csys[(UI_Pointer_playing.tag2_Hit)].transform.position,Hit_effect_2.transform.rotation);
					}
					
					HitCd = 0;
					// The next interval is 4 to 7 seconds, before the level reduction.
					HitCd_temp = Random.Range(4,8);
				}
			}
		}

		// Hiting clears itself after 0.5 s. While it is true, OnTriggerEnter2D skips the be-hit
		// animation and voice but still applies damage.
		if(Hiting){
			BeHit_CD +=Time.deltaTime;
			if(BeHit_CD>=0.5){
				Hiting = false;
				BeHit_CD=0;
			}
		}
		/////////////////////////////////数据存储//////////////////////////////////
		PlayerPrefs.SetInt("Warrior_DragonLady_Lv",Lv);
		// Every stat is written to PlayerPrefs each frame under the same keys Start reads, so the
		// state survives a restart.
		PlayerPrefs.SetInt("Warrior_DragonLady_SLv",SLv);
		PlayerPrefs.SetInt("Warrior_DragonLady_Hp",Hp);
		PlayerPrefs.SetInt("Warrior_DragonLady_Battle",Battle);	//战斗状态	
		PlayerPrefs.SetInt("Warrior_DragonLady_Dead",Dead);	//死亡状态
		PlayerPrefs.SetInt("Warrior_DragonLady_Have",Have);	//召唤状态
		PlayerPrefs.SetInt("Warrior_DragonLady_Exp",Exp);
		PlayerPrefs.SetInt("Warrior_DragonLady_Hp_gold",Hp_gold);
		PlayerPrefs.SetInt("Warrior_DragonLady_Skill_1_lv",Skill_1_lv);
		PlayerPrefs.SetInt("Warrior_DragonLady_Skill_2_lv",Skill_2_lv);
		PlayerPrefs.SetInt("Warrior_DragonLady_Skill_3_lv",Skill_3_lv);
		PlayerPrefs.SetFloat("Warrior_DragonLady_ZF_timer",ZF_timer);
		PlayerPrefs.SetInt("Warrior_DragonLady_ZF_lv",ZF_lv);
		PlayerPrefs.SetInt("Warrior_DragonLady_Relife",Relife);
	}//void update

		/// <summary>
		/// Handles one incoming collider, and only colliders tagged NpcHit count while Hp is above
		/// 0. An armor charge in Wp_wanglinghujia absorbs a hit entirely. Otherwise a roll at or
		/// below Game.Npc_Hitrate hits, and a second roll at or below Game.Npc_Crit deals 1.5×
		/// damage. HP_BeHit_warrior.temp gets 0 for a normal hit, 1 for a crit and 3 for a miss.
		/// </summary>
		void OnTriggerEnter2D(Collider2D other) //被攻击
		{
			if(Hp>0)
			{
				if(BSing==false )
				{
					if(Wp_wanglinghujia<=0 && other.tag=="NpcHit")		//判断谁打了她
				{
						if(Hiting == false){//如果正在受击则不继续执行
						Npc_Animator.Play("BeHit");
							Instantiate(Say_BeHit,transform.position,transform.rotation);
					}//(播放受击动画)被攻击动作处理
						// Random.Range(0,101) yields 0 to 100, so an Npc_Hitrate of 80 hits on 81
						// of 101 rolls.
						Behit_Hitrate_temp = Random.Range(0,101);
				if(Behit_Hitrate_temp <= Game.Npc_Hitrate)
				{
					Behit_Crit_temp = Random.Range(0,101);
				if(Behit_Crit_temp > Game.Npc_Crit)
				{
					Hp = Hp - Game.Npc_Attack_temp;	//被普通攻击
					// Damage also drains the Hp_gold bonus, floored at 0, which lowers the cap
					// used by regeneration and level-up.
					Hp_gold = Mathf.Clamp(Hp_gold-Game.Npc_Attack_temp,0,999999999);
					HP_BeHit_warrior.BeHit = "-"+Game.Npc_Attack_temp.ToString();
					HP_BeHit_warrior.temp = 0;
				}
					if(Behit_Crit_temp <= Game.Npc_Crit)
				{
					Hp = Hp - (int)(Game.Npc_Attack_temp*1.5);	//被暴击
					Hp_gold = Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*1.5),0,999999999);
					HP_BeHit_warrior.BeHit = "-"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
					HP_BeHit_warrior.temp = 1;
				}
				}
		if(Behit_Hitrate_temp > Game.Npc_Hitrate)
			{
				HP_BeHit_warrior.BeHit = "Miss";
				HP_BeHit_warrior.temp = 3;
			}
						Instantiate(Hp_Behit,transform.position,transform.rotation);	
					}
					
					if(Wp_wanglinghujia>0 && other.tag=="NpcHit")		//判断谁打了她
				{
						// One charge is spent per absorbed hit, in both the normal and the BSing
						// branch.
						Wp_wanglinghujia--;
						Instantiate(HuJia_Effect,transform.position,transform.rotation);
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
						Instantiate(Hp_Behit,transform.position,transform.rotation);	
					}
				}
				
			if(BSing==true )
				{
					if(Wp_wanglinghujia<=0 && other.tag=="NpcHit")		//判断谁打了她
				{
						if(Hiting == false){//如果正在受击则不继续执行
						  Npc_Animator.Play("State_BeHit");
						   Instantiate(Say_BeHit,transform.position,transform.rotation);
						}//(播放受击动画)被攻击动作处理
						Behit_Hitrate_temp = Random.Range(0,101);
				if(Behit_Hitrate_temp <= Game.Npc_Hitrate)
				{
					Behit_Crit_temp = Random.Range(0,101);
				if(Behit_Crit_temp > Game.Npc_Crit)
				{
					// During BSing only normal hits are halved, while crits still deal 1.5× full
					// damage. An Npc_Attack_temp of 100 costs 50 here and 150 on a crit.
					Hp = Hp - (int)(Game.Npc_Attack_temp*0.5f);	//被开必杀状态时 被普通攻击 减少一半伤害
					Hp_gold = Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*0.5f),0,999999999);
					HP_BeHit_warrior.BeHit = "-"+((int)(Game.Npc_Attack_temp*0.5f)).ToString();
					HP_BeHit_warrior.temp = 0;
				}
					if(Behit_Crit_temp <= Game.Npc_Crit)
				{
					Hp = Hp - (int)(Game.Npc_Attack_temp*1.5);	//被暴击
					Hp_gold = Mathf.Clamp(Hp_gold-(int)(Game.Npc_Attack_temp*1.5),0,999999999);
					HP_BeHit_warrior.BeHit = "-"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
					HP_BeHit_warrior.temp = 1;
				}
				}
		if(Behit_Hitrate_temp > Game.Npc_Hitrate)
			{
				HP_BeHit_warrior.BeHit = "Miss";
				HP_BeHit_warrior.temp = 3;
			}
						Instantiate(Hp_Behit,transform.position,transform.rotation);	
					}
					
					if(Wp_wanglinghujia>0 && other.tag=="NpcHit")		//判断谁打了她
				{
						Wp_wanglinghujia--;
						Instantiate(HuJia_Effect,transform.position,transform.rotation);
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
						Instantiate(Hp_Behit,transform.position,transform.rotation);	
					}
				}
			}//if Hp>0
		}//OnTrigger
}

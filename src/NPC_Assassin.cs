/*
 * Drives one randomly rolled assassin enemy: Start picks a level and a rarity tier, tints the name
 * label and tier badges, and derives health and attack from them. Each frame, Update redraws the
 * health bar, runs a timed two-strike attack on a target chosen by the current map mode, and, once
 * health reaches zero, plays a death sequence. Two seconds after death it pays out gold, soul and
 * experience through shared static counters, then destroys itself. OnTriggerEnter2D applies
 * incoming player and warrior hits with hit and crit rolls, and heals from NPC hits, which is how
 * Hp changes.
 */
using UnityEngine;

public class NPC_Assassin : MonoBehaviour {

	/// <summary>
	/// Level from 1 to 100. It scales health, attack, gold and experience, and is also passed on as
	/// the crit and hit-rate values of each strike.
	/// </summary>
	private int Lv_temp;     // 等级临时
	private int SLv_temp;     // 区分等级临时
	private int SLv;    // 区分等级   1 普通    2 高级  3 稀有  4 传说
	private string Name;    // 怪物名称
	public GameObject Name_label;  // 名称渲染
	private int Hp;        // 血量
	private int HpMax;     // 最大血量
	public GameObject Hp_bar;     // 血量ui
	private float Hp_Ui_bar;    // 血量百分比

	public GameObject Hp_Behit;     // 受伤弹出伤害
	/// <summary>
	/// Both rolls are 0 to 100 inclusive and are compared with `&lt;=` against the attacker's rate,
	/// so a rate of 100 always succeeds.
	/// </summary>
	private int Behit_Hitrate_temp;  // 被命中临时
	private int Behit_Crit_temp;   // 被爆击临时伤害

	private bool Dead;      // 死亡
	private float Dead_timer;       // 死亡计时器

	public Animator Npc_Animator;    // 怪物的动作
	private int Attack;     // 攻击力
	private float HitCd;      // 攻击CD
	private int HitCd_temp;     // 攻击CD临时

	/// <summary>
	/// Hit_timer1 times the first strike and Hit_timer2 the second. Both only advance while an
	/// attack is in progress.
	/// </summary>
	private float Hit_timer1;   // 伤害时间1
	private float Hit_timer2;   // 伤害时间2


	public GameObject Soul_effect;

	public GameObject NPC;          // NPC
	public GameObject Blood;         // 血迹
	private bool NpcSC;        // NPC生成一次
   
	public GameObject Hit_effect;        // 攻击特效
	public GameObject HitFire_effect;      // 魔法攻击特效
	public GameObject HitDian;        // 击打点
	private int Hit_temp;    // 跟战士战斗临时

	public GameObject Hit_WarriorDian;    // 击打点战士
	public GameObject Hit_WarriorFuBen_Dian; // 战士副本战斗状态 伤害接受点




	public GameObject Say_BeHit;      // 受伤特效
	public GameObject Say_Hit;        // 攻击特效

	public GameObject BY_effect;      // 稀有
	public GameObject HJ_effect;      // 史诗
	public GameObject CS_effect;      // 传说


	public GameObject Tip_huode;     // 获得提示

	// Use this for initialization
	void Start () {
		// The roll is 1 to 100, so tier 1 covers 1–67 (67%), tier 2 covers 68–87 (20%), tier 3
		// covers 88–97 (10%) and tier 4 covers 98–100 (3%).
		SLv_temp = Random.Range(1,101);   // 等级临时随机数
		Lv_temp = Random.Range(1,101);
		Name = "暗杀者";      // 怪物名称
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;      // 赋值给文本框
		if (SLv_temp <= 67)
		{
			SLv = 1;
		}
		if (SLv_temp > 67 && SLv_temp <= 87)
		{
			SLv = 2;
		}
		if (SLv_temp > 87 && SLv_temp <= 97)
		{
			SLv = 3;
		}
		if (SLv_temp > 97)
		{
			SLv = 4;
		}
		// Alpha 0 hides a badge and alpha 1 shows it. Tier 4 shows both the HJ and CS badges.
		switch (SLv)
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
		// The tier enters squared. For Lv 10 and tier 2, HpMax = 299+120*10*4 = 5099 and Attack =
		// 17+20*10*4 = 817.
		HpMax = 299+120*Lv_temp*SLv*SLv;    // 最大血量
		Hp = HpMax;      // 初始化血量
		Attack = 17+20*Lv_temp*SLv*SLv;               // 攻击力
		// The int overload of Random.Range excludes its upper bound, so the first attack waits 2
		// seconds.
		HitCd_temp = Random.Range(2,3);  //  攻击CD临时
    // Looked up by object name for the strikes used on maps other than 0 and 1.
    Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");     // 要跟战士战斗时怪物的伤害目标点
	}
	// Update is called once per frame
	void Update () {
		// The ratio is clamped so that overkill damage never gives a negative bar scale.
		Hp_Ui_bar = (float)Hp / (float)HpMax;  // 血量数值换算成进度
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);  // 在（0,1）之间渲染  血量UI
		// This block runs every frame while dead. The parts that must happen once are guarded by
		// NpcSC and by the 2-second timer.
		if (Hp <= 0)
		{
			Dead = true;
			Hp = 0;
			Npc_Animator.Play("Dead");
			// Removing the collider stops further trigger hits once the enemy is dead.
			Destroy(GetComponent<BoxCollider2D>());
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
			// NpcSC makes the blood and the optional NPC spawn happen only on the first dead
			// frame.
			if (NpcSC == false)
			{
				if (Game.Hero_13 > 0)
				{
					Instantiate(NPC, transform.position, transform.rotation);
				}
				Instantiate(Blood, transform.position, transform.rotation);
				NpcSC = true;
			}
			Dead_timer += Time.deltaTime;    // 累加时间
			// Rewards come only after 2 seconds, so the Dead animation can play first.
			if (Dead_timer >= 2)
			{
				switch (SLv)
				{
					case 1:
						// Gold is cast to int after scaling. For tier 1 and Lv 10, 0.3*10*GOLD_JC,
						// so a GOLD_JC of 1 yields 3.
						Game.Gold += (int)(0.3 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 1;
						Game.Hero_QT++;
						break;
					case 2:
						Game.Gold += (int)(1 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 2;
						Game.Hero_BY++;
						break;
					case 3:
						Game.Gold += (int)(30 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 5;
						Game.Hero_HJ++;
						break;
					case 4:
						Game.Gold += (int)(100 * Lv_temp * Game.GOLD_JC);
						AppStore.Soul += 20;
						Game.Hero_CS++;
						break;
				}
				Instantiate(Soul_effect, transform.position, transform.rotation);
				// Lowers the remaining-enemy counter that matches the current Game.Fuben value.
				// Values outside 1–13 change nothing.
				switch (Game.Fuben)
				{
					case 1:
						Game.Hero_1 = Game.Hero_1 - 1;
						break;
					case 2:
						Game.Hero_2 = Game.Hero_2 - 1;
						break;
					case 3:
						Game.Hero_3 = Game.Hero_3 - 1;
						break;
					case 4:
						Game.Hero_4 = Game.Hero_4 - 1;
						break;
					case 5:
						Game.Hero_5 = Game.Hero_5 - 1;
						break;
					case 6:
						Game.Hero_6 = Game.Hero_6 - 1;
						break;
					case 7:
						Game.Hero_7 = Game.Hero_7 - 1;
						break;
					case 8:
						Game.Hero_8 = Game.Hero_8 - 1;
						break;
					case 9:
						Game.Hero_9 = Game.Hero_9 - 1;
						break;
					case 10:
						Game.Hero_10 = Game.Hero_10 - 1;
						break;
					case 11:
						Game.Hero_11 = Game.Hero_11 - 1;
						break;
					case 12:
						Game.Hero_12 = Game.Hero_12 - 1;
						break;
					case 13:
						Game.Hero_13 = Game.Hero_13 - 1;
						break;
				}
				// Experience is 23*Lv*tier² scaled by EXP_JC, which gives 920*EXP_JC for Lv 10 and
				// tier 2. Map 1 pays every warrior that is in battle and alive. Maps 2–7 each pay
				// one named warrior unconditionally.
				switch (Game.Map_Mun)
				{
					case 0:
						break;
					case 1:
						if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
						{
							Warrior_DevilMaid.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
						{
							Warrior_DragonLady.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
						{
							Warrior_DarkSwordsman.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
						{
							Warrior_Baphomet.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
						{
							Warrior_Dullahan.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
						{
							Warrior_LionKing.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						break;
					case 2:
						Warrior_DevilMaid.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 3:
						Warrior_DragonLady.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 4:
						Warrior_DarkSwordsman.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 5:
						Warrior_Baphomet.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 6:
						Warrior_Dullahan.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 7:
						Warrior_LionKing.Exp += (int)(23 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
				}
				Instantiate(Tip_huode, transform.position, transform.rotation);
				// Destroy takes effect at the end of the frame, so the reward block above runs
				// only on this one frame.
				Destroy(gameObject);
			}
		}
		// Attacks only happen while alive, and never when Map_Mun is 0.
		if (Dead == false)
		{
			if (Game.Map_Mun == 1)
			{
				HitCd = HitCd + Time.deltaTime;    // 累加时间
				// Once the cooldown has elapsed, the Hit animation is replayed every frame until
				// the second strike resets the cycle.
				if (HitCd >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					if (WARRIOR_Csys.HaveWarrior == false)
					{
						Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior == true)
					{
						// The target is re-rolled each frame of the attack: 1 targets the player
						// and 2 targets the warrior. The two strikes of one attack can therefore
						// land on different targets. Both branches advance the same timers.
						Hit_temp = Random.Range(1, 3);
					}
					if (Hit_temp == 1)
					{
						Hit_timer1 += Time.deltaTime;    // 累加时间1
						if (Hit_timer1 >= 0.1)
						{
							// The strike values are written to shared Game statics just before the
							// hit effect is spawned at the target. The first strike deals half of
							// Attack, which is 408 for an Attack of 817.
							Game.Npc_Attack_temp = (int)(Attack * 0.5);
							Game.Npc_Crit = Lv_temp;
							Game.Npc_Hitrate = Lv_temp;
							Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
							// Setting the timer to -999 keeps the first strike from firing again
							// before the cycle resets.
							Hit_timer1 = -999f;
							Instantiate(Say_Hit, transform.position, transform.rotation);
						}
						Hit_timer2 += Time.deltaTime;    // 累加时间
						if (Hit_timer2 >= 0.5)
						{

							// The second strike at 0.5 seconds deals 80% of Attack, 653 for an
							// Attack of 817. It then resets both timers and the cooldown.
							Game.Npc_Attack_temp = (int)(Attack * 0.8);
							Game.Npc_Crit = Lv_temp;
							Game.Npc_Hitrate = Lv_temp;
							Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
							Instantiate(Say_Hit, transform.position, transform.rotation);
							Hit_timer1 = 0;
							Hit_timer2 = 0;
							HitCd = 0;         // 攻击CD累加时间
							// The new cooldown is 3 or 4 seconds, because the upper bound is
							// excluded.
							HitCd_temp = Random.Range(3, 5);  // 重新随机生成秒数
						}
					}
					if (Hit_temp == 2)
					{
						Hit_timer1 += Time.deltaTime;    // 累加时间1
						if (Hit_timer1 >= 0.1)
						{
							Game.Npc_Attack_temp = (int)(Attack * 0.5);
							Game.Npc_Crit = Lv_temp;
							Game.Npc_Hitrate = Lv_temp;
							Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
							Instantiate(Say_Hit, transform.position, transform.rotation);
							Hit_timer1 = -999f;
						}
						Hit_timer2 += Time.deltaTime;    // 累加时间
						if (Hit_timer2 >= 0.5)
						{

							Game.Npc_Attack_temp = (int)(Attack * 0.8);
							Game.Npc_Crit = Lv_temp;
							Game.Npc_Hitrate = Lv_temp;
							Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
							Instantiate(Say_Hit, transform.position, transform.rotation);
							Hit_timer1 = 0;
							Hit_timer2 = 0;
							HitCd = 0;         // 攻击CD累加时间
							HitCd_temp = Random.Range(3, 5);  // 重新随机生成秒数
						}
					}



				}
			}

			// Any map other than 0 and 1 uses the same two-strike timing, always aimed at the
			// point found in Start.
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
			{
				HitCd = HitCd + Time.deltaTime;    // 累加时间
				if (HitCd >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Hit_timer1 += Time.deltaTime;    // 累加时间1
					if (Hit_timer1 >= 0.1)
					{
						Game.Npc_Attack_temp = (int)(Attack * 0.5);
						Game.Npc_Crit = Lv_temp;
						Game.Npc_Hitrate = Lv_temp;
						Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position, transform.rotation);
						Hit_timer1 = -999f;
					}
					Hit_timer2 += Time.deltaTime;    // 累加时间
					if (Hit_timer2 >= 0.5)
					{

						Game.Npc_Attack_temp = (int)(Attack * 0.8);
						Game.Npc_Crit = Lv_temp;
						Game.Npc_Hitrate = Lv_temp;
						Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position, transform.rotation);
						Hit_timer1 = 0;
						Hit_timer2 = 0;
						HitCd = 0;         // 攻击CD累加时间
						HitCd_temp = Random.Range(3, 5);  // 重新随机生成秒数
					}
				}
			}

		}
	}


	/// <summary>
	/// HP_BeHit.temp tells the spawned popup how to show its text: 0 for a normal hit, 1 for a
	/// crit, 2 for a heal and 3 for a miss.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "PlayerHit")
		{
			Npc_Animator.Play("BeHit");
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			Behit_Hitrate_temp = Random.Range(0,101);  // Player对怪命中率锁
			// The hit and miss tests use complementary comparisons on one roll, so exactly one of
			// them applies.
			if (Behit_Hitrate_temp <= Player.Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);     // Player对怪爆击随机
				if (Behit_Crit_temp > Player.Crit)
				{
					Hp = Hp - Player.Attack_temp;   // 怪物的血量
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;

				}
				if (Behit_Crit_temp <= Player.Crit)
				{
					// A crit deals 1.5 times the damage, truncated. An Attack_temp of 101 removes
					// 151.
					Hp = Hp - (int)(Player.Attack_temp*1.5);  // 怪物的血量
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp*1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate)
			{
				// A miss leaves Hp unchanged but still spawns the popup below.
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		if (other.tag == "WarriorHit")
		{
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,101);  //  战士对怪命中率锁
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);     //  战士对怪爆击随机
				if (Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp - (int)(Game.Warrior_Attack_temp*1.5);  // 怪物的血量
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp*1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		if (other.tag == "NpcHit")
		{
			// An NPC hit heals this enemy by the shared strike value, capped at HpMax.
			Hp = Mathf.Clamp((int)(Hp + Game.Npc_Attack_temp),0,HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
	}

}

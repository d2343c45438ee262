/*
 * Drives one hero unit in a Unity scene. In Start it loads its level, experience, health, skill
 * levels and buff timers from PlayerPrefs; each frame it then levels up, regenerates, recomputes
 * health and attack, ticks its buff timers, updates the health bar and name label, and writes
 * everything back to PlayerPrefs. Most state is static, so other classes read and change it
 * directly. The shared Game class carries this unit's crit, hit rate and rolled attack out, and
 * the enemy's hit rate, crit and attack in. Incoming hits arrive through OnTriggerEnter2D, which
 * rolls hit and crit, subtracts health and posts floating text through HP_BeHit_warrior.
 */
using UnityEngine;

public class Warrior_DarkSwordsman : MonoBehaviour {
	/// <summary>
	/// Lv, SLv, Exp and the other statics are shared by every instance of this component and may be
	/// set from outside; Start and Update load and save them under fixed PlayerPrefs keys.
	/// </summary>
	public static int Lv = 1;
	public static int SLv = 1;
	public static int Exp = 0;
	public static string Name = "暗黑剑士";
	public GameObject Name_label;
	public static int Hp = 0;
	/// <summary>
	/// Extra health above HpMax: level-up and regen may fill Hp up to HpMax plus this, and every
	/// hit taken also lowers it, never below zero.
	/// </summary>
	public static int Hp_gold = 0;
	public static int HpMax = 0;
	public GameObject Hp_bar;
	private float Hp_Ui_bar;
	private float Hp_UpCd;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp = 0;
	private int Behit_Crit_temp = 0;
	/// <summary>
	/// Int flags: Have 1 means saved data exists and is loaded in Start, Battle 1 lets the unit
	/// attack, Dead 1 holds it in the Dead animation.
	/// </summary>
	public static int Have = 0;
	public static int Battle = 0;
	public static int Dead = 0;
	private float Dead_timer = 0f;
	public Animator Npc_Animator;
	public static int Attack = 0;
	private float HitCd = 0f;
	/// <summary>
	/// Seconds to wait before the next attack, rerolled after each attack according to which attack
	/// fired.
	/// </summary>
	private int HitCd_temp = 0;
	public GameObject Hit_effect_1;
	public GameObject Hit_effect_2;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	private int Hit_temp;
	/// <summary>
	/// How long Hiting stays set: 0.2 s while the BS buff runs, 0.5 s otherwise.
	/// </summary>
	private float Hit_CD;
	private int tag2_Hit;
	public GameObject[] Npc_Csys;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject UP_effect;
	
	public static int Skill_1_lv = 0;
	public static int Skill_2_lv = 0;
	public static int Skill_3_lv = 0;
	public static float ZF_timer = 0f;
	/// <summary>
	/// Health and attack multiplier, 0.2 per ZF_lv while ZF_timer is above zero.
	/// </summary>
	private float ZF_up = 0f;
	public static int ZF_lv = 0;
	private bool BSing = false;
	public static float BS_timer = 0f;
	public static int FB_state = 0;
	public static int Relife = 0;
	/// <summary>
	/// 0.3 per Relife count, added to the health and attack multipliers.
	/// </summary>
	private float Relife_up = 0f;
	
	
	private int Crit;
	private int Hitrate;
	
	/// <summary>
	/// Armor layers; each NpcHit trigger consumes one layer instead of dealing damage.
	/// </summary>
	public static int Wp_wanglinghujia;
	public GameObject HuJia_Effect;
	
	/// <summary>
	/// While set, hits still deal damage but skip the hurt animation and speech effect; Update
	/// clears it once BeHit_CD reaches Hit_CD.
	/// </summary>
	public static bool Hiting;
	private float BeHit_CD;
	public static int Wp_gongji;
	private float ZF_gongji;
	
	void Start () {
		Name = "暗黑剑士";
		// Base health is 85199 + 388·Lv·SLv², and each multiplier adds a truncated share of it. At
		// Lv 1, SLv 1 with one Relife the base is 85587 and 30 percent adds 25676, giving 111263.
		// Update recomputes this every frame.
		HpMax = 85199 + 388 * Lv * SLv * SLv + (int)((85199 + 388 * Lv * SLv * SLv) * ZF_up) + (int)((85199 + 388 * Lv * SLv * SLv) * Relife_up);
		Hp = HpMax;
		
		// Same shape with base 150 + 22·Lv·SLv², so Lv 1, SLv 1 gives 172, plus the attack-only
		// ZF_gongji share.
		Attack = 150 + 22 * Lv * SLv * SLv + (int)((150 + 22 * Lv * SLv * SLv) * ZF_up) + (int)((150 + 22 * Lv * SLv * SLv) * Relife_up) + (int)((150 + 22 * Lv * SLv * SLv) * ZF_gongji);
		Crit = 50;
		Hitrate = 90;
		
		Have = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Have");
		// Only with saved data are stored values loaded; the saved Hp then replaces the full
		// health set above.
		if(Have == 1)
		{
			Lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Lv");
			SLv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_SLv");
			Hp = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Hp");
			Battle = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Battle");
			Dead = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Dead");
			Exp = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Exp");
			Hp_gold = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Hp_gold");
			
			Skill_1_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Skill_1_lv");
			Skill_2_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Skill_2_lv");
			Skill_3_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Skill_3_lv");
			
			ZF_timer = PlayerPrefs.GetFloat("Warrior_DarkSwordsman_ZF_timer");
			ZF_lv = PlayerPrefs.GetInt("Warrior_DarkSwordsman_ZF_lv");
			Relife = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Relife");
		}
		HitCd_temp = Random.Range(1, 5);//1-4
	}
	
	void Update () {
		// Experience needed is 30·(Lv³+1)+350: 410 at Lv 1, 620 at Lv 2. At most one level is
		// gained per frame, surplus carries over, and Lv stops at 100.
		if(Exp >= 30 * (Lv * Lv * Lv + 1) + 350 && Lv < 100)
		{
			Exp -= (30 * (Lv * Lv * Lv + 1) + 350);
			Lv++;
			Instantiate(UP_effect, this.transform.position, this.transform.rotation);
		// Refills to HpMax plus Hp_gold, using the HpMax computed on the previous frame.
		Hp = HpMax + Hp_gold;
		}
		
		// Hp can exceed HpMax by Hp_gold, so the ratio is clamped to keep the bar at most full.
		Hp_Ui_bar = ((float)Hp / (float)HpMax);
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0f, 1f), 0.8f, 1f);
		// The timer keeps accumulating while dead; each second alive adds Lv² health, e.g. 100 at
		// Lv 10, capped at HpMax plus Hp_gold.
		if((Hp_UpCd += Time.deltaTime) >= 1f && Dead == 0)
		{
			Hp = Mathf.Clamp(Hp + 1 * Lv * Lv, 0, HpMax + Hp_gold);
			Hp_UpCd = 0f;
		}
		
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv.ToString() + " " + Name;
		
		// ZF_up, Relife_up and ZF_gongji are refreshed further down, so their changes reach health
		// and attack from the next frame.
		HpMax = 85199 + 388 * Lv * SLv * SLv + (int)((85199 + 388 * Lv * SLv * SLv) * ZF_up) + (int)((85199 + 388 * Lv * SLv * SLv) * Relife_up);
		
		Attack = 150 + 22 * Lv * SLv * SLv + (int)((150 + 22 * Lv * SLv * SLv) * ZF_up) + (int)((150 + 22 * Lv * SLv * SLv) * Relife_up) + (int)((150 + 22 * Lv * SLv * SLv) * ZF_gongji);
		
		Relife_up = 0.3f * Relife;
		
		// Clamped so the timer never goes negative or above 3600 s; ZF_up falls to zero once it
		// runs out.
		ZF_timer = Mathf.Clamp(ZF_timer - Time.deltaTime, 0f, 3600f);
		if(ZF_timer > 0f)
		{
			ZF_up = 0.2f * ZF_lv;
		}
		if(ZF_timer <= 0f)
		{
			ZF_up = 0f;
		}
		
		// While this timer runs, hits play State_BeHit and the Hiting window shortens.
		BS_timer = Mathf.Clamp(BS_timer - Time.deltaTime, 0f, 120f);
		if(BS_timer > 0f)
		{
			BSing = true;
			Hit_CD = 0.2f;
		}
		else if(BS_timer <= 0f)
		{
			BSing = false;
			Hit_CD = 0.5f;
		}
		
		if(Wp_gongji > 0)
		{
			ZF_gongji = 0.5f;
		}
		else if(Wp_gongji <= 0)
		{
			ZF_gongji = 0f;
		}
		
		
		Game.Warrior_Crit = Crit;
		Game.Warrior_Hitrate = Hitrate;
		
		
		
		
		// Label color and the three effect sprites follow SLv; values outside 1 to 4 leave them as
		// they were.
		if(Game.Map_Mun != 0)
		{
		switch(SLv)
		{
		case 1:
			Name_label.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			break;
		case 2:
			Name_label.GetComponent<TextMesh>().color = new Color(0f, 0.8f, 0.2f, 1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			break;
		case 3:
			Name_label.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0f, 1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			break;
		case 4:
			Name_label.GetComponent<TextMesh>().color = new Color(1f, 0f, 0.7f, 1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			break;
		}
		
		
		// Runs after the SLv switch so its hiding of the effects wins, and repeats every frame
		// while dead, holding Hp at 0. Death is only checked when Map_Mun is not 0.
		if(Hp <= 0 || Dead == 1)
		{
			Dead = 1;
			Hp = 0;
			Npc_Animator.Play("Dead");
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			
		}
		}
		
		//战斗英雄
		if(Game.Map_Mun == 1 && Dead == 0 && Battle == 1)
		{
			// The wait shortens with level: at Lv 100 it is a third of HitCd_temp seconds. A
			// Pointer value of 5 means no target and also keeps Npc_Csys indexing within 0 to 4.
			if((HitCd += Time.deltaTime) >= (HitCd_temp - HitCd_temp * (Lv / 150f)) && UI_Pointer_playing.Pointer != 5)//CD
			{
				Npc_Animator.Play("Hit");
				// The roll has 101 outcomes, 0 to 100: 51 pick the first attack, 40 the second and
				// 10 the third.
				Hit_temp = Random.Range(0, 101);
				Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
				Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
				
				if(Hit_temp <= 50)//斩
				{
					// Damage is Attack·(1 + 0.2·skill level), rolled in [0.9x, 1.1x) because the
					// int upper bound is excluded, and stored in Game.Warrior_Attack_temp. With
					// Attack 172 and skill level 0 the roll is 154 to 188.
					Game.Warrior_Attack_temp = Random.Range((int)((Attack + Attack * 0.2 * Skill_1_lv) * 0.9), (int)((Attack + Attack * 0.2 * Skill_1_lv) * 1.1));
					
					Instantiate(Hit_effect_1, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Hit_effect_1.transform.rotation);
					
					HitCd = 0f;
					HitCd_temp = Random.Range(1, 5);//1-4
				}
				
				if(Hit_temp > 50 && Hit_temp <= 90)//击杀
				{
					Game.Warrior_Attack_temp = Random.Range((int)((Attack + Attack * 0.2 * Skill_2_lv) * 0.9), (int)((Attack + Attack * 0.2 * Skill_2_lv) * 1.1));
					
					Instantiate(Hit_effect_2, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Hit_effect_2.transform.rotation);
					// A tag2_Hit of 5 means no second target, as with Pointer.
					if(UI_Pointer_playing.tag2_Hit != 5)
					{
						Instantiate(Hit_effect_2, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Hit_effect_2.transform.rotation);
					}
					
					HitCd = 0f;
					HitCd_temp = Random.Range(2, 6);//2-5
				}
				
				if(Hit_temp > 90)//决杀
				{
					// The same roll times 1.5, truncated, with an effect on every slot whose
					// pointer reports an Npc.
					Game.Warrior_Attack_temp = (int)(Random.Range((int)((Attack + Attack * 0.2 * Skill_3_lv) * 0.9), (int)((Attack + Attack * 0.2 * Skill_3_lv) * 1.1)) * 1.5);
					
					if(Pointer_1.HaveNpc)
					{
						Instantiate(Hit_effect_1, Npc_Csys[0].transform.position, Npc_Csys[0].transform.rotation);
					}
					if(Pointer_2.HaveNpc)
					{
						Instantiate(Hit_effect_1, Npc_Csys[1].transform.position, Npc_Csys[1].transform.rotation);
					}
					if(Pointer_3.HaveNpc)
					{
						Instantiate(Hit_effect_1, Npc_Csys[2].transform.position, Npc_Csys[2].transform.rotation);
					}
					if(Pointer_4.HaveNpc)
					{
						Instantiate(Hit_effect_1, Npc_Csys[3].transform.position, Npc_Csys[3].transform.rotation);
					}
					if(Pointer_5.HaveNpc)
					{
						Instantiate(Hit_effect_1, Npc_Csys[4].transform.position, Npc_Csys[4].transform.rotation);
					}
					
					HitCd = 0f;
					HitCd_temp = Random.Range(5, 8);//5-7
				}
			}
		}
		
		if(Hiting)
		{
			// BeHit_CD only grows while Hiting is set and is reset when the window closes.
			if((BeHit_CD += Time.deltaTime) >= Hit_CD)
			{
				Hiting = false;
				BeHit_CD = 0f;
			}
		}
		
		
		
		// Saved every frame under the keys Start reads, Have included.
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Lv", Lv);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_SLv", SLv);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Hp", Hp);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Battle", Battle);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Dead", Dead);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Have", Have);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Exp", Exp);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Hp_gold", Hp_gold);
		
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Skill_1_lv", Skill_1_lv);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Skill_2_lv", Skill_2_lv);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Skill_3_lv", Skill_3_lv);
		
		PlayerPrefs.SetFloat("Warrior_DarkSwordsman_ZF_timer", ZF_timer);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_ZF_lv", ZF_lv);
		PlayerPrefs.SetInt("Warrior_DarkSwordsman_Relife", Relife);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// Triggers are ignored once health is at or below zero; Hp may go negative here until
		// Update clamps it.
		if(Hp > 0)
		{
			// The BSing and normal branches differ only in which hurt animation they play.
			if(!BSing)
			{
				// With no armor layers, the hit rolls 0 to 100 against Game.Npc_Hitrate and, on a
				// hit, again against Game.Npc_Crit.
				if(Wp_wanglinghujia <= 0 && other.tag == "NpcHit")
				{
					if(!Hiting)
					{
						Npc_Animator.Play("BeHit");
						Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);
					}
					
					Behit_Hitrate_temp = Random.Range(0, 101);
					
					if(Behit_Hitrate_temp <= Game.Npc_Hitrate)//命中计算
					{
						Behit_Crit_temp = Random.Range(0, 101);
						
						if(Behit_Crit_temp > Game.Npc_Crit)//平砍
						{
							// The full enemy attack comes off both Hp and Hp_gold; temp 0 marks
							// normal text, 1 crit and 3 miss.
							Hp -= Game.Npc_Attack_temp;
							Hp_gold = Mathf.Clamp(Hp_gold - Game.Npc_Attack_temp, 0, 999999999);
							HP_BeHit_warrior.BeHit = "-" + Game.Npc_Attack_temp.ToString();
							HP_BeHit_warrior.temp = 0;
						}
						
						if(Behit_Crit_temp <= Game.Npc_Crit)//暴击
						{
							// Crits deal 1.5 times, truncated: 1000 attack becomes 1500.
							Hp -= (int)(Game.Npc_Attack_temp * 1.5);
							Hp_gold = Mathf.Clamp(Hp_gold - (int)(Game.Npc_Attack_temp * 1.5), 0, 999999999);
							HP_BeHit_warrior.BeHit = "-" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
							HP_BeHit_warrior.temp = 1;
						}
					}
					
					if(Behit_Hitrate_temp > Game.Npc_Hitrate)//未命中计算
					{
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
					}
					
					Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
				}
				
				// The damage branch above leaves the layer count unchanged, so each trigger takes
				// exactly one of the two paths.
				if(Wp_wanglinghujia > 0 && other.tag == "NpcHit")
				{
					Wp_wanglinghujia--;//减少1层万灵壶甲
					Instantiate(HuJia_Effect, this.transform.position, this.transform.rotation);
					
					HP_BeHit_warrior.BeHit = "Miss";
					HP_BeHit_warrior.temp = 3;
					Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
				}
			}
			
			if(BSing)
			{
				if(Wp_wanglinghujia <= 0 && other.tag == "NpcHit")
				{
					if(!Hiting)
					{
						Npc_Animator.Play("State_BeHit");
						Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);
					}
					
					Behit_Hitrate_temp = Random.Range(0, 101);
					
					if(Behit_Hitrate_temp <= Game.Npc_Hitrate)//命中计算
					{
						Behit_Crit_temp = Random.Range(0, 101);
						
						if(Behit_Crit_temp > Game.Npc_Crit)//平砍
						{
							Hp -= Game.Npc_Attack_temp;
							Hp_gold = Mathf.Clamp(Hp_gold - Game.Npc_Attack_temp, 0, 999999999);
							HP_BeHit_warrior.BeHit = "-" + Game.Npc_Attack_temp.ToString();
							HP_BeHit_warrior.temp = 0;
						}
						
						if(Behit_Crit_temp <= Game.Npc_Crit)//暴击
						{
							Hp -= (int)(Game.Npc_Attack_temp * 1.5);
							Hp_gold = Mathf.Clamp(Hp_gold - (int)(Game.Npc_Attack_temp * 1.5), 0, 999999999);
							HP_BeHit_warrior.BeHit = "-" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
							HP_BeHit_warrior.temp = 1;
						}
					}
					
					if(Behit_Hitrate_temp > Game.Npc_Hitrate)//未命中计算
					{
						HP_BeHit_warrior.BeHit = "Miss";
						HP_BeHit_warrior.temp = 3;
					}
					
					Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
				}
				
				if(Wp_wanglinghujia > 0 && other.tag == "NpcHit")
				{
					Wp_wanglinghujia--;//减少1层万灵壶甲
					Instantiate(HuJia_Effect, this.transform.position, this.transform.rotation);
					
					HP_BeHit_warrior.BeHit = "Miss";
					HP_BeHit_warrior.temp = 3;
					Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
				}
			}
		}
	}
}

/*
 * Drives one enemy in a Unity scene. Start rolls a random level and tier, tints the name label and
 * three effect sprites by tier, and derives hit points and attack from both. Update redraws the
 * health bar and, while alive, attacks on a random 2 to 7 second timer. Once Hp reaches zero,
 * Update plays a death sequence that, two seconds later, pays gold, soul and experience into
 * shared static counters and destroys the object. OnTriggerEnter2D applies incoming hits by
 * collider tag and writes the outcome to HP_BeHit's static fields before spawning Hp_Behit.
 */
using System;
using UnityEngine;

public class NPC_Gugedou : MonoBehaviour
{
	private void Start()
	{
		// Random.Range with ints excludes the upper bound, so both rolls fall in 1 to 100.
		this.SLv_temp = UnityEngine.Random.Range(1, 101);
		this.Lv_temp = UnityEngine.Random.Range(1, 101);
		this.Name = "古格斗家";
		this.Name_label.GetComponent<TextMesh>().text = string.Concat(new object[]
		{
			"Lv.",
			this.Lv_temp,
			" ",
			this.Name
		});
		// The four ranges cover every value from 1 to 100, so SLv is always set: 1 to 67 gives
		// tier 1 (67%), 68 to 87 tier 2 (20%), 88 to 97 tier 3 (10%), 98 to 100 tier 4 (3%).
		if (this.SLv_temp <= 67)
		{
			this.SLv = 1;
		}
		if (this.SLv_temp > 67 && this.SLv_temp <= 87)
		{
			this.SLv = 2;
		}
		if (this.SLv_temp > 87 && this.SLv_temp <= 97)
		{
			this.SLv = 3;
		}
		if (this.SLv_temp > 97)
		{
			this.SLv = 4;
		}
		// Each tier picks a label colour and shows a different set of effect sprites by setting
		// alpha to 1, hiding the others with alpha 0.
		switch (this.SLv)
		{
		case 1:
			this.Name_label.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 1f);
			this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			break;
		case 2:
			this.Name_label.GetComponent<TextMesh>().color = new Color(0f, 0.8f, 0.2f, 1f);
			this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			break;
		case 3:
			this.Name_label.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0f, 1f);
			this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			break;
		case 4:
			this.Name_label.GetComponent<TextMesh>().color = new Color(1f, 0f, 0.7f, 1f);
			this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			break;
		}
		// Both stats grow with level times the square of the tier; for example Lv_temp 10 and SLv
		// 2 give HpMax 99 + 33*10*4 = 1419 and Attack 15 + 8*10*4 = 335.
		this.HpMax = 99 + 33 * this.Lv_temp * this.SLv * this.SLv;
		this.Hp = this.HpMax;
		this.Attack = 15 + 8 * this.Lv_temp * this.SLv * this.SLv;
		// The first attack waits a whole number of seconds from 2 to 7.
		this.HitCd_temp = UnityEngine.Random.Range(2, 8);
		// The point is found by object name, and only the attack branch for Map_Mun values other
		// than 0 and 1 uses it.
		this.Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}

	private void Update()
	{
		// The ratio can go below 0 or above 1 before Hp is clamped, so the bar scale is clamped to
		// 0..1.
		this.Hp_Ui_bar = (float)this.Hp / (float)this.HpMax;
		this.Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(this.Hp_Ui_bar, 0f, 1f), 0.8f, 1f);
		// This block runs every frame once Hp is at or below zero; removing the BoxCollider2D
		// stops further trigger hits.
		if (this.Hp <= 0)
		{
			this.Dead = true;
			this.Hp = 0;
			this.Npc_Animator.Play("Dead");
			UnityEngine.Object.Destroy(base.GetComponent<BoxCollider2D>());
			this.BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			this.CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			// NpcSC makes the spawn of NPC and Blood happen once, although this block repeats each
			// frame until the object is gone.
			if (!this.NpcSC)
			{
				if (Game.Hero_13 > 0)
				{
					UnityEngine.Object.Instantiate(this.NPC, base.transform.position, base.transform.rotation);
				}
				UnityEngine.Object.Instantiate(this.Blood, base.transform.position, base.transform.rotation);
				this.NpcSC = true;
			}
			this.Dead_timer += Time.deltaTime;
			// Destroy at the end of this block only takes effect after the frame, so the rewards
			// below are paid in exactly one frame.
			if (this.Dead_timer >= 2f)
			{
				switch (this.SLv)
				{
				case 1:
					// Gold scales with level and tier and is truncated to int; for example tier 1
					// at Lv_temp 10 gives (int)(3 * GOLD_JC).
					Game.Gold += (int)(0.3f * (float)this.Lv_temp * Game.GOLD_JC);
					AppStore.Soul++;
					Game.Hero_QT++;
					break;
				case 2:
					Game.Gold += (int)((float)(1 * this.Lv_temp) * Game.GOLD_JC);
					AppStore.Soul += 2;
					Game.Hero_BY++;
					break;
				case 3:
					Game.Gold += (int)((float)(30 * this.Lv_temp) * Game.GOLD_JC);
					AppStore.Soul += 5;
					Game.Hero_HJ++;
					break;
				case 4:
					Game.Gold += (int)((float)(100 * this.Lv_temp) * Game.GOLD_JC);
					AppStore.Soul += 20;
					Game.Hero_CS++;
					break;
				}
				UnityEngine.Object.Instantiate(this.Soul_effect, base.transform.position, base.transform.rotation);
				// Only the counter matching the current Game.Fuben value, 1 to 13, is decremented;
				// other values change none.
				switch (Game.Fuben)
				{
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
				// Experience is 10 * Lv_temp * SLv * SLv scaled by EXP_JC, for example 400 *
				// EXP_JC at Lv_temp 10 and SLv 2. On map 1 it goes to each listed warrior whose
				// Battle is 1 and Dead is 0; maps 2 to 7 each credit one warrior unconditionally;
				// map 0 grants none.
				switch (Game.Map_Mun)
				{
				case 0:
					break;
				case 1:
					if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
					{
						Warrior_DevilMaid.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					}
					if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
					{
						Warrior_DragonLady.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					}
					if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
					{
						Warrior_DarkSwordsman.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					}
					if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
					{
						Warrior_Baphomet.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					}
					if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
					{
						Warrior_Dullahan.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					}
					if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
					{
						Warrior_LionKing.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp += (int)((float)(10 * this.Lv_temp * this.SLv * this.SLv) * Game.EXP_JC);
					break;
				}
				UnityEngine.Object.Instantiate(this.Tip_huode, base.transform.position, base.transform.rotation);
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		if (!this.Dead)
		{
			// On map 1 the target is chosen per attack; map 0 has no attack branch at all.
			if (Game.Map_Mun == 1)
			{
				this.HitCd += Time.deltaTime;
				if (this.HitCd >= (float)this.HitCd_temp)
				{
					this.Npc_Animator.Play("Hit");
					// The attack values go into shared statics that the struck side is expected to
					// read; the NpcHit branch below heals by the same Game.Npc_Attack_temp.
					Game.Npc_Attack_temp = this.Attack;
					Game.Npc_Crit = this.Lv_temp;
					Game.Npc_Hitrate = this.Lv_temp;
					// Without a warrior the target is always the player (1); with one,
					// Random.Range(1, 3) picks 1 or 2 with equal chance, and 2 aims at
					// Hit_WarriorDian.
					if (!WARRIOR_Csys.HaveWarrior)
					{
						this.Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior)
					{
						this.Hit_temp = UnityEngine.Random.Range(1, 3);
					}
					if (this.Hit_temp == 1)
					{
						UnityEngine.Object.Instantiate(this.Hit_effect, Player.Hit_PlayerDian, this.Hit_effect.transform.rotation);
						UnityEngine.Object.Instantiate(this.HitFire_effect, this.HitDian.transform.position, this.HitFire_effect.transform.rotation);
						UnityEngine.Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
						// The timer restarts only when a target branch runs, with a fresh 2 to 7
						// second delay.
						this.HitCd = 0f;
						this.HitCd_temp = UnityEngine.Random.Range(2, 8);
					}
					if (this.Hit_temp == 2)
					{
						UnityEngine.Object.Instantiate(this.Hit_effect, this.Hit_WarriorDian.transform.position, this.Hit_effect.transform.rotation);
						UnityEngine.Object.Instantiate(this.HitFire_effect, this.HitDian.transform.position, this.HitFire_effect.transform.rotation);
						UnityEngine.Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
						this.HitCd = 0f;
						this.HitCd_temp = UnityEngine.Random.Range(2, 8);
					}
				}
			}
			// Any map other than 0 and 1 always aims at the point found in Start.
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
			{
				this.HitCd += Time.deltaTime;
				if (this.HitCd >= (float)this.HitCd_temp)
				{
					this.Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = this.Attack;
					Game.Npc_Crit = this.Lv_temp;
					Game.Npc_Hitrate = this.Lv_temp;
					UnityEngine.Object.Instantiate(this.Hit_effect, this.Hit_WarriorFuBen_Dian.transform.position, this.Hit_effect.transform.rotation);
					UnityEngine.Object.Instantiate(this.HitFire_effect, this.HitDian.transform.position, this.HitFire_effect.transform.rotation);
					UnityEngine.Object.Instantiate(this.Say_Hit, base.transform.position, base.transform.rotation);
					this.HitCd = 0f;
					this.HitCd_temp = UnityEngine.Random.Range(2, 8);
				}
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "PlayerHit")
		{
			this.Npc_Animator.Play("BeHit");
			UnityEngine.Object.Instantiate(this.Say_BeHit, base.transform.position, base.transform.rotation);
			// The roll is 0 to 100 inclusive and hits when it is at or below Player.Hitrate, so a
			// Hitrate of 80 hits on 81 of 101 values.
			this.Behit_Hitrate_temp = UnityEngine.Random.Range(0, 101);
			if (this.Behit_Hitrate_temp <= Player.Hitrate)
			{
				this.Behit_Crit_temp = UnityEngine.Random.Range(0, 101);
				// The two crit branches are complementary: a roll at or below Player.Crit deals
				// 1.5 times damage, truncated, so 335 becomes 502.
				if (this.Behit_Crit_temp > Player.Crit)
				{
					this.Hp -= Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					// HP_BeHit.temp marks the kind of popup: 0 normal hit, 1 critical, 2 heal, 3
					// miss.
					HP_BeHit.temp = 0;
				}
				if (this.Behit_Crit_temp <= Player.Crit)
				{
					this.Hp -= (int)((float)Player.Attack_temp * 1.5f);
					HP_BeHit.BeHit = "-" + ((int)((float)Player.Attack_temp * 1.5f)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (this.Behit_Hitrate_temp > Player.Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			// The static text and kind are set before Hp_Behit is spawned.
			UnityEngine.Object.Instantiate(this.Hp_Behit, base.transform.position, base.transform.rotation);
		}
		// Same rules as the player branch, using the Game.Warrior_ stats instead.
		if (other.tag == "WarriorHit")
		{
			this.Npc_Animator.Play("BeHit");
			this.Behit_Hitrate_temp = UnityEngine.Random.Range(0, 101);
			UnityEngine.Object.Instantiate(this.Say_BeHit, base.transform.position, base.transform.rotation);
			if (this.Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				this.Behit_Crit_temp = UnityEngine.Random.Range(0, 101);
				if (this.Behit_Crit_temp > Game.Warrior_Crit)
				{
					this.Hp -= Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if (this.Behit_Crit_temp <= Game.Warrior_Crit)
				{
					this.Hp -= (int)((float)Game.Warrior_Attack_temp * 1.5f);
					HP_BeHit.BeHit = "-" + ((int)((float)Game.Warrior_Attack_temp * 1.5f)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (this.Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			UnityEngine.Object.Instantiate(this.Hp_Behit, base.transform.position, base.transform.rotation);
		}
		if (other.tag == "NpcHit")
		{
			// Healing adds the last value written to Game.Npc_Attack_temp and is clamped so Hp
			// stays within 0 to HpMax.
			this.Hp = Mathf.Clamp(this.Hp + Game.Npc_Attack_temp, 0, this.HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			UnityEngine.Object.Instantiate(this.Hp_Behit, base.transform.position, base.transform.rotation);
		}
	}

	/// <summary>
	/// Displayed level, 1 to 100, and a factor in every stat and reward formula.
	/// </summary>
	private int Lv_temp;

	/// <summary>
	/// Raw 1 to 100 roll that Start maps into SLv.
	/// </summary>
	private int SLv_temp;

	/// <summary>
	/// Tier from 1 to 4; it picks colours and effects and enters stat and experience formulas
	/// squared.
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

	private bool Dead;

	/// <summary>
	/// Seconds since death; rewards and removal happen once it reaches 2.
	/// </summary>
	private float Dead_timer;

	public Animator Npc_Animator;

	private int Attack;

	/// <summary>
	/// Seconds accumulated since the last attack, compared with HitCd_temp.
	/// </summary>
	private float HitCd;

	private int HitCd_temp;

	public GameObject Soul_effect;

	public GameObject NPC;

	public GameObject Blood;

	/// <summary>
	/// Set after the one-time death spawns so they are not repeated.
	/// </summary>
	private bool NpcSC;

	public GameObject Hit_effect;

	public GameObject HitFire_effect;

	public GameObject HitDian;

	/// <summary>
	/// 1 aims the attack at the player position, 2 at Hit_WarriorDian.
	/// </summary>
	private int Hit_temp;

	public GameObject Hit_WarriorDian;

	public GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_BeHit;

	public GameObject Say_Hit;

	public GameObject BY_effect;

	public GameObject HJ_effect;

	public GameObject CS_effect;

	public GameObject Tip_huode;
}

/*
 * Spawns an enemy whose random level (1–100) and rarity tier (1–4) set its health, attack, name
 * colour and aura sprites, then runs its combat each frame. Update redraws the health bar and,
 * while alive, attacks on a random 4–7 second cooldown, writing its attack, crit and hit-rate into
 * static Game fields and spawning hit effects at a target chosen by Game.Map_Mun. OnTriggerEnter2D
 * changes Hp from incoming hits or heals and posts the floating text through HP_BeHit's static
 * fields. When Hp reaches zero, Update plays the death, waits two seconds, pays gold, soul, tier
 * counters and experience, then destroys the object.
 */
using UnityEngine;

public class NPC_CannonHunter : MonoBehaviour 
{
	int Lv_temp;
	int SLv_temp;
	/// <summary>
	/// Rarity tier 1–4 rolled in Start; it scales stats as a square, picks the colours and aura
	/// sprites, and chooses the reward branch on death.
	/// </summary>
	int SLv;
	string Name;
	public GameObject Name_label;
	int Hp;
	int HpMax;
	public GameObject Hp_bar;
	float Hp_Ui_bar;
	public GameObject Hp_Behit;
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;

	bool Dead;
	/// <summary>
	/// Seconds since Hp hit zero; rewards are paid once it reaches 2.
	/// </summary>
	float Dead_timer;
	public Animator Npc_Animator;
	int Attack;
	float HitCd;
	/// <summary>
	/// Whole-second attack interval, rerolled after every attack; HitCd counts up toward it.
	/// </summary>
	int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Set after the one-time death spawns so they are not repeated on each frame of the two-second
	/// death delay.
	/// </summary>
	bool NpcSC;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;

	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;
	
	void Start () 
	{
		// Random.Range with ints excludes the upper bound, so both rolls give 1 to 100.
		SLv_temp = Random.Range(1,101);
		Lv_temp = Random.Range(1,101);
		Name = ("火炮猎人");
		Name_label.GetComponent<TextMesh>().text = ("Lv." + Lv_temp + " " + Name);
		// The tier odds follow from the roll bands: 1–67 gives tier 1 (67%), 68–87 tier 2 (20%),
		// 88–97 tier 3 (10%) and 98–100 tier 4 (3%).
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
		
		switch (SLv)
		{
		case 1:
			Name_label.GetComponent<TextMesh>().color = new Color(1,1,1, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			break;
		case 2:
			Name_label.GetComponent<TextMesh>().color = new Color(0,0.8f,0.2f, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			break;
		case 3:
			Name_label.GetComponent<TextMesh>().color = new Color(1,0.8f,0, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			break;
		case 4:
			Name_label.GetComponent<TextMesh>().color = new Color(1,0,0.7f, 1);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1);
			break;
		}
		
		// Stats grow with level times tier squared; for example level 10 at tier 2 gives HpMax 99
		// + 45·10·4 = 1899 and Attack 23 + 22·10·4 = 903.
		HpMax = 99 + (45 * Lv_temp * SLv * SLv);
		Hp = HpMax;
		Attack = 23 + (22 * Lv_temp * SLv * SLv);
		
		// Gives 4, 5, 6 or 7 seconds before the first attack.
		HitCd_temp = Random.Range(4,8);
		// Looked up by name at spawn; only the attacks on maps other than 0 and 1 aim at it.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	

	void Update () 
	{
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		// The ratio is taken before Hp is floored to zero below, so overkill damage can make it
		// negative; the clamp keeps the bar scale between 0 and 1.
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0f,1f), 0.8f, 1);
		if (Hp <= 0)
		{
			Dead = true;
			Hp = 0;
			Npc_Animator.Play("Dead");
			// Removing the collider stops further trigger hits, while Update keeps running the
			// death branch every frame until the object is destroyed.
			Destroy(GetComponent<BoxCollider2D>());
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 0);

			if (!NpcSC)
			{
				if (Game.Hero_13 >0) 
				{
					Instantiate (NPC,transform.position,transform.rotation);
				}
				Instantiate (Blood,transform.position,transform.rotation);
				NpcSC = true;
			}
			
			Dead_timer += Time.deltaTime;
			// Everything in this block runs on a single frame, because Destroy at the end removes
			// the object before the next Update.
			if (Dead_timer >= 2)
			{
				switch (SLv)
				{
				case 1:
					// Gold is the tier rate times level times Game.GOLD_JC, truncated to int; for
					// example tier 1, level 50 and a multiplier of 2 give (int)(0.3·50·2) = 30.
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
				Instantiate (Soul_effect,transform.position,transform.rotation);
				
				// Decrements the counter of the dungeon given by Game.Fuben; values outside 1–13
				// change nothing.
				switch (Game.Fuben)
				{
				case 1:
					Game.Hero_1-=1;
					break;
				case 2:
					Game.Hero_2-=1;
					break;
				case 3:
					Game.Hero_3-=1;
					break;
				case 4:
					Game.Hero_4-=1;
					break;
				case 5:
					Game.Hero_5-=1;
					break;
				case 6:
					Game.Hero_6-=1;
					break;
				case 7:
					Game.Hero_7-=1;
					break;
				case 8:
					Game.Hero_8-=1;
					break;
				case 9:
					Game.Hero_9-=1;
					break;
				case 10:
					Game.Hero_10-=1;
					break;
				case 11:
					Game.Hero_11-=1;
					break;
				case 12:
					Game.Hero_12-=1;
					break; 
				case 13:
					Game.Hero_13-=1;
					break;
				}
				
				// On map 1 only warriors with Battle 1 and Dead 0 gain experience; maps 2–7 each
				// reward one fixed warrior with no such check, and map 0 rewards none.
				switch (Game.Map_Mun)
				{
				case 0:
					break;
				case 1:
					if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead ==0)
					{
						// Experience is 15 × level × tier² × Game.EXP_JC, truncated; for example
						// level 10 at tier 3 with a multiplier of 1 gives 15·10·9 = 1350.
						Warrior_DevilMaid.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead ==0)
					{
						Warrior_DragonLady.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead ==0)
					{
						Warrior_DarkSwordsman.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead ==0)
					{
						Warrior_Baphomet.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead ==0)
					{
						Warrior_Dullahan.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead ==0)
					{
						Warrior_LionKing.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp += (int)(15 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				}
				
				Instantiate(Tip_huode,transform.position,transform.rotation);
				Destroy(gameObject);
			}
			
		}
		
		// Dead is set as soon as Hp reaches zero, so attacks stop for the whole death delay.
		if (!Dead)
		{
			if (Game.Map_Mun == 1)
			{
				HitCd += Time.deltaTime;
				if (HitCd >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					// Crit and hit rate are both set to the level.
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// With no warrior every attack targets the player; with one, Random.Range(1,3)
					// gives 1 or 2, so the player or the warrior are targeted with equal odds.
					if (!WARRIOR_Csys.HaveWarrior)
					{
						Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior)
					{
						Hit_temp = Random.Range (1,3);
					}
					if (Hit_temp == 1) 
					{
						Instantiate (Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate (Say_Hit,transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(4,8);
					}

					if (Hit_temp == 2) 
					{
						Instantiate (Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate (Say_Hit,transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(4,8);
					}					
				}
			}
			
			// Maps other than 0 and 1 always aim at Hit_WarriorFuBen_Dian; map 0 never attacks.
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
			{
				HitCd += Time.deltaTime;
				if (HitCd >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate(Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
					Instantiate (Say_Hit,transform.position,transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range(4,8);
				}
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag=="PlayerHit")
		{
			Npc_Animator.Play("BeHit");
			Instantiate (Say_BeHit,transform.position,transform.rotation);
			// Hit roll of 0–100 lands when it is at most Player.Hitrate, so a rate of 100 always
			// hits; the crit roll works the same way against Player.Crit.
			Behit_Hitrate_temp = Random.Range(0,101);
			if (Behit_Hitrate_temp <= Player.Hitrate)
			{
				Behit_Crit_temp = Random.Range (0,101);
				if (Behit_Crit_temp > Player.Crit)
				{
					Hp = Hp - Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Player.Crit)
				{
					// A crit deals 1.5× damage, truncated; an attack of 101 removes 151.
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					// HP_BeHit.temp is set to 0 for a normal hit, 1 for a crit, 2 for a heal and 3
					// for a miss before Hp_Behit is spawned.
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit,transform.position,transform.rotation);
		}
		
		if (other.tag=="WarriorHit")
		{
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,101);
			Instantiate (Say_BeHit,transform.position,transform.rotation);
			// Same hit and crit rolls as for the player, using the warrior stats stored in Game.
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range (0,101);
				if (Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate (Hp_Behit,transform.position,transform.rotation);
		}
		
		if (other.tag=="NpcHit")
		{
			// Heals by the shared NPC attack value, capped at HpMax, while the text still shows
			// the full amount even when the cap cuts it.
			Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp,0, HpMax);
			HP_BeHit.BeHit = "+"+  Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}

	}
	
	
}

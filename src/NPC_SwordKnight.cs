/*
 * Runs one enemy that rolls a random level and rarity tier when it spawns, scales its HP and
 * attack from them, then each frame draws its HP bar, attacks on a random cooldown and handles its
 * own death. Hits and heals arrive through OnTriggerEnter2D, which reads attacker stats from
 * static fields on Player and Game. The amount to show goes into HP_BeHit's static fields before a
 * popup is spawned. Its own attacks only write Attack and Lv_temp into Game's static fields for
 * other code to consume. After dying it waits two seconds, pays out gold, soul, tier counters and
 * experience, then destroys itself.
 */
using UnityEngine;

public class NPC_SwordKnight : MonoBehaviour {

	//怪物等级
	private int Lv_temp;
	//特殊怪物等级
	private int SLv_temp;
	/// <summary>
	/// Rarity tier from 1 to 4, derived from SLv_temp in Start and used as a squared multiplier for
	/// HP, attack and experience.
	/// </summary>
	private int SLv;
	//***蓝字名字
	private string Name;
	public GameObject Name_label;
	
	//HP
	private int Hp;
	//最大HP
	private int HpMax;
	//HPUI
	public GameObject Hp_bar;
	private float Hp_Ui_bar;
	//受击减血
	public GameObject Hp_Behit;
	//受击命中
	private int Behit_Hitrate_temp;
	//受击暴击
	private int Behit_Crit_temp;
	
	//死亡
	private bool Dead;
	/// <summary>
	/// Seconds spent dead; rewards are paid once this reaches 2.
	/// </summary>
	private float Dead_timer;
	//***生灵
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	//***单个代码：结束序章后死亡生成的NPC
	private bool NpcSC;
	
	//动画
	public Animator Npc_Animator;
	
	//受击时：
	private int Attack;
	/// <summary>
	/// Seconds since the last attack, compared against HitCd_temp, which is re-rolled to 3, 4 or 5
	/// after every attack.
	/// </summary>
	private float HitCd;
	private int HitCd_temp;
	//受击特效
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	private int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;
	
	//说话
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	
	//Boss光圈
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	
	//***装备掉落
	public GameObject Tip_huode;

	void Start () 
	{
		// Random.Range with int arguments excludes the upper bound, so both rolls give 1 to 100.
		SLv_temp = Random.Range(1,101);
		Lv_temp = Random.Range(1,101);
	
		//名字
		Name = "巨剑骑士";
		Name_label.GetComponent<TextMesh>().text = "Lv."+Lv_temp+" "+Name;
		
		//怪物等级
		if (SLv_temp <= 67) {SLv = 1;}
		if (SLv_temp > 67 && SLv_temp <= 87) {SLv = 2;}
		if (SLv_temp > 87 && SLv_temp <= 97) {SLv = 3;}
		if (SLv_temp > 97) {SLv = 4;}
		switch(SLv)
		{
		// Each tier sets a name colour and shows a different set of the three ring sprites by
		// toggling alpha.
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
		
		//HP
		HpMax = 256 + 180 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		//受击时
		Attack = 35 + 24 * Lv_temp * SLv * SLv;
		HitCd_temp = Random.Range(3,6);
		
		//战士副本战士
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}

	void Update ()
	{
		//HP条
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		// The clamp keeps the bar at zero width even when damage has pushed Hp negative.
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
		
		//死亡
		if(Hp <= 0)
		{
			// Hp is pinned to 0 here because the damage code never clamps it, and the bar then
			// reads empty.
			Dead = true;
			Hp = 0;
			//动画
			Npc_Animator.Play ("Dead");
			// Removing the collider stops further trigger hits while the death animation plays.
			Destroy (GetComponent<BoxCollider2D>());
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			
			//***单个代码：结束序章后击杀第一个怪物掉落洛克
			if (NpcSC == false)
			{
				if (Game.Hero_13 > 0)
				{
					Instantiate(NPC,transform.position,transform.rotation);
				}
				Instantiate(Blood,transform.position,transform.rotation);
				NpcSC = true;
			}
			
			//死亡掉落
			if ((Dead_timer += Time.deltaTime) >= 2)
			{
				switch(SLv)
				{
				case 1:
					Game.Gold += (int)(0.3*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 1;
					Game.Hero_QT += 1;
					break;
				case 2:
					Game.Gold += (int)(1*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 2;
					Game.Hero_BY += 1;
					break;
				case 3:
					Game.Gold += (int)(30*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 5;
					Game.Hero_HJ += 1;
					break;
				case 4:
					Game.Gold += (int)(100*Lv_temp*Game.GOLD_JC);
					AppStore.Soul += 20;
					Game.Hero_CS += 1;
					break;
				}
				Instantiate(Soul_effect,transform.position,transform.rotation);
				// Game.Fuben selects which per-dungeon counter drops by one; values outside 1–13
				// change none.
				switch(Game.Fuben)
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
				//经验
				switch(Game.Map_Mun)
				{
				case 0:
					break;
				case 1:
					if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
					{
						Warrior_DevilMaid.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
					{
						Warrior_DragonLady.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
					{
						Warrior_DarkSwordsman.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
					{
						Warrior_Baphomet.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
					{
						Warrior_Dullahan.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
					{
						Warrior_LionKing.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp += (int)(38*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				}
				//***装备掉落
				Instantiate(Tip_huode,transform.position,transform.rotation);
				// Destroying the object ends the death loop, so the rewards above are paid once.
				Destroy(gameObject);
			}
		}
		
		//不死亡
		if(!Dead)
		{
			// On map 1 the target is the player when no warrior exists, otherwise a 50/50 roll
			// between player and warrior. On map 0 the enemy never attacks.
			if (Game.Map_Mun == 1)
			{
				if ((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					if (WARRIOR_Csys.HaveWarrior == false)
					{
						Hit_temp = 1;
					}
					if (WARRIOR_Csys.HaveWarrior == true)
					{
						// Random.Range(1,3) yields 1 or 2, so one of the two branches below always
						// runs and resets the cooldown.
						Hit_temp = Random.Range(1,3);
					}
					if (Hit_temp == 1)
					{
						Instantiate(Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(3,6);
					}
					if (Hit_temp == 2)
					{
						Instantiate(Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(3,6);
					}
				}
			}
			// On other maps the attack always lands on the object found by name in Start.
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
			{
				if ((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					
					Instantiate(Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
					Instantiate(Say_Hit,transform.position,transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range(3,6);
				}
			}
		}

	}
	
	//怪物受击判定
	void OnTriggerEnter2D(Collider2D other)
	{
		// The player's hit lands when a 0–100 roll is at most Player.Hitrate. A second 0–100 roll
		// at most Player.Crit does 1.5x damage, truncated; e.g. 101 attack crits for 151.
		if(other.tag == "PlayerHit")
		{
			Npc_Animator.Play("BeHit");
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			Behit_Hitrate_temp = Random.Range(0,101);
			if(Behit_Hitrate_temp<= Player.Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);
				
				if(Behit_Crit_temp > Player.Crit)
				{
					Hp = Hp - Player.Attack_temp;
					// HP_BeHit.temp marks the popup kind: 0 normal, 1 critical, 2 heal, 3 miss.
					HP_BeHit.BeHit = "-"+Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Player.Crit)
				{
					Hp = Hp - (int)(Player.Attack_temp*1.5);
					HP_BeHit.BeHit = "-"+((int)(Player.Attack_temp*1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			// The hit roll is kept in a field so this check sees the same value the hit branch
			// used.
			if(Behit_Hitrate_temp > Player.Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			//减血显示提示
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		
		// Warrior hits follow the same hit and crit rules, using the warrior stats stored in Game.
		if(other.tag == "WarriorHit")
		{
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,101);
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			if(Behit_Hitrate_temp<= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);
				
				if(Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-"+Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp - (int)(Game.Warrior_Attack_temp*1.5);
					HP_BeHit.BeHit = "-"+((int)(Game.Warrior_Attack_temp*1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			//减血显示提示
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		if (other.tag == "NpcHit")
		{
			// NpcHit heals by 1.5x Game.Npc_Attack_temp, clamped to 0..HpMax. That static is also
			// written when this enemy attacks, so the heal uses whichever NPC wrote it last.
			Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp*1.5), 0, HpMax);
			HP_BeHit.BeHit = "+"+((int)(Game.Npc_Attack_temp*1.5)).ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
	}
}

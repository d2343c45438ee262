/*
 * Runs one enemy unit. Start rolls a level from 1 to 100 and a tier from 1 to 4, tints the name
 * label, shows the matching overlay sprites, and derives HpMax and Attack from both rolls. Each
 * frame, Update scales the health bar and attacks on a random 3 to 5 second timer while alive.
 * Once Hp reaches zero it plays the death animation, waits two seconds, pays gold, soul and
 * experience, and destroys itself. Damage and healing come only through OnTriggerEnter2D, which
 * rolls hit and crit against static stats on Player or Game.
 */
using UnityEngine;

public class NPC_LowAxeman : MonoBehaviour
{
	int Lv_temp;
	int SLv_temp;
	/// <summary>
	/// Tier from 1 to 4, squared in the HpMax, Attack and experience formulas.
	/// </summary>
	int SLv;//状态
	string Name;
	public GameObject Name_label;
	int Hp;//现有血量
	int HpMax;
	public GameObject Hp_bar;
	float Hp_Ui_bar;
	public GameObject Hp_Behit;
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;
	bool Dead;//死亡
	float Dead_timer;
	
	public Animator Npc_Animator;
	int Attack;
	float HitCd;
	int HitCd_temp;
	public GameObject Soul_effect;
	
	public GameObject NPC;//后补宝宝
	public GameObject Blood;
	/// <summary>
	/// Set after the first death frame so NPC and Blood are spawned once, even though the death
	/// branch repeats every frame.
	/// </summary>
	bool NpcSC;
	/////////////////受击
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	int Hit_temp;
	public GameObject Hit_WarriorDian;//攻击点
	public GameObject Hit_WarriorFuBen_Dian;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	///////////状态特效
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	public GameObject Tip_huode;
void Start ()
	{
		// Random.Range with ints excludes the upper bound, so both rolls fall in 1..100.
		SLv_temp = Random.Range(1,101);//状态波动
		Lv_temp = Random.Range(1,101);//等级波动
		Name ="初阶斧手";
		Name_label.GetComponent<TextMesh> ().text = "Lv."+Lv_temp+" "+Name;
		// Rolls 1–67 give tier 1 (67%), 68–87 tier 2 (20%), 88–97 tier 3 (10%), and 98–100 tier 4
		// (3%).
		if(SLv_temp <= 67)//状态
		{
			SLv =1;
		}
		if(SLv_temp >67 && SLv_temp <=87)//状态
		{
			SLv =2;
		}
		if(SLv_temp >87 && SLv_temp <=97)//状态
		{
			SLv =3;
		}
		if(SLv_temp >97)//状态
		{
			SLv =4;
		}
		// Alpha 0 hides an overlay. Tier 1 shows none, tier 2 shows BY_effect, tier 3 shows
		// HJ_effect, and tier 4 shows HJ_effect and CS_effect.
		switch(SLv) 
		{				
		case 1:
			Name_label.GetComponent<TextMesh> ().color = new Color(1.0f, 1.0f, 1.0f, 1.0f); 
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			break;
		case 2:
			Name_label.GetComponent<TextMesh> ().color = new Color(0.0f, 0.8f, 0.2f, 1.0f);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			break;
		case 3:	
			Name_label.GetComponent<TextMesh> ().color = new Color(1.0f,0.8f, 0.0f, 1.0f);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			break;
		case 4:	 
			Name_label.GetComponent<TextMesh> ().color = new Color(1.0f, 0.0f, 0.7f, 1.0f);
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			break;
		}
		// Example: level 10, tier 2 gives HpMax 99+80*10*4 = 3299 and Attack 18+13*40 = 538. The
		// maximum, level 100 at tier 4, gives 128099.
		HpMax = 99+80*Lv_temp*SLv*SLv;//基数
		Hp =HpMax;
		Attack= 18+13*Lv_temp*SLv*SLv;
		// Yields 3, 4 or 5 whole seconds between attacks.
		HitCd_temp = Random.Range(3,6);
		// Replaces any inspector value with the scene object of that name, which is used only when
		// Game.Map_Mun is neither 0 nor 1.
		Hit_WarriorFuBen_Dian=GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update ()
	{
		Hp_Ui_bar=(float)Hp/(float)HpMax;
		// The clamp keeps the bar's x scale within 0..1.
		Hp_bar.transform.localScale  = new Vector3( Mathf.Clamp(Hp_Ui_bar,0f,1f),  0.8f,  1f); 
		// Dead stops attacks, and removing the BoxCollider2D stops further trigger hits. Hp is
		// pinned at 0 so the bar stays empty while the timer runs.
		if(Hp <=0)
		{
			Dead = true;
			Hp = 0;
			Npc_Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());
			BY_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			HJ_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			CS_effect.GetComponent<SpriteRenderer> ().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			if(NpcSC == false)
			{
				// The extra NPC spawns only while Game.Hero_13 is above zero.
				if(Game.Hero_13>0)
				{
					Instantiate (NPC, this.transform.position, this.transform.rotation);
				}
				Instantiate (Blood, this.transform.position, this.transform.rotation);
				NpcSC=true;
			}
			Dead_timer+= Time.deltaTime;
			// After two seconds of accumulated deltaTime, rewards are paid. Destroy(gameObject)
			// follows in the same frame, so the block completes only once.
			if(Dead_timer >= 2)
			{
				// Gold is truncated to int. With GOLD_JC at 1, a level 10 tier 3 kill gives 300,
				// and a level 5 tier 1 kill gives (int)1.5 = 1.
				switch(SLv) 
				{					
				case 1://奖励
					Game.Gold+=(int)(0.3*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=1;
					Game.Hero_QT+=1;//统计
					break;
				case 2://奖励
					Game.Gold+=(int)(1*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=2;
					Game.Hero_BY+=1;//统计
					break;
				case 3:
					Game.Gold+=(int)(30*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=5;
					Game.Hero_HJ+=1;//统计
					break;
				case 4:
					Game.Gold+=(int)(100*Lv_temp*Game.GOLD_JC);
					AppStore.Soul+=20;
					Game.Hero_CS+=1;//统计
					break;
				}
				Instantiate (Soul_effect, this.transform.position, this.transform.rotation);
				// Lowers the Hero_ counter chosen by Game.Fuben. Values outside 1..13 change no
				// counter.
				switch(Game.Fuben) 
				{
				case 1:
					Game.Hero_1=Game.Hero_1-1;
					break;
				case 2:
					Game.Hero_2=Game.Hero_2-1;
					break;
				case 3:
					Game.Hero_3=Game.Hero_3-1;
					break;
				case 4:
					Game.Hero_4=Game.Hero_4-1;
					break;
				case 5:
					Game.Hero_5=Game.Hero_5-1;
					break;
				case 6:
					Game.Hero_6=Game.Hero_6-1;
					break;
				case 7:
					Game.Hero_7=Game.Hero_7-1;
					break;
				case 8:
					Game.Hero_8=Game.Hero_8-1;
					break;
				case 9:
					Game.Hero_9=Game.Hero_9-1;
					break;
				case 10:
					Game.Hero_10=Game.Hero_10-1;
					break;
				case 11:
					Game.Hero_11=Game.Hero_11-1;
					break;
				case 12:
					Game.Hero_12=Game.Hero_12-1;
					break;
				case 13:
					Game.Hero_13=Game.Hero_13-1;
					break;
				}
				// With Map_Mun 1, every warrior whose Battle is 1 and Dead is 0 gains experience.
				// With 2–7, one fixed warrior gains it without those checks. With 0, no one does.
				// Example: level 10 at tier 2 gives 12*10*4 = 480 times EXP_JC.
				switch(Game.Map_Mun) 
				{
				case 0:
					break;
				case 1:
					if(Warrior_DevilMaid.Battle==1 && Warrior_DevilMaid.Dead == 0)
					{
						Warrior_DevilMaid.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_DragonLady.Battle==1 && Warrior_DragonLady.Dead == 0)
					{
						Warrior_DragonLady.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_DarkSwordsman.Battle==1 && Warrior_DarkSwordsman.Dead == 0)
					{
						Warrior_DarkSwordsman.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_Baphomet.Battle==1 && Warrior_Baphomet.Dead == 0)
					{
						Warrior_Baphomet.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_Dullahan.Battle==1 && Warrior_Dullahan.Dead == 0)
					{
						Warrior_Dullahan.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_LionKing.Battle==1 && Warrior_LionKing.Dead == 0)
					{
						Warrior_LionKing.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp+=(int)(12*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				}
				Instantiate (Tip_huode, this.transform.position, this.transform.rotation);
				Destroy(gameObject);
			}
		}
		// Attacks are skipped while dead and whenever Map_Mun is 0.
		if(Dead ==false)
		{
			if(Game.Map_Mun ==1)
			{
				// The cooldown accumulates inside the condition. On firing, Attack is published as
				// Game.Npc_Attack_temp, and the level is published as both Npc_Crit and
				// Npc_Hitrate.
				if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;//传递攻击
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// Without a warrior the target is always 1. With one, Range(1,3) picks 1 or 2
					// with equal chance.
					if(!WARRIOR_Csys.HaveWarrior)
					{
						Hit_temp =1;
					}
					if(WARRIOR_Csys.HaveWarrior)
					{
						Hit_temp = Random.Range(1,3);
					}
					// Target 1 places the hit effect at Player.Hit_PlayerDian, and target 2 places
					// it at Hit_WarriorDian. Both reset and reroll the cooldown.
					if(Hit_temp == 1)
					{
						Instantiate(Hit_effect,Player.Hit_PlayerDian ,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position ,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
						HitCd =0;
						HitCd_temp = Random.Range(3,6);
					}
					if(Hit_temp == 2)
					{
						Instantiate(Hit_effect,Hit_WarriorDian.transform.position ,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position ,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
						HitCd =0;
						HitCd_temp = Random.Range(3,6);
					}
				}
			}
			// On any other map the effect always lands at Hit_WarriorFuBen_Dian.
			if(Game.Map_Mun != 0 &&Game.Map_Mun !=1)
			{
				if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;//传递攻击
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate(Hit_effect,Hit_WarriorFuBen_Dian.transform.position ,Hit_effect.transform.rotation);
					Instantiate(HitFire_effect,HitDian.transform.position ,HitFire_effect.transform.rotation);
					Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
					HitCd =0;
					HitCd_temp = Random.Range(3,6);
				}
			}
		}
	}
	/// <summary>
	/// The collider's tag picks the handler. PlayerHit and WarriorHit deal damage, and NpcHit
	/// heals.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) 
	{
		if (other.tag == "PlayerHit") 
		{
			Npc_Animator.Play("BeHit");
			Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);
			// The roll is 0..100, so a hit happens when the roll is at or below Player.Hitrate,
			// and a Hitrate of 100 never misses. A second roll at or below Player.Crit deals 1.5x,
			// truncated: an Attack of 25 crits for 37.
			Behit_Hitrate_temp = Random.Range(0,101);
			if(Behit_Hitrate_temp <= Player.Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);
				if(Behit_Crit_temp > Player.Crit)
				{
					Hp = Hp -Player.Attack_temp;
					// HP_BeHit.temp is set to 0 for a normal hit, 1 for a crit, 2 for a heal and 3
					// for a miss, alongside the popup text.
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Player.Crit)
				{
					// Hp may go below zero here. Update's death check handles any value at or
					// below 0.
					Hp = Hp -(int)(Player.Attack_temp*1.5);
					HP_BeHit.BeHit = "-" + (int)(Player.Attack_temp*1.5);
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Player.Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
		}
		// Same rolls as the PlayerHit case, checked against Game.Warrior_Hitrate,
		// Game.Warrior_Crit and Game.Warrior_Attack_temp.
		if (other.tag == "WarriorHit") 
		{
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,101);
			Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);
				if(Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp -Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp -(int)(Game.Warrior_Attack_temp*1.5);
					HP_BeHit.BeHit = "-" + (int)(Game.Warrior_Attack_temp*1.5);
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
		}
		if (other.tag == "NpcHit") 
		{
			// A heal with no roll. The clamp caps Hp at HpMax, although the popup still shows the
			// full amount.
			Hp = Mathf.Clamp(Hp+Game.Npc_Attack_temp,0,HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
		}
	}
}

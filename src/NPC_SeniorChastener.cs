/*
 * Runs one enemy with a random level and a random rarity tier, which together set its health,
 * attack, colours and rewards. Start rolls these stats once. Update redraws the health bar,
 * attacks the player or a warrior on a random 2–4 second timer, and handles death.
 * OnTriggerEnter2D takes damage or healing from tagged colliders. The code writes and reads shared
 * static state on Game, Player, HP_BeHit, AppStore and the Warrior_* classes, including the attack
 * values its own hits pass on.
 */
using UnityEngine;

public class NPC_SeniorChastener : MonoBehaviour {
	
	int Lv_temp;
	int SLv_temp;
	/// <summary>
	/// Rarity tier from 1 to 4. It sets the colours and scales health, attack, gold, soul and
	/// experience.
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
	
	float Dead_timer;
	
	public Animator Npc_Animator;
	
	int Attack;
	
	float HitCd;
	int HitCd_temp;
	
	public GameObject Soul_effect;
	
	public GameObject NPC;

	public GameObject Blood;

	/// <summary>
	/// Set once the death spawns have happened, so the spawns in the death branch run only on the
	/// first frame at zero health.
	/// </summary>
	bool NpcSC;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;

	/// <summary>
	/// Attack target on map 1: 1 is the player, 2 is a warrior.
	/// </summary>
	int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;

	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;

	public GameObject Tip_huode;
	
	 void Start () {
		
		// Integer Random.Range excludes the upper bound, so both rolls fall in 1..100.
		SLv_temp = Random.Range (1, 101);
		Lv_temp = Random.Range (1, 101);
		
		Name = "大惩戒者";
		
		Name_label.GetComponent<TextMesh> ().text = "Lv."+ Lv_temp + " "+ Name;
		
		// With rolls of 1..100, the tiers come out at 67%, 20%, 10% and 3%.
		if(SLv_temp<=67)
		{
			SLv = 1;
		}
		if(SLv_temp>67 && SLv_temp<=87)
		{
			SLv = 2;
		}
		if(SLv_temp>87 && SLv_temp<=97)
		{
			SLv = 3;
		}
		if(SLv_temp>97)
		{
			SLv = 4;
		}
		
		// Each tier sets the label colour and turns the three tier sprites on (alpha 1) or off
		// (alpha 0). Tier 4 turns on two sprites, HJ and CS.
		switch (SLv)
		{
		case 1:
		
			Name_label.GetComponent<TextMesh> ().color = new Color(1f,1f,1f,1f);
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			
			break;
			
		case 2:
			
			Name_label.GetComponent<TextMesh> ().color = new Color(0f,0.8f,0.2f,1f);
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			
			break;
			
		case 3:
			
			Name_label.GetComponent<TextMesh> ().color = new Color(1f,0.8f,0f,1f);
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			
			break;
			
		case 4:
			
			Name_label.GetComponent<TextMesh> ().color = new Color(1f,0f,0.7f,1f);
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			
			break;
		}
		
		// Stats grow with level and with the square of the tier. For example, level 10 at tier 2
		// gives HpMax = 156 + 90*10*4 = 3756 and Attack = 25 + 16*40 = 665.
		HpMax = 156 + 90 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		Attack = 25 + 16 * Lv_temp * SLv * SLv;
		
		// The first attack comes after 2, 3 or 4 whole seconds.
		HitCd_temp = Random.Range(2, 5);
		
		// Replaces any Inspector value with the scene object of that name. This target is used
		// only on maps other than 0 and 1.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
	
	}

	void Update () {
		// The bar's x-scale is the clamped health fraction. For example, 1878/3756 gives 0.5.
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0, 1), 0.8f, 1f);
		
		// This branch runs on every frame after death until the object is destroyed. Only the
		// NpcSC block and the timed block limit what happens more than once.
		if(Hp<=0)
		{
			Dead = true;
			
			Hp = 0;
			Npc_Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());
			
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);

			if(NpcSC==false)
			{
				if(Game.Hero_13>0)
				{
					Instantiate(NPC,transform.position, transform.rotation);
				}
				Instantiate(Blood,transform.position, transform.rotation);
				NpcSC = true;
			}
			
			// Rewards are paid once Dead_timer reaches 2 seconds, and then the object destroys
			// itself, so this payout runs only once.
			if((Dead_timer += Time.deltaTime) >= 2)
			{
				switch(SLv)
				{
					
				case 1:
					// Gold is the tier rate times level times GOLD_JC, truncated to int. For
					// example, tier 3 at level 10 with GOLD_JC 1 gives 300.
					Game.Gold += (int)(0.3 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul ++;
					Game.Hero_QT ++;
					break;
					
				case 2:
					Game.Gold += (int)(1 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul += 2;
					Game.Hero_BY ++;
					break;
					
				case 3:
					Game.Gold += (int)(30 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul += 5;
					Game.Hero_HJ ++;
					break;
					
				case 4:
					Game.Gold += (int)(100 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul += 20;
					Game.Hero_CS ++;
					break;
					
				}

				Instantiate(Soul_effect, transform.position, transform.rotation);
				
				// Decreases the counter that matches the current Game.Fuben value. Other values
				// leave every counter unchanged.
				switch(Game.Fuben){
				case 1:
					Game.Hero_1 -= 1;
				break;
				case 2:
					Game.Hero_2 -= 1;
				break;
				case 3:
					Game.Hero_3 -= 1;
				break;
				case 4:
					Game.Hero_4 -= 1;
				break;
				case 5:
					Game.Hero_5 -= 1;
				break;
				case 6:
					Game.Hero_6 -= 1;
				break;
				case 7:
					Game.Hero_7 -= 1;
				break;
				case 8:
					Game.Hero_8 -= 1;
				break;
				case 9:
					Game.Hero_9 -= 1;
				break;
				case 10:
					Game.Hero_10 -= 1;
				break;
				case 11:
					Game.Hero_11 -= 1;
				break;
				case 12:
					Game.Hero_12 -= 1;
				break;
				case 13:
					Game.Hero_13 -= 1;
				break;
				}
				
				// Experience is 20 × level × tier² × EXP_JC, so level 10 at tier 2 with EXP_JC 1
				// gives 800. On map 1 it goes to every warrior with Battle 1 and Dead 0. Maps 2–7
				// each credit one fixed warrior, and other map values credit none.
				switch(Game.Map_Mun){
				case 0:
				break;
				case 1:

				if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
				{
					Warrior_DevilMaid.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				}
				
				if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
				{
					Warrior_DragonLady.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				}
				
				if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
				{
					Warrior_DarkSwordsman.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				}
				
				if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
				{
					Warrior_Baphomet.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				}
				
				if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
				{
					Warrior_Dullahan.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				}
				
				if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
				{
					Warrior_LionKing.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				}
				
				break;
				case 2:
				Warrior_DevilMaid.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				break;
				case 3:
				Warrior_DragonLady.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				break;
				case 4:
				Warrior_DarkSwordsman.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				break;
				case 5:
				Warrior_Baphomet.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				break;
				case 6:
				Warrior_Dullahan.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				break;
				case 7:
				Warrior_LionKing.Exp += (int)(20 * Lv_temp * SLv * SLv * Game.EXP_JC);
				break;
				}
				
				Instantiate(Tip_huode, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
		
		// No attacks happen on map 0. Map 1 can target the player or a warrior, and other maps
		// target the object found in Start.
		if(Dead == false)
		{
			if(Game.Map_Mun == 1)
			{
				if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					// The attack, crit and hitrate values are placed in shared Game fields before
					// the hit effect is spawned. Hit handling elsewhere reads these values, and
					// NpcHit triggers here read Npc_Attack_temp as a heal amount.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					
					if(WARRIOR_Csys.HaveWarrior == false)
						{Hit_temp = 1;}
					if(WARRIOR_Csys.HaveWarrior == true)
						{Hit_temp = Random.Range(1,3);}
					
					if(Hit_temp == 1)
					{
						Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
						Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position, transform.rotation);
						HitCd = 0f;
						HitCd_temp = Random.Range(2, 5);
					}
						
					if(Hit_temp == 2)
					{
						Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
						Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position, transform.rotation);
						HitCd = 0f;
						HitCd_temp = Random.Range(2, 5);
					}

				}
			}
			
			if(Game.Map_Mun != 0 && Game.Map_Mun != 1)
			{
				if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
					Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
					Instantiate(Say_Hit, transform.position, transform.rotation);
					HitCd = 0f;
					HitCd_temp = Random.Range(2, 5);
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "PlayerHit")
		{	
			Npc_Animator.Play("BeHit");
			
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			
			// The roll covers 0..100 inclusive, and a roll at or below the hitrate hits. A hitrate
			// of 100 always hits, and a hitrate below 0 always misses.
			Behit_Hitrate_temp = Random.Range(0, 101);
			if(Behit_Hitrate_temp <= Player.Hitrate)
			{
				Behit_Crit_temp = Random.Range(0, 101);
				// The two crit checks split on the same roll, so exactly one of them runs after a
				// hit.
				if(Behit_Crit_temp>Player.Crit)
				{
					Hp -= Player.Attack_temp;
					// HP_BeHit.temp marks the kind of number the popup spawned below shows. This
					// handler sets 0 for a normal hit, 1 for a crit, 2 for a heal and 3 for a
					// miss.
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp<=Player.Crit)
				{
					// Critical damage is 1.5 times attack, truncated. For example, attack 25 deals
					// 37.
					Hp -= (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Player.Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			
			Instantiate(Hp_Behit , transform.position, transform.rotation);
		}
		
		if(other.tag == "WarriorHit")
		{
			Npc_Animator.Play("BeHit");
			
			Behit_Hitrate_temp = Random.Range(0, 101);
			
			
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0, 101);
				if(Behit_Crit_temp>Game.Warrior_Crit)
				{
					Hp -= Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp<=Game.Warrior_Crit)
				{
					Hp -= (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			
			Instantiate(Hp_Behit , transform.position, transform.rotation);
		}
		
		if(other.tag == "NpcHit")
		{	
			// An NpcHit collider heals by the shared Npc_Attack_temp value, clamped so health
			// never goes above HpMax or below zero.
			Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit , transform.position, transform.rotation);
		}
	}

}

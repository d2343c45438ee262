/*
 * An enemy swordsman that rolls a random level and rank at spawn, derives its health and attack
 * from them, and attacks on a random timer. Start fixes Lv_temp and SLv, which then scale HpMax,
 * Attack, the death rewards and partner experience. Each frame Update redraws the health bar and,
 * when the timer runs out, writes Attack and Lv_temp to static Game fields and spawns hit effects
 * at the player, a partner or the instance target point. OnTriggerEnter2D lowers Hp for player and
 * partner hits after hit and crit rolls, and raises it for "NpcHit" triggers. Once Hp reaches
 * zero, Update plays the death animation, waits two seconds, pays gold, soul and kill counters,
 * then destroys the object.
 */
using UnityEngine;

public class NPC_PTSwordsman : MonoBehaviour {
	private int Lv_temp;
	private int SLv_temp;
	/// <summary>
	/// Rank from 1 to 4, set in Start from SLv_temp; it is squared in health, attack and
	/// experience, and it selects the name colour, the aura sprites and the reward tier.
	/// </summary>
	private int SLv;//等级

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
	private float Dead_timer;
	public Animator Npc_Animator;

	private int Attack;
	
	private float HitCd;
	private int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Guards the one-time spawns on death, so the NPC and Blood prefabs are created once rather
	/// than on every frame while Dead_timer runs.
	/// </summary>
	private bool NpcSC;
	
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	
	private int Hit_temp;
	public GameObject Hit_WarriorDian;
	public GameObject Hit_WarriorFuBen_Dian;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;
	
	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;
	
	public GameObject Tip_huode;


	// Use this for initialization
	void Start () {

		// Integer Random.Range excludes the upper bound, so both rolls fall in 1..100.
		SLv_temp = Random.Range (1, 101);
		Lv_temp = Random.Range (1, 101);
		Name = "岚之剑士";
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
		
		// Rank odds from the 1..100 roll: 67% rank 1, 20% rank 2 (68-87), 10% rank 3 (88-97), 3%
		// rank 4 (98-100).
		if(SLv_temp <= 67)
		{
			SLv = 1;
		}
		if(SLv_temp > 67 && SLv_temp <= 87)
		{
			SLv = 2;
		}
		if(SLv_temp > 87 && SLv_temp <= 97)
		{
			SLv = 3;
		}
		if(SLv_temp > 97)
		{
			SLv = 4;
		}
		
		// Rank picks the name colour and which aura sprites are visible through their alpha: rank
		// 2 shows BY_effect, rank 3 shows HJ_effect, and rank 4 shows HJ_effect and CS_effect.
		switch(SLv){
		case 1:
			Name_label.GetComponent<TextMesh>().color = new Color(1f,1f,1f,1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			break;
		case 2:
			Name_label.GetComponent<TextMesh>().color = new Color(0f,0.8f,0.2f,1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			break;
		case 3:
			Name_label.GetComponent<TextMesh>().color = new Color(1f,0.8f,0f,1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			break;
		case 4:
			Name_label.GetComponent<TextMesh>().color = new Color(1f,0f,0.7f,1f);
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			break;
		}
		
		// Stats grow with level and with the square of rank; for example, Lv_temp 10 and SLv 2
		// give HpMax 99+45*10*4 = 1899 and Attack 10+9*10*4 = 370.
		HpMax = 99 + 45*Lv_temp*SLv*SLv;
		Hp = HpMax;
		Attack = 10 + 9*Lv_temp*SLv*SLv;
		
		// Seconds until the first attack, an integer from 2 to 7 because the upper bound is
		// exclusive.
		HitCd_temp = Random.Range (2, 8);
		
		// Replaces any Inspector value with the scene object of that name; instance maps aim their
		// attacks at its position.
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");

	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
		// The fraction of health left scales the bar's x axis, and the clamp keeps overheal or
		// negative Hp from drawing past the bar's ends.
		Hp_Ui_bar = (float)Hp /(float) HpMax ;
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp (Hp_Ui_bar, 0,1),0.8F,1F);
		
		// This branch runs on every frame from the moment Hp reaches zero until the object is
		// destroyed two seconds later; removing the collider stops further trigger hits during
		// that wait.
		if(Hp <= 0)
		{
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			Destroy(this.GetComponent<BoxCollider2D> ());
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			if(!NpcSC)
			{
				// The extra NPC spawns only while Game.Hero_13 is positive.
				if(Game.Hero_13 > 0)
				{
					Instantiate(NPC,transform.position,transform.rotation);
				}
				Instantiate(Blood,transform.position,transform.rotation);
				
				
				NpcSC = true;
			}
				
			// Dead_timer adds up frame time; rewards are paid once because the object is destroyed
			// in this same block.
			if((Dead_timer += Time.deltaTime) >= 2f)
			{
				//掉钱加灵魂
				switch(SLv){
				case 1:Game.Gold += (int)(0.3*Lv_temp*Game.GOLD_JC);AppStore.Soul += 1;Game.Hero_QT += 1;
					break;
				case 2:Game.Gold += (int)(1*Lv_temp*Game.GOLD_JC);AppStore.Soul += 2;Game.Hero_BY += 1;
					break;
				case 3:Game.Gold += (int)(30*Lv_temp*Game.GOLD_JC);AppStore.Soul += 5;Game.Hero_HJ += 1;
					break;
				case 4:Game.Gold += (int)(100*Lv_temp*Game.GOLD_JC);AppStore.Soul += 20;Game.Hero_CS += 1;
					break;
				}
				
				Instantiate(Soul_effect,transform.position,transform.rotation);
				// Decrements the counter that matches a Game.Fuben value from 1 to 13; any other
				// value changes nothing.
				switch(Game.Fuben){
				case 1://血脉任务1
					Game.Hero_1 -= 1;
					break;
				case 2://血脉任务2
					Game.Hero_2 -= 1;
					break;
				case 3://血脉任务3
					Game.Hero_3 -= 1;
					break;
				case 4://血脉任务4
					Game.Hero_4 -= 1;
					break;
				case 5://血脉任务5
					Game.Hero_5 -= 1;
					break;
				case 6://血脉任务6
					Game.Hero_6 -= 1;
					break;
				case 7://血脉任务7
					Game.Hero_7 -= 1;
					break;
				case 8://血脉任务8
					Game.Hero_8 -= 1;
					break;
				case 9://血脉任务9
					Game.Hero_9 -= 1;
					break;
				case 10://血脉任务10
					Game.Hero_10 -= 1;
					break;
				case 11://血脉任务11
					Game.Hero_11 -= 1;
					break;
				case 12://血脉任务12
					Game.Hero_12 -= 1;
					break;
				case 13://血脉任务13
					Game.Hero_13 -= 1;
					break;
				}
					
				
				
				//伙伴经验
				switch(Game.Map_Mun){
				case 0:
					break;
					
				case 1://主地图
				
					if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
					{
						Warrior_DevilMaid.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
							
					if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
					{
						Warrior_DragonLady.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					
					if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
					{
						Warrior_DarkSwordsman.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					
					if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
					{
						Warrior_Baphomet.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					
					if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
					{
						Warrior_Dullahan.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					
					if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
					{
						Warrior_LionKing.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
				
					break;
					
				case 2://血脉副本1
					Warrior_DevilMaid.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
					
				case 3://血脉副本2
				Warrior_DragonLady.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
					
				case 4://血脉副本3
					Warrior_DarkSwordsman.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
					
				case 5://血脉副本4
					Warrior_Baphomet.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
					
				case 6://血脉副本5
					Warrior_Dullahan.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
					
				case 7://血脉副本6
					Warrior_LionKing.Exp += (int)(10*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				}
				
				
				Instantiate(Tip_huode,transform.position,transform.rotation);
				Destroy(this.gameObject);
				
			}
			
			
			
			
		}
		
		// The attack timer advances only while alive, and on map 0 neither attack branch runs.
		if(!Dead)
		{
			if(Game.Map_Mun == 1)//主场景
			{
			
				if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
					
					Npc_Animator.Play("Hit");
					
					// Attack values go into static Game fields that other writers share, and
					// Lv_temp feeds both the crit input and the hit-rate input.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					
					// With no partner the target is the player; with a partner, Random.Range(1,3)
					// picks 1 (player) or 2 (partner) with equal odds.
					if(!WARRIOR_Csys.HaveWarrior){
						Hit_temp = 1;
					}
					
					if(WARRIOR_Csys.HaveWarrior)
					{
						Hit_temp = Random.Range (1, 3);
					}
					
					if(Hit_temp == 1)
					{
						Instantiate(Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);
						// Both the reset and the reroll sit inside each target branch, so the
						// timer restarts only when one of them fires.
						HitCd = 0f;
						HitCd_temp = Random.Range (2, 8);
					}
					
					if(Hit_temp == 2)
					{
						Instantiate(Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate (Say_Hit, transform.position, transform.rotation);
						HitCd = 0f;
						HitCd_temp = Random.Range (2, 8);
					}
				}	
			}
			
			// Any map other than 0 and 1 counts as an instance map, where attacks land at
			// Hit_WarriorFuBen_Dian.
			if(Game.Map_Mun != 0 && Game.Map_Mun != 1)//副本场景
			{
				if((HitCd += Time.deltaTime) >= HitCd_temp)
				{
						
					Npc_Animator.Play("Hit");
						
						
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
						
					Instantiate(Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
					Instantiate (Say_Hit, transform.position, transform.rotation);
					HitCd = 0f;
					HitCd_temp = Random.Range (2, 8);
				
			   }
			}
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// The popup text reaches the Hp_Behit prefab through static HP_BeHit fields, which are set
		// before the Instantiate call; temp is 0 for a plain hit, 1 for a crit, 3 for a miss and 2
		// for a heal.
		if(other.tag == "PlayerHit")//被勇者的攻击
		{
			Npc_Animator.Play("BeHit");	
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			// The roll covers 0..100 inclusive and a hit lands when it is at most Player.Hitrate,
			// so a Hitrate of 80 hits on 81 of the 101 values. A crit deals Attack_temp*1.5
			// truncated, so 25 becomes 37.
			Behit_Hitrate_temp = Random.Range(0,101);
			if(Behit_Hitrate_temp <= Player.Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);
				if(Behit_Crit_temp > Player.Crit)
				{
					Hp = Hp - Player.Attack_temp ;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Player.Crit)
				{
					Hp = Hp - (int)(Player.Attack_temp * 1.5  );
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			
			if(Behit_Hitrate_temp > Player.Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		
		
		// The same rules as for player hits, using the Game.Warrior_* stats.
		if(other.tag == "WarriorHit")//被伙伴的攻击
		{
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,101);
			Instantiate (Say_BeHit, transform.position, transform.rotation);
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0,101);
				if(Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				
				if(Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		// An NpcHit trigger heals by Game.Npc_Attack_temp, capped at HpMax and floored at 0.
		if(other.tag == "NpcHit")//被怪的攻击
		{
			Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp,0 ,HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
			
		}
		
	}
}

/*
 * Runs one randomly rolled enemy mercenary: Start picks a level and a rarity tier, then derives
 * colours, overlay sprites, health, attack and a first attack cooldown from them. Update redraws
 * the health bar, attacks on a random 2 to 4 second cycle by writing its stats into shared Game
 * fields and spawning hit effects, and on death waits two seconds before paying out gold, soul,
 * tier counters and experience and destroying itself. OnTriggerEnter2D applies incoming player,
 * warrior or healing hits and records the popup text in the static HP_BeHit fields before spawning
 * the popup.
 */
using UnityEngine;

public class NPC_EmpireMercenary : MonoBehaviour {
	
	/// <summary>
	/// Level roll, 1 to 100; it scales health, attack, rewards, experience and the crit and
	/// hit-rate values sent out when attacking.
	/// </summary>
	private int Lv_temp;
	/// <summary>
	/// Raw 1 to 100 rarity roll, mapped to the tier SLv in Start.
	/// </summary>
	private int SLv_temp;
	
	/// <summary>
	/// Rarity tier 1 to 4; the formulas use its square, so tier 4 gives 16 times the tier 1
	/// scaling.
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
	/// Seconds spent dead; rewards are paid and the object destroyed once it reaches 2.
	/// </summary>
	private float Dead_timer;
	
	public Animator Npc_Animator;
	
	private int Attack;
	
	private float HitCd;
	/// <summary>
	/// Whole-second attack interval, re-rolled from 2 to 4 after every attack.
	/// </summary>
	private int HitCd_temp;
	
	public GameObject Soul_effect;
	
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Set once the death spawns have happened, so Blood and NPC are created a single time although
	/// the death branch runs every frame.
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
	
		// Random.Range with ints excludes its upper bound, so 100+1 yields 1 to 100 inclusive.
		SLv_temp = Random.Range(1,100+1);
		Lv_temp = Random.Range(1,100+1);
		Name = "帝国佣兵";
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
		
		// Tier odds from the 1 to 100 roll: 1 for 67 values, 2 for 20, 3 for 10, 4 for 3.
		if(SLv_temp <= 67) SLv = 1;
		if(SLv_temp >67 && SLv_temp <= 87) SLv = 2;
		if(SLv_temp >87 && SLv_temp <= 97) SLv = 3;
		if(SLv_temp >97) SLv = 4;
		
		// Each tier sets the name colour and turns the three overlay sprites on or off through
		// alpha: tier 1 shows none, tier 2 BY only, tier 3 HJ only, tier 4 HJ and CS.
		switch(SLv){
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
		
		// Example: level 10, tier 3 gives 150 + 120 * 10 * 9 = 10950 health; the largest case,
		// level 100 tier 4, is 192150.
		HpMax = 150 + 120 * Lv_temp * SLv * SLv;
		Hp = HpMax;
		
		// Same scaling at a smaller rate: level 10, tier 3 gives 40 + 15 * 10 * 9 = 1390.
		Attack = 40 + 15 * Lv_temp * SLv * SLv;
		
		HitCd_temp = Random.Range(2,5);
		
		// Replaces any value set in the inspector with the scene object of that name; the dungeon
		// attack branch spawns its hit effect there.
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	void Update(){
		
		Hp_Ui_bar = (float)Hp/(float)HpMax;
		// Hp can drop below zero from a hit before this frame's death check, so the bar width is
		// clamped to 0..1.
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);
		
		// Hits can push Hp negative; it is reset to 0 here, and removing the BoxCollider2D stops
		// further trigger hits.
		if(Hp <=0){
			Dead = true;
			Hp = 0;
			Npc_Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			if(NpcSC == false){
				// The NPC prefab is spawned only while Game.Hero_13 is above zero.
				if(Game.Hero_13 > 0) Instantiate(NPC, transform.position, transform.rotation);
				Instantiate(Blood, transform.position, transform.rotation);
				NpcSC = true;
			}
			Dead_timer += Time.deltaTime;
			// Reward branch, reached once because Destroy at its end removes the object; Dead
			// stays true, so the attack code below is skipped for the rest of the frame.
			if(Dead_timer >= 2){
				switch(SLv){
					case 1:
					// Gold is truncated to int: a tier 1 level 5 kill with GOLD_JC of 1 gives
					// (int)1.5 = 1.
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
				Instantiate(Soul_effect, transform.position, transform.rotation);
				// Decrements the Hero counter matching the current Game.Fuben; any other value
				// changes none.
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
				switch(Game.Map_Mun){
					case 0:
					//主菜单
					break;
					case 1:
					//转动城市
					if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0) Warrior_DevilMaid.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0) Warrior_DragonLady.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0) Warrior_DarkSwordsman.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0) Warrior_Baphomet.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0) Warrior_Dullahan.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0) Warrior_LionKing.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
					case 2:
					//魔女
					Warrior_DevilMaid.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
					case 3:
					//龙女
					Warrior_DragonLady.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
					case 4:
					//剑士
					Warrior_DarkSwordsman.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
					case 5:
					//恶魔
					Warrior_Baphomet.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
					case 6:
					//无头骑士
					Warrior_Dullahan.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
					case 7:
					//狮王
					Warrior_LionKing.Exp += (int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				}
				Instantiate(Tip_huode, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
		
		// Map_Mun 0 has no attack branch, so the mercenary never attacks there.
		if(Dead == false){
			//转动城市副本
			if(Game.Map_Mun == 1){
				HitCd += Time.deltaTime;
				if(HitCd >= HitCd_temp){
					Npc_Animator.Play("Hit");
					// Writes this mercenary's attack, and its level as crit and hit rate, into
					// shared Game fields; any mercenary that attacks later overwrites them.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// Without a warrior the target is always the player; otherwise
					// Random.Range(1,3) picks 1 (player) or 2 (warrior) evenly.
					if(WARRIOR_Csys.HaveWarrior == false) Hit_temp = 1;
					if(WARRIOR_Csys.HaveWarrior == true) Hit_temp = Random.Range(1,3);
					if(Hit_temp == 1){
						Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
						Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position, transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(2,5);
					}
					if(Hit_temp == 2){
						Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
						Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position, transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range(2,5);
					}
				}
			}
			// Every map other than 0 and 1 always aims at the Hit_WarriorFuBen_Dian object found
			// in Start.
			if(Game.Map_Mun != 0 && Game.Map_Mun != 1){
				HitCd += Time.deltaTime;
				if(HitCd >= HitCd_temp){
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
					Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
					Instantiate(Say_Hit, transform.position, transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range(2,5);
				}
			}
		}
		
	}
	
	//碰撞检测
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "PlayerHit"){
			Npc_Animator.Play("BeHit");
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			// Hit roll is 0 to 100 inclusive, 101 values: with Player.Hitrate 80 the hit lands on
			// 81 of them.
			Behit_Hitrate_temp = Random.Range(0,100+1);
			if(Behit_Hitrate_temp <= Player.Hitrate){
				Behit_Crit_temp = Random.Range(0,100+1);
				// A second 0 to 100 roll decides the crit: above Player.Crit is a normal hit
				// (popup code 0), at or below it a crit (code 1).
				if(Behit_Crit_temp > Player.Crit){
					Hp = Hp -  Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Player.Crit){
					// Crit damage is truncated after scaling: 75 attack deals (int)112.5 = 112.
					Hp = Hp -  (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			// A miss changes no health and sets popup code 3.
			if(Behit_Hitrate_temp > Player.Hitrate){
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		if(other.tag == "WarriorHit"){
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,100+1);
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			// Same hit, crit and damage rules as the player branch, using the Game.Warrior_
			// fields.
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate){
				Behit_Crit_temp = Random.Range(0,100+1);
				if(Behit_Crit_temp > Game.Warrior_Crit){
					Hp = Hp -  Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if(Behit_Crit_temp <= Game.Warrior_Crit){
					Hp = Hp -  (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate){
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		if(other.tag == "NpcHit"){
			
			// Adds the shared Game.Npc_Attack_temp as healing, clamped to 0..HpMax, and sets popup
			// code 2.
			Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp,0,HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		
	}
	
}

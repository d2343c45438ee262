/*
 * Drives one enemy mage. Start rolls a level and a tier, which set its health, its attack and
 * which tier sprites show. Update redraws the health bar, attacks on a random cooldown and, once
 * health reaches zero, plays the death sequence and pays rewards. OnTriggerEnter2D applies hits
 * and heals from tagged colliders. Attacks leave their numbers in static Game fields instead of
 * dealing damage here, and each hit taken writes its text to static HP_BeHit fields before
 * spawning Hp_Behit.
 */
using UnityEngine;

public class NPC_EmpireMage : MonoBehaviour {
	/// <summary>
	/// Rolled level from 1 to 100, shown on the label and used in every stat, gold and experience
	/// formula.
	/// </summary>
	private int Lv_temp;
	private int SLv_temp;
	/// <summary>
	/// Tier from 1 to 4, derived from SLv_temp in Start; health, attack and experience scale with
	/// its square.
	/// </summary>
	private int SLv;  //等级
	private string Name;//名字	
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
	/// Set on the first dead frame so NPC and Blood spawn once, even though the death branch reruns
	/// every frame until the object is destroyed.
	/// </summary>
	private bool NpcSC;

public GameObject Hit_effect;//攻击
public GameObject HitFire_effect;//攻击
public GameObject HitDian;//攻击的火花和物体也分开//攻击
/// <summary>
/// 1 aims the attack effect at the player, 2 at the warrior position.
/// </summary>
private int Hit_temp;
public GameObject Hit_WarriorDian;//攻击的火花和物体也分开//攻击
public GameObject Hit_WarriorFuBen_Dian;//攻击的火花和物体也分开//攻击

public GameObject Say_BeHit;//攻击出字
public GameObject Say_Hit;//攻击出字

public GameObject BY_effect;
public GameObject HJ_effect;
public GameObject CS_effect;

public GameObject Tip_huode;
	void Start () {

		// Integer Random.Range excludes the upper bound, so both rolls give 1 to 100: values up to
		// 67 make tier 1 (67%), 68 to 87 tier 2 (20%), 88 to 97 tier 3 (10%) and 98 to 100 tier 4
		// (3%).
		SLv_temp = Random.Range(1,101);
		Lv_temp = Random.Range(1,101);
		Name = "帝国魔法师";
		Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
		if(SLv_temp <= 67){
			SLv = 1;
		}	
		if(SLv_temp > 67 && SLv_temp <= 87){
			SLv = 2;
		}	
		if(SLv_temp > 87 && SLv_temp <= 97){
			SLv = 3;
		}	
		if(SLv_temp > 97){
			SLv = 4;
		}
		// Tier 1 hides all three sprites through zero alpha, tier 2 shows BY, tier 3 shows HJ, and
		// tier 4 shows HJ and CS.
		switch(SLv){
		case 1:
Name_label.GetComponent<TextMesh>().color = new Color (1f, 1f, 1f, 1f);
BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
			break;
	case 2:
Name_label.GetComponent<TextMesh>().color = new Color (0, 0.8f, 0.2f, 1);
BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 1);
HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
			break;
		case 3:
Name_label.GetComponent<TextMesh>().color = new Color (1, 0.8f, 0f, 1);
BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 1);
CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
			break;
		case 4:
Name_label.GetComponent<TextMesh>().color = new Color (1, 0, 0.7f, 1);
BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 1);
CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 1);
			break;
		}
		// For example, level 10 at tier 2 gives HpMax 150 + 60*10*4 = 2550 and Attack 40 + 25*10*4
		// = 1040.
		HpMax = (150+60*Lv_temp*SLv*SLv);
		Hp = HpMax;
		Attack = (40+25*Lv_temp*SLv*SLv);

		// The first attack waits 2, 3 or 4 seconds; each attack rerolls this value.
		HitCd_temp = Random.Range(2,5);

//火花位置用
Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	

	void Update () {
		// Both values are cast to float so the ratio isn't truncated to 0. The clamp covers the
		// frame where overkill leaves Hp negative before it is reset to 0 below.
		Hp_Ui_bar = ((float)Hp/(float)HpMax);
		Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar,0,1),0.8f,1);
		if(Hp<=0){
			Dead = true;
			Hp = 0;
			Npc_Animator.Play("Dead");
			// Removing the collider stops further trigger hits on the corpse.
			Destroy(GetComponent<BoxCollider2D>());
BY_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
HJ_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
CS_effect.GetComponent<SpriteRenderer>().color = new Color (1, 1, 1, 0);
if(!NpcSC){
if(Game.Hero_13>0){
			Instantiate(NPC,transform.position,transform.rotation);
}
			Instantiate(Blood,transform.position,transform.rotation);
			NpcSC = true;
}
			Dead_timer = Dead_timer + Time.deltaTime;
				// Rewards wait two seconds of death animation. Destroy at the end of this frame
				// stops Update from running again, so they are paid once.
				if(Dead_timer >= 2){
switch (SLv) {
			case 1:
// The cast truncates; for example, tier 1 at level 10 gives 3 times GOLD_JC, rounded down.
Game.Gold = Game.Gold + (int)(0.3 * Lv_temp * Game.GOLD_JC);
AppStore.Soul = AppStore.Soul + 1;
Game.Hero_QT = Game.Hero_QT + 1;
				break;
			case 2:
Game.Gold = Game.Gold + (int)(1 * Lv_temp * Game.GOLD_JC);
AppStore.Soul = AppStore.Soul + 2;
Game.Hero_BY = Game.Hero_BY + 1;
				break;
			case 3:
Game.Gold = Game.Gold + (int)(30 * Lv_temp * Game.GOLD_JC);
AppStore.Soul = AppStore.Soul + 5;
Game.Hero_HJ = Game.Hero_HJ + 1;
				break;
			case 4:
Game.Gold = Game.Gold + (int)(100 * Lv_temp * Game.GOLD_JC);
AppStore.Soul = AppStore.Soul + 20;
Game.Hero_CS = Game.Hero_CS + 1;
				break;
			}
Instantiate(Soul_effect,transform.position,transform.rotation);
// Decrements the Game.Hero_ counter that matches Game.Fuben; values outside 1 to 13 change none.
switch (Game.Fuben) {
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
// Map 0 gives no experience. Map 1 credits every warrior whose Battle is 1 and Dead is 0, and maps
// 2 to 7 each credit one warrior without checking those flags. Each share is 25 × level × tier² ×
// EXP_JC, so level 10 at tier 2 gives 1000 times EXP_JC.
switch (Game.Map_Mun) {
case 0:{
	break;
}
case 1:{
if(Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0){
Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
}
if(Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0){
Warrior_DragonLady.Exp = Warrior_DragonLady.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
}
if(Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0){
Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
}
if(Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0){
Warrior_Baphomet.Exp = Warrior_Baphomet.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
}
if(Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0){
Warrior_Dullahan.Exp = Warrior_Dullahan.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
}
if(Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0){
Warrior_LionKing.Exp = Warrior_LionKing.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
}
	break;
}
case 2:{
Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
	break;
}
case 3:{
Warrior_DragonLady.Exp = Warrior_DragonLady.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
	break;
}
case 4:{
Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
	break;
}
case 5:{
Warrior_Baphomet.Exp = Warrior_Baphomet.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
	break;
}
case 6:{
Warrior_Dullahan.Exp = Warrior_Dullahan.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
	break;
}
case 7:{
Warrior_LionKing.Exp = Warrior_LionKing.Exp+(int)(25 * Lv_temp * SLv * SLv * Game.EXP_JC);
	break;
	}
}
Instantiate(Tip_huode,transform.position,transform.rotation);
				Destroy(gameObject);
		}
		}
		
		// A living mage attacks only when Game.Map_Mun isn't 0; the two branches share the
		// cooldown logic and differ in where the effect appears.
		if(!Dead){
	if(Game.Map_Mun == 1){		
	HitCd = HitCd + Time.deltaTime;
			if(HitCd>=HitCd_temp){
		Npc_Animator.Play("Hit");
	// No damage is applied here; Attack, plus the level as crit and hit rate, are left in Game
	// fields for the code that resolves the hit.
	Game.Npc_Attack_temp = Attack;
	Game.Npc_Crit = Lv_temp;
	Game.Npc_Hitrate = Lv_temp;

//火花位置 ↓↓↓↓↓↓
if(!WARRIOR_Csys.HaveWarrior){
	Hit_temp = 1;	
}
if(WARRIOR_Csys.HaveWarrior){
	// Random.Range(1,3) yields 1 or 2, so with a warrior present each target is picked about half
	// the time, and one of the two branches below always resets the cooldown.
	Hit_temp = Random.Range(1,3);
}
if(Hit_temp == 1){
Instantiate(Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);//火花位置
Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);//火花出现
Instantiate(Say_Hit,transform.position,transform.rotation);
HitCd = 0;
HitCd_temp = Random.Range(2,5);	
}
if(Hit_temp == 2){
Instantiate(Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);//火花位置
Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);//火花出现
Instantiate(Say_Hit,transform.position,transform.rotation);
HitCd = 0;
HitCd_temp = Random.Range(2,5);	
}
//火花位置 ↑↑↑↑↑↑
			}
	}
	
	// On maps above 1 the effect always lands at the object found by name in Start.
	if(Game.Map_Mun != 0 && Game.Map_Mun != 1){	
	HitCd = HitCd + Time.deltaTime;
			if(HitCd>=HitCd_temp){
		Npc_Animator.Play("Hit");
	Game.Npc_Attack_temp = Attack;
	Game.Npc_Crit = Lv_temp;
	Game.Npc_Hitrate = Lv_temp;
//火花位置 ↓↓↓↓↓↓
Instantiate(Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);//火花位置
Instantiate(HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);//火花出现
				Instantiate(Say_Hit,transform.position,transform.rotation);
HitCd = 0;
HitCd_temp = Random.Range(2,5);	
//火花位置 ↑↑↑↑↑↑
			}
	}
	}		
	}
	void OnTriggerEnter2D(Collider2D other){
		// A roll of 0 to 100 hits when it is at or below Player.Hitrate. A second roll at or below
		// Player.Crit then deals 1.5 times attack, truncated (75 becomes 112); otherwise the hit
		// deals plain attack.
		if(other.tag == "PlayerHit"){
			Npc_Animator.Play("BeHit");
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			Behit_Hitrate_temp = Random.Range(0,101);
			if(Behit_Hitrate_temp <= Player.Hitrate){
			Behit_Crit_temp = Random.Range(0,101);
			if(Behit_Crit_temp>Player.Crit){
			Hp = Hp-Player.Attack_temp;
			// The text and the temp code are written to HP_BeHit before Hp_Behit is spawned at the
			// end of the branch; temp is 0 for a plain hit, 1 for a crit and 3 for a miss.
			HP_BeHit.BeHit = "-" + Player.Attack_temp;
			HP_BeHit.temp = 0;
			}
			if(Behit_Crit_temp <= Player.Crit){
			Hp = Hp-(int)(Player.Attack_temp*1.5);
			HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp*1.5));
			HP_BeHit.temp = 1;
			}
			}
			if(Behit_Hitrate_temp > Player.Hitrate){
			HP_BeHit.BeHit = "Miss";
			HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}

		// Resolved the same way as the player branch, but with the Game.Warrior_ rates and attack.
		if(other.tag == "WarriorHit"){
			Npc_Animator.Play("BeHit");
			Behit_Hitrate_temp = Random.Range(0,101);
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			if(Behit_Hitrate_temp <= Game.Warrior_Hitrate){
			Behit_Crit_temp = Random.Range(0,101);
			if(Behit_Crit_temp>Game.Warrior_Crit){
			Hp = Hp-Game.Warrior_Attack_temp;
			HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp;
			HP_BeHit.temp = 0;
			}
			if(Behit_Crit_temp <= Game.Warrior_Crit){
			Hp = Hp-(int)(Game.Warrior_Attack_temp*1.5);
			HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp*1.5));
			HP_BeHit.temp = 1;
			}
			}
			if(Behit_Hitrate_temp > Game.Warrior_Hitrate){
			HP_BeHit.BeHit = "Miss";
			HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		if(other.tag == "NpcHit"){
			// NpcHit heals instead of damaging, with Hp clamped to HpMax, and sets temp to 2.
			Hp = Mathf.Clamp(Hp+Game.Npc_Attack_temp,0,HpMax);
			HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp;
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		}
}

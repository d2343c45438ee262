/*
 * Runs one enemy unit's whole life: Start rolls a level and a rarity tier, which set the name
 * colour, the tier overlays, max HP and attack. Update redraws the health bar, attacks on a random
 * cooldown while alive, and on death pays out rewards and removes the object. OnTriggerEnter2D
 * applies incoming hits and heals by tag. State is shared through static fields on Game, Player,
 * AppStore, HP_BeHit and the Warrior_ classes, which this script both reads and writes.
 */
using UnityEngine;

public class NPC_SkyEyes : MonoBehaviour {

	private int Lv_temp;
	private int SLv_temp;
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
	private float Dead_timer;
	public Animator Npc_Animator;

	private int Attack;
	private float HitCd;
	private int HitCd_temp;

	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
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
		// Random.Range with int arguments excludes the upper bound, so both rolls fall in 1..100.
		SLv_temp = Random.Range (1, 101);
		Lv_temp = Random.Range (1, 101);
		Name = "苍穹之眼";
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
		// The tier is chosen by the roll: 1–67 gives tier 1 (67%), 68–87 gives 2 (20%), 88–97
		// gives 3 (10%) and 98–100 gives 4 (3%).
		if (SLv_temp<= 67) {
			SLv = 1;		}
		if (SLv_temp > 67 && SLv_temp <= 87) {
			SLv = 2;		}
		if (SLv_temp > 87 && SLv_temp <= 97) {
			SLv = 3;		}
		if (SLv_temp > 97) {
			SLv = 4;		}
		// Each tier sets a name colour and shows its overlays at alpha 1. Tier 2 shows BY, tier 3
		// shows HJ, and tier 4 shows HJ and CS. Tier 1 hides all three.
		switch (SLv) {
		case 1:
			Name_label.GetComponent<TextMesh>().color=new Color(255f/255,255/255f,255f/255,255f/255);
			BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			break;
		case 2:
			Name_label.GetComponent<TextMesh>().color=new Color(0f,0.8f,0.2f,255f/255);
			BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1);
			HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			break;
		case 3:
			Name_label.GetComponent<TextMesh>().color=new Color(255f/255,0.8f,0f/255,255f/255);
			BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1);
			CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			break;
		case 4:
			Name_label.GetComponent<TextMesh>().color=new Color(255/255f,0f/255,0.7f,255f/255);
			BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1);
			CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1);
			break;
		}
		// Stats grow with the square of the tier, so a higher tier outweighs level. For example,
		// Lv 10 at tier 2 gives HpMax 199+90·10·4 = 3799 and Attack 38+15·10·4 = 638.
		HpMax = 199 + 90 * Lv_temp * SLv * SLv;		Hp =HpMax;
		Attack = 38 + 15 * Lv_temp * SLv * SLv;
		// The first attack delay is 1, 2 or 3 seconds.
		HitCd_temp = Random.Range (1, 4);

		//UI前置攻击控制
		Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () {
		//血条刷新
		Hp_Ui_bar = (float)Hp / HpMax;
		// Hp can drop below zero from a hit before the death branch below resets it, so the ratio
		// is clamped to keep the bar from inverting.
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp(Hp_Ui_bar,0,1), 0.8f, 1f);
		//血量负数修正
		//死亡判定
		if (Hp <= 0) {
			// Setting Dead here also skips the attack block later in this same frame.
			Dead=true;
			Hp=0;
			Npc_Animator.Play("Dead");
			// Removing the collider stops further trigger hits during the two-second death delay.
			Destroy(GetComponent<BoxCollider2D>());
			//effect消除
			BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0);
			// NpcSC makes the blood, and the extra NPC spawned when Game.Hero_13 is positive,
			// appear once even though this branch runs every frame until removal.
			if(NpcSC==false)
			{if(Game.Hero_13>0)
				{Instantiate(NPC,transform.position,transform.rotation);}
			Instantiate(Blood,transform.position,transform.rotation);
				NpcSC=true;
			}
			//金钱奖励计算
			if((Dead_timer=Dead_timer+Time.deltaTime)>=2)
			{switch(SLv)
					{
					case 1:
					// The gold multiplier rises steeply by tier (0.3, 1, 30, 100) and the result
					// is truncated. For example, Lv 10 at tier 1 with GOLD_JC 1 gives (int)3.0 = 3
					// gold.
					Game.Gold+=(int)(0.3*Lv_temp*Game.GOLD_JC);
					AppStore.Soul=AppStore.Soul+1;
					Game.Hero_QT=Game.Hero_QT+1;
					break;
				case 2:
					Game.Gold+=(int)(1*Lv_temp*Game.GOLD_JC);
					AppStore.Soul=AppStore.Soul+2;
					Game.Hero_BY=Game.Hero_BY+1;
					break;
				case 3:
					Game.Gold+=(int)(30*Lv_temp*Game.GOLD_JC);
					AppStore.Soul=AppStore.Soul+5;
					Game.Hero_HJ=Game.Hero_HJ+1;
					break;
				case 4:
					Game.Gold+=(int)(100*Lv_temp*Game.GOLD_JC);
					AppStore.Soul=AppStore.Soul+20;
					Game.Hero_CS=Game.Hero_CS+1;
					break;
					}

				// Decrements the counter for the current Game.Fuben value 1–13. Any other value
				// leaves all counters unchanged.
				Instantiate(Soul_effect,transform.position,transform.rotation);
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
				//instance exp to warrior
				switch(Game.Map_Mun)
				{case 0: break;
				// On map 1, experience goes to each warrior whose Battle is 1 and Dead is 0. On
				// maps 2–7, only the one warrior tied to that map gets it. Each award is
				// 28·Lv·tier²·EXP_JC, truncated.
				case 1: if(Warrior_DevilMaid.Battle==1&&Warrior_DevilMaid.Dead==0)
						{Warrior_DevilMaid.Exp=Warrior_DevilMaid.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);}
					if(Warrior_DragonLady.Battle==1&&Warrior_DragonLady.Dead==0)
						{Warrior_DragonLady.Exp=Warrior_DragonLady.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);}
					if(Warrior_DarkSwordsman.Battle==1&&Warrior_DarkSwordsman.Dead==0)
						{Warrior_DarkSwordsman.Exp=Warrior_DarkSwordsman.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);}
					if(Warrior_Baphomet.Battle==1&&Warrior_Baphomet.Dead==0)
						{Warrior_Baphomet.Exp=Warrior_Baphomet.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);}
					if(Warrior_Dullahan.Battle==1&&Warrior_Dullahan.Dead==0)
						{Warrior_Dullahan.Exp=Warrior_Dullahan.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);}
					if(Warrior_LionKing.Battle==1&&Warrior_LionKing.Dead==0)
						{Warrior_LionKing.Exp=Warrior_LionKing.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);}
					break;
				case 2: Warrior_DevilMaid.Exp=Warrior_DevilMaid.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);break;
				case 3: Warrior_DragonLady.Exp=Warrior_DragonLady.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);break;
				case 4: Warrior_DarkSwordsman.Exp=Warrior_DarkSwordsman.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);break;
				case 5: Warrior_Baphomet.Exp=Warrior_Baphomet.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);break;
				case 6: Warrior_Dullahan.Exp=Warrior_Dullahan.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);break;
				case 7: Warrior_LionKing.Exp=Warrior_LionKing.Exp+(int)(28*Lv_temp*SLv*SLv*Game.EXP_JC);break;}
				//destroy
				Instantiate(Tip_huode,transform.position,transform.rotation);
				Destroy(gameObject);
			}
		}

		//攻击
		if (Dead == false) {
			//战士战斗前置判定
			if(Game.Map_Mun==1)
			{
		// On map 1 the cooldown threshold is shortened by half a second, giving 0.5–2.5 s between
		// attacks.
		if ((HitCd = HitCd + Time.deltaTime) >= HitCd_temp - 0.5f) 
		{
			Npc_Animator.Play("Hit");
			// The attack, crit and hit-rate values are left on Game for the receiving side to
			// read.
			Game.Npc_Attack_temp=Attack;
			Game.Npc_Crit=Lv_temp;
			Game.Npc_Hitrate=Lv_temp;
					// Without a warrior the target is always 1, the player. With one,
					// Random.Range(1,3) picks 1 or 2 evenly, and 2 aims the hit effect at
					// Hit_WarriorDian.
					if(WARRIOR_Csys.HaveWarrior==false) 
						{Hit_temp=1;}
					if(WARRIOR_Csys.HaveWarrior==true) 
						{Hit_temp=Random.Range(1,3);}
					if(Hit_temp==1)
					{
						Instantiate (Hit_effect,Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate (Say_Hit,transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range (1, 4);//冷却时间修正
					}
					if(Hit_temp==2)
					{
						Instantiate (Hit_effect,Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate (Say_Hit,transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range (1, 4);//冷却时间修正
					}
				}}
			// No attack branch handles map 0, so the unit never attacks there.
			if(Game.Map_Mun!=0&&Game.Map_Mun!=1)
			{
				// Uses the full 1–3 s cooldown and aims at the object found by name in Start.
				if ((HitCd = HitCd + Time.deltaTime) >= HitCd_temp) 
				{
					Npc_Animator.Play("Hit");
					Game.Npc_Attack_temp=Attack;
					Game.Npc_Crit=Lv_temp;
					Game.Npc_Hitrate=Lv_temp;
					Instantiate (Hit_effect,Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate (HitFire_effect,HitDian.transform.position,HitFire_effect.transform.rotation);
					Instantiate (Say_Hit,transform.position,transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range (1, 4);//冷却时间修正
				}
			}
		}

	}

	//碰撞检测
	void OnTriggerEnter2D(Collider2D other)
	{
		//被玩家打
		if (other.tag == "PlayerHit") {
			//动画播放
			Npc_Animator.Play("BeHit");
			Instantiate (Say_BeHit,transform.position,transform.rotation);
			
			// Random.Range(0,101) yields 0..100, so the check hits when the roll is at most
			// Player.Hitrate. For example, Hitrate 80 hits on 81 of 101 values.
			Behit_Hitrate_temp=Random.Range (0,101);
			//击中判断
			if(Behit_Hitrate_temp<=Player.Hitrate)
			{
				// A crit roll at or below Player.Crit deals 1.5× damage, truncated. For example,
				// attack 25 deals 37.
				Behit_Crit_temp=Random.Range (0,101);
				if(Behit_Crit_temp>Player.Crit)
					{Hp=Hp-Player.Attack_temp;HP_BeHit.BeHit="-"+Player.Attack_temp.ToString();HP_BeHit.temp=0;}
				if(Behit_Crit_temp<=Player.Crit)
					{Hp=Hp-(int)(Player.Attack_temp*1.5);HP_BeHit.BeHit="-"+((int)(Player.Attack_temp*1.5)).ToString();HP_BeHit.temp=1;}
			}
			//击中判断
			if(Behit_Hitrate_temp>Player.Hitrate)
			{HP_BeHit.BeHit="Miss";HP_BeHit.temp=3;}
			//伤病信息显示
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		//被战士打
		if (other.tag == "WarriorHit") 
		{
			//动画播放
			Npc_Animator.Play("BeHit");
			// Mirrors the player case, but reads the warrior stats kept on Game.
			Behit_Hitrate_temp=Random.Range (0,101);
			//命中消息
			Instantiate (Say_BeHit,transform.position,transform.rotation);
			//击中判断
			if(Behit_Hitrate_temp<=Game.Warrior_Hitrate)
			{
				Behit_Crit_temp=Random.Range (0,101);
				if(Behit_Crit_temp>Game.Warrior_Crit)
					{Hp=Hp-Game.Warrior_Attack_temp;HP_BeHit.BeHit="-"+Game.Warrior_Attack_temp.ToString();HP_BeHit.temp=0;}
				if(Behit_Crit_temp<=Game.Warrior_Crit)
					{Hp=Hp-(int)(Game.Warrior_Attack_temp*1.5);HP_BeHit.BeHit="-"+((int)(Game.Warrior_Attack_temp*1.5)).ToString();HP_BeHit.temp=1;}
			}
			//击中判断
			if(Behit_Hitrate_temp>Game.Warrior_Hitrate)
			{HP_BeHit.BeHit="Miss";HP_BeHit.temp=3;}
			//伤病信息显示
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}

		//被己方打
		if (other.tag == "NpcHit") {
			// A hit from an allied NPC heals by Game.Npc_Attack_temp, capped at HpMax, and is
			// marked with kind 2.
			Hp=Mathf.Clamp(Hp+Game.Npc_Attack_temp,0,HpMax);
			HP_BeHit.BeHit="+"+Game.Npc_Attack_temp.ToString();HP_BeHit.temp=2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
	}
}

/*
 * Runs one enemy with a random level: Start derives its hit points and attack from the level and
 * Game.Fuben, and Update redraws the health bar, attacks on a random cooldown and handles death
 * and rewards. An attack does not damage anything directly; it writes its damage, crit and hit
 * rate into static Game fields and spawns effect objects at a target point. Incoming hits arrive
 * through OnTriggerEnter2D, which rolls hit and crit against static stats, subtracts from Hp and
 * reports the number through HP_BeHit. Npc.heroing is set true in Start and false just before the
 * object destroys itself.
 */
using UnityEngine;

public class NPC_Valkyrie : MonoBehaviour {
	
	/// <summary>
	/// Level rolled once in Start; Random.Range with ints excludes the upper bound, so this is 1 to
	/// 100.
	/// </summary>
	private int Lv_temp;
	/// <summary>
	/// Fixed at 4 in Start and always squared in the formulas, so it multiplies hit points, attack
	/// and experience by 16.
	/// </summary>
	private int SLv;
	
	private string Name;
	public GameObject Name_label;
	
	//数据
	private int Hp;
	private int HpMax;
	public GameObject Hp_bar;
	private float Hp_Ui_bar;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	
	//动作
	private bool Dead;
	private float Dead_timer;
	public Animator Npc_Animator;
	private int Attack;
	private float HitCd;
	private int HitCd_temp;
	
	//爆物件
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Keeps the NPC and Blood spawns to a single time, because the death branch runs on every
	/// frame of the two-second wait.
	/// </summary>
	private bool NpcSC;
	
	//底部特效
	public GameObject Hit_effect1;
	public GameObject Hit_effect2;
	
	//技能冲击特效
	public GameObject HitFire_effect1;
	public GameObject HitFire_effect2;
	public GameObject HitDian;
	
	/// <summary>
	/// 1 aims the attack effect at the player's hit point, 2 at Hit_WarriorDian.
	/// </summary>
	private int Hit_temp;
	public GameObject Hit_WarriorDian;
	/// <summary>
	/// Looked up by name in Start and used as the target only when Game.Map_Mun is neither 0 nor 1.
	/// </summary>
	private GameObject Hit_WarriorFuBen_Dian;
	
	//说话图集
	public GameObject Say_BeHit;
	public GameObject Say_Hit;	
	
	//降临光圈
	public GameObject BY_effect;
	public GameObject HJ_effect; 
    public GameObject CS_effect;

	public GameObject Tip_huode;
	
	/// <summary>
	/// Picks the next attack, 1 or 2; the second deals double attack.
	/// </summary>
	private int Hit_Mun;
	/// <summary>
	/// True for one second after an attack begins; while set, incoming hits skip the BeHit
	/// animation and speech.
	/// </summary>
	private bool Hiting;
	private float Hit_timer;
	
	public GameObject herocome;
	
	// Use this for initialization
	void Start () 
	{
		Instantiate(herocome,transform.position,transform.rotation);
		Lv_temp=Random.Range(1,101);
		Name="女武神";
		Name_label.GetComponent<TextMesh>().text="Lv."+Lv_temp+" "+Name;
		SLv=4;
		Name_label.GetComponent<TextMesh>().color=new Color(1f,0f,0.7f,1);
		BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
		HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
		CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
		// Example: Fuben 1 and level 50 give 12990 + 2800*50*16 = 2,252,990; attack below is 35 +
		// 32*50*16 = 25,635.
		HpMax=12990*Game.Fuben*Game.Fuben+2800*Lv_temp*SLv*SLv;
		Hp=HpMax;
		Attack=35*Game.Fuben*Game.Fuben+32*Lv_temp*SLv*SLv;
		// Seconds until the first attack, 1 or 2.
		HitCd_temp=Random.Range(1,3);
		Hit_Mun=Random.Range(1,3);
		Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
		Npc.heroing = true;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		Hp_Ui_bar=(float)Hp/(float)HpMax;
		// Hp can drop below zero in the trigger before the death branch resets it, so the ratio is
		// clamped to keep the bar scale between 0 and 1.
		Hp_bar.transform.localScale=new Vector3(Mathf.Clamp(Hp_Ui_bar,(float)0,(float)1),(float)0.8,(float)1);
		
		
		//死亡
		if(Hp<=0)
		{
			Dead=true;
			Hp=0;
			Npc_Animator.Play("Dead");
			// Removing the collider stops further trigger hits while the death animation plays.
			Destroy(GetComponent<BoxCollider2D>());
			BY_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
			HJ_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
                CS_effect.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,0f);
			if(!NpcSC)
			{
				// The NPC prefab spawns only while Game.Hero_13 is above zero.
				if(Game.Hero_13>0)
				{
				Instantiate(NPC,transform.position,transform.rotation);
				}

				Instantiate(Blood,transform.position,transform.rotation);
				
				NpcSC=true;
			}
			// Rewards are paid once, after two seconds of death; Destroy at the end stops this
			// branch from repeating.
			if((Dead_timer+=Time.deltaTime)>=2)
			{	
				// Example: level 50 with GOLD_JC of 1 gives 200*50 = 10,000 gold.
				Game.Gold+=(int)(200*Lv_temp*Game.GOLD_JC);
				AppStore.Soul+=300;
				Game.Hero_CS+=1;
				Instantiate(Soul_effect,transform.position,transform.rotation);
				
				// Lowers the counter that matches the current Fuben; values outside 1 to 13 change
				// no counter.
				switch(Game.Fuben)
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
				
				// On map 1 every warrior with Battle 1 and Dead 0 gains experience; maps 2 to 7
				// each credit one fixed warrior without checks. Example: level 50 gives 1000*50*16
				// = 800,000 times EXP_JC.
				switch(Game.Map_Mun)
				{
				case 0:
					break;
				case 1:
					if(Warrior_DevilMaid.Battle==1&&Warrior_DevilMaid.Dead==0)
					{
						Warrior_DevilMaid.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_DragonLady.Battle==1&&Warrior_DragonLady.Dead==0)
					{
						Warrior_DragonLady.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_DarkSwordsman.Battle==1&&Warrior_DarkSwordsman.Dead==0)
					{
						Warrior_DarkSwordsman.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_Baphomet.Battle==1&&Warrior_Baphomet.Dead==0)
					{
						Warrior_Baphomet.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					if(Warrior_Dullahan.Battle==1&&Warrior_Dullahan.Dead==0)
					{
						Warrior_Dullahan.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					}	
					if(Warrior_LionKing.Battle==1&&Warrior_LionKing.Dead==0)
					{
						Warrior_LionKing.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					}
					break;
				case 2:
					Warrior_DevilMaid.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp+=(int)(1000*Lv_temp*SLv*SLv*Game.EXP_JC);
					break;				
				}
				Npc.heroing=false;
				Instantiate(Tip_huode,transform.position,transform.rotation);
				Destroy(gameObject);
				
			}
		}
		
		//攻击
		if(Dead==false)
		{
			
			if(Game.Map_Mun==1)
			{
				//对话框
				if((HitCd+=Time.deltaTime)>=HitCd_temp)
				{	
					Hiting=true;
					switch(Hit_Mun)
					{
					case 1:
						Npc_Animator.Play("Hit1");
					
					// With no warrior present the player is always the target; otherwise
					// Random.Range(1,3) picks player or warrior evenly.
					if(WARRIOR_Csys.HaveWarrior==false)
					{
						Hit_temp=1;
					}
					if(WARRIOR_Csys.HaveWarrior==true)
					{
						Hit_temp=Random.Range(1,3);
					}
				
				
					if(Hit_temp==1)
					{
						// Damage is published through shared static Game fields, so the last
						// writer before a hit is resolved decides its values.
						Game.Npc_Attack_temp=Attack;
						Game.Npc_Crit=30;
						Game.Npc_Hitrate=90;
					
					
						Instantiate(Hit_effect1,Player.Hit_PlayerDian,Hit_effect1.transform.rotation);
						Instantiate(HitFire_effect1,HitDian.transform.position,HitFire_effect1.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd=0;	
						HitCd_temp=Random.Range(1,3);
						Hit_Mun=Random.Range(1,3);
					}
					if(Hit_temp==2)
					{
						Game.Npc_Attack_temp=Attack;
						Game.Npc_Crit=30;
						Game.Npc_Hitrate=90;
					
					
						Instantiate(Hit_effect1,Hit_WarriorDian.transform.position,Hit_effect1.transform.rotation);
						Instantiate(HitFire_effect1,HitDian.transform.position,HitFire_effect1.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd=0;	
						HitCd_temp=Random.Range(1,3);
						Hit_Mun=Random.Range(1,3);
					}
						
						break;
						
					case 2:
						Npc_Animator.Play("Hit2");
					
						if(WARRIOR_Csys.HaveWarrior==false)
					{
						Hit_temp=1;
					}
					if(WARRIOR_Csys.HaveWarrior==true)
					{
						Hit_temp=Random.Range(1,3);
					}
				
				
					if(Hit_temp==1)
					{
						// The second attack doubles Attack but keeps the same crit and hit rate.
						Game.Npc_Attack_temp=Attack*2;
						Game.Npc_Crit=30;
						Game.Npc_Hitrate=90;
					
					
						Instantiate(Hit_effect2,Player.Hit_PlayerDian,Hit_effect2.transform.rotation);
						Instantiate(HitFire_effect2,HitDian.transform.position,HitFire_effect2.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd=0;	
						HitCd_temp=Random.Range(1,3);
						Hit_Mun=Random.Range(1,3);
					}
					if(Hit_temp==2)
					{
						Game.Npc_Attack_temp=Attack*2;
						Game.Npc_Crit=30;
						Game.Npc_Hitrate=90;
					
					
						Instantiate(Hit_effect2,Hit_WarriorDian.transform.position,Hit_effect2.transform.rotation);
						Instantiate(HitFire_effect2,HitDian.transform.position,HitFire_effect2.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd=0;	
						HitCd_temp=Random.Range(1,3);
						Hit_Mun=Random.Range(1,3);
					}
						break;
					}
				}
				
				
			}
			
		
			// On other maps the effect always lands at Hit_WarriorFuBen_Dian, and the first
			// attack's crit value is the level itself instead of 30.
			if(Game.Map_Mun!=0&&Game.Map_Mun!=1)
			{
				//对话框
				if((HitCd+=Time.deltaTime)>=HitCd_temp)
				{	
					Hiting=true;
					switch(Hit_Mun)
					{
					case 1:
						Npc_Animator.Play("Hit1");
					
					
						Game.Npc_Attack_temp=Attack;
						Game.Npc_Crit=Lv_temp;
						Game.Npc_Hitrate=90;			
					
						Instantiate(Hit_effect1,Hit_WarriorFuBen_Dian.transform.position,Hit_effect1.transform.rotation);
						Instantiate(HitFire_effect1,HitDian.transform.position,HitFire_effect1.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd=0;	
						HitCd_temp=Random.Range(1,3);
						Hit_Mun=Random.Range(1,3);
						break;		
					case 2:
						Npc_Animator.Play("Hit2");
					
	
						Game.Npc_Attack_temp=Attack*2;
						Game.Npc_Crit=30;
						Game.Npc_Hitrate=90;
					

						Instantiate(Hit_effect2,Hit_WarriorFuBen_Dian.transform.position,Hit_effect2.transform.rotation);
						Instantiate(HitFire_effect2,HitDian.transform.position,HitFire_effect2.transform.rotation);
						Instantiate(Say_Hit,transform.position,transform.rotation);
						HitCd=0;	
						HitCd_temp=Random.Range(1,3);
						Hit_Mun=Random.Range(1,3);
						break;
					}
				}
				
				
			}
					
		}
					
		// Clears Hiting one second after it is set; Hit_timer restarts for the next attack.
		if(Hiting==true)
		{
			if((Hit_timer+=Time.deltaTime)>=1)
			{
				Hiting=false;
				Hit_timer=0;
			}
		}
		
		
		
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		//被Player攻击
		if(other.tag=="PlayerHit")
		{	
			if(Hiting==false)
			{
				Npc_Animator.Play("BeHit");
				Instantiate(Say_BeHit,transform.position,transform.rotation);
			}
			// The roll is 0 to 100, so a hit rate of 90 hits on 91 of 101 values.
			Behit_Hitrate_temp=Random.Range(0,101);
			if(Behit_Hitrate_temp<=Player.Hitrate)
			{
				Behit_Crit_temp=Random.Range(0,101);
				
				// The two crit checks split the roll cleanly: above Player.Crit is a normal hit,
				// at or below it is a crit.
				if(Behit_Crit_temp>Player.Crit)
				{
					Hp-=Player.Attack_temp;
					HP_BeHit.BeHit=("-"+Player.Attack_temp);
					// temp tells the popup which kind of number it shows: 0 normal, 1 crit, 3
					// miss, 2 healing.
					HP_BeHit.temp=0;
				}
				if(Behit_Crit_temp<=Player.Crit)
				{
					// Crit damage is 1.5 times attack, truncated: attack 1001 deals 1501.
					Hp-=((int)(Player.Attack_temp*1.5));
					HP_BeHit.BeHit=("-"+((int)(Player.Attack_temp*1.5)));	
					HP_BeHit.temp=1;	
				}
			}
			if(Behit_Hitrate_temp>Player.Hitrate)
			{
				HP_BeHit.BeHit="Miss";
				HP_BeHit.temp=3;
				
			}
			// The popup spawns on every hit, including a miss.
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		
		
		//被Npc攻击
		if(other.tag=="WarriorHit")
		{	
			if(Hiting==false)
			{
				Npc_Animator.Play("BeHit");
				Instantiate(Say_BeHit,transform.position,transform.rotation);
			}
			Behit_Hitrate_temp=Random.Range(0,101);
			if(Behit_Hitrate_temp<=Game.Warrior_Hitrate)
			{
				Behit_Crit_temp=Random.Range(0,101);
				
				if(Behit_Crit_temp>Game.Warrior_Crit)
				{
					Hp-=Game.Warrior_Attack_temp;
					HP_BeHit.BeHit=("-"+Game.Warrior_Attack_temp);
					HP_BeHit.temp=0;
				}
				if(Behit_Crit_temp<=Game.Warrior_Crit)
				{
					Hp-=((int)(Game.Warrior_Attack_temp*1.5));
					HP_BeHit.BeHit=("-"+((int)(Game.Warrior_Attack_temp*1.5)));	
					HP_BeHit.temp=1;	
				}
			}
			if(Behit_Hitrate_temp>Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit="Miss";
				HP_BeHit.temp=3;
				
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		
		//被治疗
		if(other.tag=="NpcHit")
		{
			// Heals 1.5 times Game.Npc_Attack_temp, the same field this class writes when it
			// attacks, and clamps the result to the range 0 to HpMax.
			Hp=Mathf.Clamp(Hp+((int)(Game.Npc_Attack_temp*1.5)),0,HpMax);
			HP_BeHit.BeHit=("+"+((int)(Game.Npc_Attack_temp*1.5)));
			HP_BeHit.temp=2;
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
	}
}

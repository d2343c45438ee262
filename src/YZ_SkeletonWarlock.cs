/*
 * Controls a ranged allied unit that walks right at 1.0 and, while stopped, casts Hit_effect every
 * 0.8 seconds. Unlike the melee units it never writes Game's attack statics itself; it publishes
 * Attack as a static for YZ_SkeletonWarlock_fire to read on impact. Incoming NpcHit triggers roll
 * hit and crit against Game's Npc rates and report through HP_BeHit_warrior. At zero Hp it
 * freezes, spawns Tip_Move once and is destroyed after two seconds.
 */
using UnityEngine;

public class YZ_SkeletonWarlock : MonoBehaviour
{

	private int Hp;
	private int HpMax;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	private float Dead_timer;
	public Animator Animator;
	/// <summary>
	/// Static, so every warlock shares one value, set by whichever instance ran Start last.
	/// </summary>
	public static int Attack;
	private float HitCd;
	private float HitCd_temp;
	public GameObject Hit_effect;
	public GameObject HitDian;
	public GameObject Say_BeHit;
	private float Move;
	public GameObject Tip_Move;
	private bool Tiping;
	private bool Hiting;
	private float Hittimer;
	/// <summary>
	/// Static and shared by all warlocks; within this class it is only ever set to true.
	/// </summary>
	public static bool Moving = true;

	// Use this for initialization
	void Start ()
	{
		// At level 3, HpMax is 250+105=355 and Attack is 30+45=75.
		HpMax=250+35*Game.YZ_Warrior5_Lv;
		Hp=HpMax;
		Attack=30+15*Game.YZ_Warrior5_Lv;
	}

	// Update is called once per frame
	void Update ()
	{

		transform.position=new Vector3(Mathf.Clamp(transform.position.x,-13f,13f),transform.position.y,transform.position.z);

		if(Hp<=0)//死亡
		{
			Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());//移除碰撞体
			Hp=0;
			Move=0;
			GetComponent<Rigidbody2D>().isKinematic=true;//冻结
			if(Tiping==false)
			{
				Instantiate(Tip_Move,this.transform.position,this.transform.rotation);
				Tiping=true;
			}
			if((Dead_timer+=Time.deltaTime)>=2f)
			{
				Destroy(this.gameObject);
			}
		}
		
		if(Hp>0)
		{
			if(Moving==true&&Hiting==false)//移动
			{
				Move= 1.0f;
				HitCd_temp=0f;
				Animator.Play("Move");
			}
			if(Moving==false||Hiting==true)
			{
				Move=0;
				if((HitCd+=Time.deltaTime)>=HitCd_temp)
				{					
					Hiting=true;
					Animator.Play("Hit");//攻击动画
					// The interval is shorter than the one-second Hiting window, so a second cast
					// can fire before Hiting clears.
					HitCd_temp=0.8f;//攻击间隔时间
					Instantiate(Hit_effect,HitDian.transform.position,Hit_effect.transform.rotation);
					HitCd=0;
				}
			}
			GetComponent<Rigidbody2D>().velocity=Vector2.right*Move;
			
			if(Hiting==true)
			{
				if((Hittimer+=Time.deltaTime)>=1f)
				{
					Hiting=false;
					Hittimer=0;
				}
			}
			
		}
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag=="NpcHit")//被击
		{
			if(Hiting==false)
			{
				Animator.Play("BeHit");
			}
			Instantiate(Say_BeHit,this.transform.position,this.transform.rotation);
			Behit_Hitrate_temp=(Random.Range(0,101));
			if(Behit_Hitrate_temp<=Game.Npc_Hitrate)
			{
				Behit_Crit_temp=(Random.Range(0,101));
				if(Behit_Crit_temp>Game.Npc_Crit)
				{					
					Hp=Hp-Game.Npc_Attack_temp;
					HP_BeHit_warrior.BeHit="-"+(Game.Npc_Attack_temp).ToString();
					HP_BeHit_warrior.temp=0;
				}
				if(Behit_Crit_temp<=Game.Npc_Crit)
				{					
					// A crit of attack 25 deals (int)37.5 = 37.
					Hp=Hp-(int)(Game.Npc_Attack_temp*1.5f);
					HP_BeHit_warrior.BeHit="-"+((int)(Game.Npc_Attack_temp*1.5f)).ToString();
					HP_BeHit_warrior.temp=1;
					
				}
			}
			if(Behit_Hitrate_temp>Game.Npc_Hitrate)
			{
				HP_BeHit_warrior.BeHit="Miss";
				HP_BeHit_warrior.temp=3;
			}
			
			Instantiate(Hp_Behit,this.transform.position,this.transform.rotation);
		}

		if(other.tag=="Tip_Move")
		{			
			Moving = true;
		}

	}
}

/*
 * Runs the basic allied melee unit: it walks right at 1.0 until an Npc-tagged trigger overlaps it,
 * then attacks every 2.1 seconds. Before each Hit_effect spawn it writes its damage, 30 crit and
 * 70 hit rate into shared Game statics. NpcHit triggers roll hit and crit against Game's Npc
 * values and report through HP_BeHit_warrior. At zero Hp it freezes, spawns one Tip_Move and is
 * removed two seconds later.
 */
using UnityEngine;

public class YZ_SkeletonWarrior : MonoBehaviour
{

	private int Hp;
	private int HpMax;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	private float Dead_timer;
	public Animator Animator;
	private int Attack;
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
	private bool Moving=true;

	// Use this for initialization
	void Start ()
	{
		// At level 0 the stats are 99 Hp and 14 Attack; each level adds 18 and 5.
		HpMax=99+18*Game.YZ_Warrior1_Lv;
		Hp=HpMax;
		Attack=14+5*Game.YZ_Warrior1_Lv;
	}
	
	// Update is called once per frame
	void Update ()
	{

		transform.position=new Vector3(Mathf.Clamp(transform.position.x,-13f,13f),transform.position.y,transform.position.z);

		// This check comes before the Hp>0 branch, and forcing Hp to 0 keeps the living logic from
		// running on the same frame.
		if(Hp<=0)//死亡
		{
			Animator.Play("Dead");
			Destroy(GetComponent<BoxCollider2D>());//移除碰撞体
			Hp=0;
			Move=0;
			// A kinematic body is no longer moved by physics, so the corpse stays in place while
			// Dead plays.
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
					// Counting starts from zero after each attack, so later attacks follow every
					// 2.1 seconds for as long as the unit stays stopped.
					HitCd_temp=2.1f;//攻击间隔时间
					Game.Warrior_Attack_temp=Attack;//攻击伤害
					Game.Warrior_Crit=30;//暴击率
					Game.Warrior_Hitrate=70;//命中率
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
	
	/// <summary>
	/// OnTriggerExit2D reverses this, so the unit walks again once it stops overlapping an Npc.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag=="Npc")
		{			
			Moving=false;
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{		
		if(other.tag=="Npc")
		{
			Moving=true;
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
			// Hit chance is (Npc_Hitrate+1)/101; a rate of 100 or more always hits.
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
					// For example, attack 30 on a crit takes 45, and temp 1 marks the popup as a
					// crit.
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

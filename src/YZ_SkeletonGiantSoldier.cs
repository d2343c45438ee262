/*
 * Runs a slow, heavy allied melee unit: it walks right at 0.5 until an Npc-tagged trigger overlaps
 * it, then attacks every 3.1 seconds. Before each Hit_effect spawn it writes its own damage, 30
 * crit and 70 hit rate into Game statics. Hits from NpcHit triggers are rolled against Game's Npc
 * rates and shown through HP_BeHit_warrior and a spawned Hp_Behit. At zero Hp it freezes, drops
 * one Tip_Move and disappears after two seconds.
 */
using UnityEngine;

public class YZ_SkeletonGiantSoldier : MonoBehaviour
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
		// At level 1, HpMax is 999+88=1087 and Attack is 50+22=72.
		HpMax=999+88*Game.YZ_Warrior4_Lv;
		Hp=HpMax;
		Attack=50+22*Game.YZ_Warrior4_Lv;
	}
	
	// Update is called once per frame
	void Update ()
	{

		transform.position=new Vector3(Mathf.Clamp(transform.position.x,-13f,13f),transform.position.y,transform.position.z);

		if(Hp<=0)//死亡
		{
			Animator.Play("Dead");
			// After this runs, the unit no longer receives trigger events, so it takes no further
			// hits while dying.
			Destroy(GetComponent<BoxCollider2D>());//移除碰撞体
			Hp=0;
			Move=0;
			GetComponent<Rigidbody2D>().isKinematic=true;//冻结
			// Tiping guards the spawn, because this branch runs every frame until the object is
			// destroyed.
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
				Move= 0.5f;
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
					HitCd_temp=3.1f;//攻击间隔时间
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
				// An attack pins the unit for one second even if Moving turns true in the
				// meantime.
				if((Hittimer+=Time.deltaTime)>=1f)
				{
					Hiting=false;
					Hittimer=0;
				}
			}

		}
		
		
	}
	
	/// <summary>
	/// Fires every physics step while overlapping an Npc, so Moving stays false for as long as the
	/// contact lasts.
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
			// Rolls run from 0 to 100; a roll at or below Npc_Hitrate hits, anything above it
			// misses.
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
					// The crit branch uses the 1.5 multiplier; a 40 attack becomes 60.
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

		// A Tip_Move-tagged trigger restarts walking, but the next OnTriggerStay2D against a
		// still-present Npc stops it again.
		if(other.tag=="Tip_Move")
		{			
			Moving = true;
		}

	}
}

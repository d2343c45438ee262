/*
 * Drives an allied melee unit that walks right until an Npc-tagged trigger overlaps it, then
 * attacks on a timer. Each attack writes its damage, crit and hit rates into shared Game statics
 * before spawning Hit_effect, so those values belong to whichever unit attacked last. NpcHit
 * triggers roll hit and crit against Game's Npc values, lower Hp and pass the result text through
 * HP_BeHit_warrior. At zero Hp the unit freezes, spawns Tip_Move once and is destroyed two seconds
 * later.
 */
using UnityEngine;

public class YZ_SkeletonAxeman : MonoBehaviour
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
		// Stats grow with level; at level 2, HpMax is 160+52=212 and Attack is 28+18=46.
		HpMax=160+26*Game.YZ_Warrior2_Lv;
		Hp=HpMax;
		Attack=28+9*Game.YZ_Warrior2_Lv;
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
			// Dead_timer only counts while Hp is zero, so destruction comes about two seconds
			// after death.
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
				// Zeroing the cooldown target lets the first attack fire on the same frame the
				// unit stops.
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
					HitCd_temp=4.1f;//攻击间隔时间
					Game.Warrior_Attack_temp=Attack;//攻击伤害
					Game.Warrior_Crit=50;//暴击率
					Game.Warrior_Hitrate=70;//命中率
					Instantiate(Hit_effect,HitDian.transform.position,Hit_effect.transform.rotation);
					HitCd=0;
				}
			}
			GetComponent<Rigidbody2D>().velocity=Vector2.right*Move;

			if(Hiting==true)
			{
				// Hiting stays true for one second after an attack, which keeps the unit still
				// even if the Npc has left.
				if((Hittimer+=Time.deltaTime)>=1f)
				{
					Hiting=false;
					Hittimer=0;
				}
			}

		}


	}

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
			// The integer Random.Range excludes 101, giving 0 to 100; with Npc_Hitrate 70, 71 of
			// 101 rolls hit.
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
					// A crit deals 1.5 times damage truncated toward zero, so 15 becomes 22.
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

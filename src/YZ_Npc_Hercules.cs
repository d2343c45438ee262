/*
 * Runs one enemy unit: it walks left inside x -13..13, halts while a Warrior-tagged collider stays
 * in its trigger, and swings on a cooldown by writing its damage and odds into Game statics before
 * spawning Hit_effect at HitDian. WarriorHit triggers roll hit and crit against Game.Warrior_* and
 * report the result through HP_BeHit. At zero Hp it spawns Tip_Move and pays gold once, then
 * destroys itself after two seconds.
 */
using UnityEngine;

public class YZ_Npc_Hercules : MonoBehaviour 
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
	
	private float Move;
	private bool Moving = true;
	
	public GameObject Say_BeHit;

	public GameObject Tip_Move;
	private bool Tiping;

	private bool Hiting;
	private float Hittimer;

	void Start () 
	{
		// At Game.Fuben 2 this gives HpMax 199 + 60 = 259 and Attack 18 + 24 = 42.
		HpMax = 199 + 30*Game.Fuben;
		Hp = HpMax;

		Attack = 18 + 12*Game.Fuben;
	}

	void Update () 
	{
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -13, 13), transform.position.y, transform.position.z);

		if(Hp <= 0)
		{
			Animator.Play("Dead");

			Destroy(GetComponent<BoxCollider2D>());

			Hp = 0;
			
			Move = 0;

			GetComponent<Rigidbody2D>().isKinematic = true;

			// Tiping keeps the gold and the Tip_Move spawn to once, because this branch repeats
			// every frame until destruction; YZ_Fuben_Mun 1 pays 30 * 2 = 60.
			if (!Tiping)
			{
				Instantiate(Tip_Move, transform.position, transform.rotation);
				Game.Gold += (30*(1 + Game.YZ_Fuben_Mun));
				Tiping = true;
			}
			
			Dead_timer = Dead_timer + Time.deltaTime;
			
			if(Dead_timer >= 2)
			{
				Destroy(gameObject);
			}
		}
		
		if(Hp > 0)
		{
			if (Moving && !Hiting)
			{
				Move = -0.4f;
				// A zero threshold makes the first swing land on the first frame the unit is
				// stopped, since HitCd is never negative.
				HitCd_temp = 0;
				Animator.Play("Move");
			}
			if (!Moving || Hiting)
			{
				Move = 0;
				HitCd = HitCd + Time.deltaTime;
				if (HitCd >= HitCd_temp)
				{
					Hiting = true;
					Animator.Play("Hit");
					HitCd_temp = 4.5f;
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = 30;
					Game.Npc_Hitrate = 70;
					Instantiate(Hit_effect, HitDian.transform.position, Hit_effect.transform.rotation);
					HitCd = 0;
				}
			}
			GetComponent<Rigidbody2D>().velocity = Vector2.right * Move;
			// Hiting keeps the unit still for one second per swing, even if Moving turns true
			// meanwhile, because walking requires !Hiting.
			if (Hiting)
			{
				Hittimer += Time.deltaTime;
				if (Hittimer >= 1)
				{
					Hiting = false;
					Hittimer = 0;
				}
			}
		}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "Warrior")
		{
			Moving = false;
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(other.tag == "Warrior")
		{
			Moving = true;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "WarriorHit")
		{
			if (!Hiting)
			{
				Animator.Play("BeHit");
			}
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			
			// Random.Range(0, 101) yields 0..100, so Warrior_Hitrate 70 hits on 71 of 101 values;
			// exactly one crit branch runs, and a crit deals (int)(attack * 1.5f), so 25 becomes
			// 37.
			Behit_Hitrate_temp = Random.Range(0, 101);
			
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0, 101);
				
				if (Behit_Crit_temp > Game.Warrior_Crit)
				{
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				
				if (Behit_Crit_temp <= Game.Warrior_Crit)
				{
					Hp = Hp - (int)(Game.Warrior_Attack_temp*1.5f);
					HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp*1.5f)).ToString();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
			{
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}

			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		
		if(other.tag == "Tip_Move")
		{
			Moving = true;
		}
	}
}

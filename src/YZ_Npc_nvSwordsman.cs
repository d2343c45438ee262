/*
 * Controls one melee enemy unit, the fastest of the left-walking units here at 1.2 units per
 * second, clamped to x -13..13. Overlap with a Warrior-tagged collider halts it and starts a
 * 2.8-second swing cycle whose first swing is immediate; each swing stores Attack and 30/70 odds
 * in Game statics before Hit_effect spawns. WarriorHit triggers subtract rolled damage from Hp and
 * report via HP_BeHit; at zero Hp it pays gold once and destroys itself after two seconds.
 */
using UnityEngine;

public class YZ_Npc_nvSwordsman : MonoBehaviour 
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
		// At Game.Fuben 2: HpMax 139, Attack 28.
		HpMax = 99 + 20*Game.Fuben;
		Hp = HpMax;

		Attack = 18 + 5*Game.Fuben;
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

			if (!Tiping)
			{
				Instantiate(Tip_Move, transform.position, transform.rotation);
				Game.Gold += (25*(1 + Game.YZ_Fuben_Mun));
				Tiping = true;
			}

			// Dead_timer only grows here, so destruction follows two seconds after Hp first
			// reaches zero.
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
				Move = -1.2f;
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
					// Each swing also opens a one-second Hiting window, so with a 2.8-second gap
					// Hiting is false for about 1.8 seconds between swings.
					HitCd_temp = 2.8f;
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = 30;
					Game.Npc_Hitrate = 70;
					Instantiate(Hit_effect, HitDian.transform.position, Hit_effect.transform.rotation);
					HitCd = 0;
				}
			}
			GetComponent<Rigidbody2D>().velocity = Vector2.right * Move;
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
	
	/// <summary>
	/// Leaving clears the stop; the next walking frame resets the swing threshold to zero.
	/// </summary>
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
			
			// A hit needs the 0..100 roll to be at most Warrior_Hitrate; otherwise only the Miss
			// text is set, and Hp_Behit still spawns for every WarriorHit.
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

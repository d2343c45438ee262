/*
 * Controls one melee enemy unit that walks left at 0.8 units per second within x -13..13. A
 * Warrior-tagged collider in its trigger stops it and leaving clears the stop; while stopped it
 * swings every 3.5 seconds, copying its Attack and fixed 30/70 crit and hit odds into Game statics
 * before spawning Hit_effect. Damage from WarriorHit triggers is rolled against Game.Warrior_* and
 * shown through HP_BeHit; at zero Hp it pays gold once and is gone two seconds later.
 */
using UnityEngine;

public class YZ_Npc_Spearmen : MonoBehaviour 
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
		// At Game.Fuben 2: HpMax 110, Attack 24.
		HpMax = 80 + 15*Game.Fuben;
		Hp = HpMax;

		Attack = 14 + 5*Game.Fuben;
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

			// Runs once per death thanks to Tiping; YZ_Fuben_Mun 1 pays 20 * 2 = 40.
			if (!Tiping)
			{
				Instantiate(Tip_Move, transform.position, transform.rotation);
				Game.Gold += (20*(1 + Game.YZ_Fuben_Mun));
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
				Move = -0.8f;
				// Zeroing the threshold while walking makes the swing immediate once stopped;
				// later swings wait 3.5 seconds.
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
					HitCd_temp = 3.5f;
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
	
	/// <summary>
	/// Runs each physics step while overlapping, so Moving stays false until OnTriggerExit2D.
	/// </summary>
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
			
			// Rolls are 0..100 inclusive; at Warrior_Crit 30 a hit crits on 31 of 101 values, and
			// 30 attack becomes 45.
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

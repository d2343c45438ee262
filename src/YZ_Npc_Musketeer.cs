/*
 * Runs one ranged enemy unit: it walks left inside x -13..13 and, when Moving is false or a shot
 * is under way, spawns Hit_effect at HitDian every 4 seconds without writing any Game damage
 * values itself. WarriorHit triggers roll hit and crit against Game.Warrior_* and report through
 * HP_BeHit. At zero Hp it spawns Tip_Move and pays gold once, then destroys itself after two
 * seconds.
 */
using UnityEngine;

public class YZ_Npc_Musketeer : MonoBehaviour
{
	private int Hp;
	private int HpMax;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	private float Dead_timer;

	public Animator Animator;
	
	/// <summary>
	/// Static, so the last instance to run Start sets the damage that YZ_Npc_Musketeer_Fire reads
	/// for every musketeer; at Fuben 2 it is 10 + 30 = 40.
	/// </summary>
	public static int Attack;
	private float HitCd;
	private float HitCd_temp;
	public GameObject Hit_effect;
	public GameObject HitDian;

	private float Move;
	/// <summary>
	/// Shared by all instances; this class only ever sets it to true.
	/// </summary>
	public static bool Moving = true;
	
	public GameObject Say_BeHit;

	public GameObject Tip_Move;
	private bool Tiping;

	private bool Hiting;
	private float Hittimer;
	
	void Start () 
	{
		HpMax = 65 + 18*Game.Fuben;
		Hp = HpMax;
		
		Attack = 10 + 15*Game.Fuben;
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

			// Tiping limits the payout to once; YZ_Fuben_Mun 1 pays 25 * 2 = 50.
			if (!Tiping)
			{
				Instantiate(Tip_Move, transform.position, transform.rotation);
				Game.Gold += (25*(1 + Game.YZ_Fuben_Mun));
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
				Move = -0.5f;
				// A zero threshold fires the first shot on the first frame the unit is stopped.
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
					HitCd_temp = 4;
					Instantiate(Hit_effect, HitDian.transform.position, Hit_effect.transform.rotation);
					HitCd = 0;
				}
			}
			
			GetComponent<Rigidbody2D>().velocity = Vector2.right * Move;
			
			if(Hiting)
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

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "WarriorHit")
		{
			if (!Hiting)
			{
				Animator.Play("BeHit");
			}
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			
			// Roll 0..100: a hit if at most Warrior_Hitrate, then a crit if a second roll is at
			// most Warrior_Crit, dealing (int)(attack * 1.5f).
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

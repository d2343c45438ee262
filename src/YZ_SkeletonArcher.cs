/*
 * Runs one unit that walks right at 1.5 units per second within x -13..13 and, when Moving is
 * false or a shot is under way, spawns Hit_effect at HitDian every second. It takes damage from
 * NpcHit triggers, rolled against the Game.Npc_* values the YZ_Npc_* classes write, and reports
 * through HP_BeHit_warrior. At zero Hp it spawns Tip_Move once, pays no gold, and is destroyed two
 * seconds later.
 */
using UnityEngine;

public class YZ_SkeletonArcher : MonoBehaviour 
{
	private int Hp;
	private int HpMax;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;
	private float Dead_timer;

	public Animator Animator;
	
	/// <summary>
	/// Static, read by YZ_SkeletonArcher_Fire on contact; the last Start run sets it for every
	/// archer.
	/// </summary>
	public static int Attack;
	private float HitCd;
	private float HitCd_temp;
	public GameObject Hit_effect;
	public GameObject HitDian;
	
	private float Move;
	public static bool Moving = true;
	
	public GameObject Say_BeHit;

	public GameObject Tip_Move;
	private bool Tiping;

	private bool Hiting;
	private float Hittimer;

	void Start () 
	{
		// Scales with Game.YZ_Warrior3_Lv instead of Fuben: at level 3, HpMax 125 and Attack 34.
		HpMax = 80 + 15*Game.YZ_Warrior3_Lv;
		Hp = HpMax;

		Attack = 10 + 8*Game.YZ_Warrior3_Lv;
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
				Move = 1.5f;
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
					// A one-second interval matches the one-second Hiting window, so a stopped
					// archer fires about once a second.
					HitCd_temp = 1;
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
		if(other.tag == "NpcHit")
		{
			if (!Hiting)
			{
				Animator.Play("BeHit");
			}
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			
			Behit_Hitrate_temp = Random.Range(0, 101);
			
			// Uses Game.Npc_Hitrate and Npc_Crit as last written, e.g. by an enemy swing or
			// musketeer shot; Npc_Hitrate 70 hits on 71 of 101 rolls.
			if (Behit_Hitrate_temp <= Game.Npc_Hitrate)
			{
				Behit_Crit_temp = Random.Range(0, 101);
				
				if (Behit_Crit_temp > Game.Npc_Crit)
				{
					Hp = Hp - Game.Npc_Attack_temp;
					HP_BeHit_warrior.BeHit = "-" + Game.Npc_Attack_temp.ToString();
					HP_BeHit_warrior.temp = 0;
				}
				
				if (Behit_Crit_temp <= Game.Npc_Crit)
				{
					Hp = Hp - (int)(Game.Npc_Attack_temp*1.5f);
					HP_BeHit_warrior.BeHit = "-" + ((int)(Game.Npc_Attack_temp*1.5f)).ToString();
					HP_BeHit_warrior.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Game.Npc_Hitrate)
			{
				HP_BeHit_warrior.BeHit = "Miss";
				HP_BeHit_warrior.temp = 3;
			}
			
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
		
		if(other.tag == "Tip_Move")
		{
			Moving = true;
		}
	}
}

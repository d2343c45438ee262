/*
 * Controls a ranged enemy unit that moves toward negative x and, once the shared Moving flag is
 * false, fires a Hit_effect projectile every 3 seconds. Player hits go through miss and crit
 * rolls. Moving and Attack are static, so all archers share them. On death it pays gold once,
 * spawns Tip_Move, drops its collider and removes itself after 2 seconds.
 */
using UnityEngine;

public class YZ_Npc_Archer : MonoBehaviour {
	int Hp;
	int HpMax;
	public GameObject     Hp_Behit;//血蜂窝预设
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;
	float Dead_timer;
	public static bool Moving=true;
	public Animator Animator;
	public static int Attack;
	float HitCd = 0;
	float HitCd_temp = 0;
	public GameObject Hit_effect;
	public GameObject HitDian;
	public GameObject Say_BeHit;
	float Move;
	public GameObject Tip_Move;
	bool Tiping = false;
	bool Hiting = false;
	float Hittimer;
	void Start () {
		HpMax = 60+12*Game.Fuben;
		Hp = HpMax;
		// Each new archer overwrites this shared value, which YZ_Npc_Archer_Fire reads on impact;
		// Fuben 2 gives 20.
		Attack=10+5*Game.Fuben;
	}
	void Update () {
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -13, 13), transform.position.y, transform.position.z);
		if (Hp<=0) {
			Animator.Play("Dead");
			// Removing the collider stops further triggers while the death animation plays. Tiping
			// makes the Tip_Move spawn and the 20*(1+YZ_Fuben_Mun) gold reward happen only once.
			Destroy(GetComponent<BoxCollider2D>());
			Hp=0;
			Move=0;
			GetComponent<Rigidbody2D>().isKinematic = true;
			if (!Tiping) {
				Instantiate(Tip_Move,transform.position,transform.rotation);
				Game.Gold+=20*(1+Game.YZ_Fuben_Mun);
				Tiping=true;
			}
			Dead_timer+=Time.deltaTime;
			if (Dead_timer>=2) {
				Destroy(this.gameObject);
			}
		}
		if(Hp>0){
			if (Moving&&!Hiting) {
				Move=-0.5f;
				// Resetting the cooldown target to 0 lets the first shot fire on the first frame
				// the archer stops; later shots wait 3 s.
				HitCd_temp=0;
				Animator.Play("Move");
			}
			if (!Moving||Hiting) {
				Move=0;
				HitCd+=Time.deltaTime;
				if (HitCd>=HitCd_temp) {
					Hiting=true;
					Animator.Play("Hit");
					HitCd_temp=3;
					Instantiate(Hit_effect,HitDian.transform.position,Hit_effect.transform.rotation);
					HitCd=0;
				}
			}
			GetComponent<Rigidbody2D>().velocity = Vector2.right *Move ;
			// Hiting holds the archer still for 1 s after each shot, even if Moving turns true.
			if (Hiting) {
				Hittimer+=Time.deltaTime;
				if (Hittimer>=1) {
					Hiting=false;
					Hittimer=0;
				}
			}
		}
	}
	void  OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "WarriorHit"){
			if (!Hiting) {
				Animator.Play("BeHit");
			}
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			// The roll is 0..100, and a value at or below Game.Warrior_Hitrate hits, so hitrate 90
			// hits on 91 of 101 values. A miss shows Miss with temp 3.
			Behit_Hitrate_temp = Random.Range(0,101);
			if (Behit_Hitrate_temp<=Game.Warrior_Hitrate) {
				Behit_Crit_temp = Random.Range(0,101);
				if (Behit_Crit_temp > Game.Warrior_Crit) {
					Hp = Hp-Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-"+Game.Warrior_Attack_temp.ToString();
					HP_BeHit.temp = 0;
				}
				if (Behit_Crit_temp <= Game.Warrior_Crit) {
					Hp = Hp-(int)(Game.Warrior_Attack_temp*1.5f);
					HP_BeHit.BeHit = "-"+((int)(Game.Warrior_Attack_temp*1.5f)).ToString();
					HP_BeHit.temp = 1;
				}
			}if (Behit_Hitrate_temp>Game.Warrior_Hitrate){
				
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit,transform.position,transform.rotation);
		}
		if(other.tag == "Tip_Move"){
			// Because Moving is static, this resumes every archer.
			Moving=true;
		}}}

/*
 * Controls a melee enemy unit that moves toward negative x until it overlaps a Warrior, then
 * swings every 4.1 seconds. Each swing publishes its attack, crit 30 and hitrate 70 to Game just
 * before spawning Hit_effect. Player hits go through a miss roll and then a crit roll. On death it
 * pays 150*(1+YZ_Fuben_Mun) gold once, spawns Tip_Move, drops its collider and is destroyed after
 * 2 seconds.
 */
using UnityEngine;

public class YZ_Npc_ArmoredGiant : MonoBehaviour {
	bool Moving=true;
	int Hp;
	int HpMax;
	public GameObject     Hp_Behit;//血蜂窝预设
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;
	float Dead_timer;
	public Animator Animator;
	int Attack;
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
		// Fuben 2 gives 899 + 156 = 1055 hit points and 40 + 30 = 70 attack.
		HpMax = 899+78*Game.Fuben;
		Hp = HpMax;
		Attack=40+15*Game.Fuben;
	}
	void Update () {
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, -13, 13), transform.position.y, transform.position.z);
		//死亡
		if (Hp<=0) {
			Animator.Play("Dead");
			// Without the collider, no hits or Warrior overlaps register during the death
			// animation.
			Destroy(GetComponent<BoxCollider2D>());
			Hp=0;
			Move=0;
			GetComponent<Rigidbody2D>().isKinematic = true;
			if (!Tiping) {
				Instantiate(Tip_Move,transform.position,transform.rotation);
				Game.Gold+=150*(1+Game.YZ_Fuben_Mun);
				Tiping=true;
			}
			Dead_timer+=Time.deltaTime;
			if (Dead_timer>=2) {
				Destroy(this.gameObject);
			}
		}
		//行动
		if(Hp>0){
			if (Moving&&!Hiting) {
				Move=-0.5f;
				// A cooldown target of 0 lets the first swing come on the first frame the giant
				// stops; later swings wait 4.1 s.
				HitCd_temp=0;
				Animator.Play("Move");
			}
			if (!Moving||Hiting) {
				Move=0;
				HitCd+=Time.deltaTime;
				if (HitCd>=HitCd_temp) {
					Hiting=true;
					Animator.Play("Hit");
					HitCd_temp=4.1f;
					// Game's Npc fields are written by every enemy type, so these values last only
					// until another attacker writes its own.
					Game.Npc_Attack_temp=Attack;
					Game.Npc_Crit=30;
					Game.Npc_Hitrate=70;
					Instantiate(Hit_effect,HitDian.transform.position,Hit_effect.transform.rotation);
					HitCd=0;
				}
			}
			GetComponent<Rigidbody2D>().velocity = Vector2.right *Move ;
			// Each swing locks the giant in place for 1 s.
			if (Hiting) {
				Hittimer+=Time.deltaTime;
				if (Hittimer>=1) {
					Hiting=false;
					Hittimer=0;
				}
			}
		}
	}
	/// <summary>
	/// Stay re-asserts the halt on every physics step while a Warrior overlaps, and Exit releases
	/// it.
	/// </summary>
	void  OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "Warrior") {
			Moving=false;
		}
	}
	void  OnTriggerExit2D(Collider2D other)
	{
		if (other.tag == "Warrior") {
			Moving=true;
		}
	}
	//受击运算
	void  OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "WarriorHit"){
			if (!Hiting) {
				Animator.Play("BeHit");
			}
			Instantiate(Say_BeHit,transform.position,transform.rotation);
			Behit_Hitrate_temp = Random.Range(0,101);
			// A hit needs a 0..100 roll at most Game.Warrior_Hitrate. A second roll at most
			// Game.Warrior_Crit then deals truncated 1.5x damage; otherwise a miss shows Miss with
			// temp 3.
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
			Moving=true;
		}}
}

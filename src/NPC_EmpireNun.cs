/*
 * An enemy NPC that rolls a random level from 1 to 100 and a tier from 1 to 4 when it starts, then
 * scales its health, attack and rewards by level times tier squared. While alive, it alternates
 * between waiting and a 30-second attack phase, and each strike writes damage values into static
 * Game fields. Trigger contacts either deal player or warrior damage, using a hit roll and then a
 * crit roll, or heal it. Once HP reaches zero, it plays its death, spawns things once, and after
 * two seconds pays out gold, soul, counters and experience before destroying itself.
 */
using UnityEngine;

public class NPC_EmpireNun : MonoBehaviour {

	private int Lv_temp;
	private int SLv_temp;
	private int SLv; //1青铜 2白银 3黄金 4传说

	private string Name;
	public GameObject Name_label;

	private int Hp;
	private int HpMax;
	public GameObject Hp_bar;
	private float Hp_Ui_bar;
	public GameObject Hp_Behit;
	private int Behit_Hitrate_temp;
	private int Behit_Crit_temp;

	private bool Dead;
	private float Dead_timer;
	public Animator Npc_Animator;

	private int Attack;
	
	private float HitCd;
	private int HitCd_temp;
	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	private bool NpcSC;
	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	private int Hit_temp;
	public GameObject[] Npc_Csys;
	public GameObject Say_BeHit;
	public GameObject Say_Hit;

	public GameObject BY_effect;
	public GameObject HJ_effect;
	public GameObject CS_effect;

	public GameObject Tip_huode;

	/// <summary>
	/// True only during the attack phase; while it is set, incoming hits skip the BeHit animation
	/// so the Hit animation is not interrupted.
	/// </summary>
	private bool Hiting;
	private float Hit_timer;
	private float Hit_CD;

	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the maximum, so both rolls land in 1..100. The tier rolls
		// below give 67% tier 1 (1–67), 20% tier 2 (68–87), 10% tier 3 (88–97) and 3% tier 4
		// (98–100).
		SLv_temp = Random.Range (1, 101);
		Lv_temp = Random.Range (1, 101);
		Name = "进阶牧师";
		Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
		if (SLv_temp <= 67)
		{
			SLv = 1;
		} 
		if (SLv_temp > 67 && SLv_temp <= 87)
		{
			SLv = 2;
		}
		if (SLv_temp > 87 && SLv_temp <= 97)
		{
			SLv = 3;
		}
		if (SLv_temp > 97)
		{
			SLv = 4;
		}

		// Each tier sets the label colour and shows overlay sprites by alpha. Tier 1 shows none,
		// tier 2 shows BY, tier 3 shows HJ, and tier 4 shows both HJ and CS.
		switch (SLv)
		{
			case 1:
				Name_label.GetComponent<TextMesh> ().color = new Color(1,1,1,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				break;
			case 2:
				Name_label.GetComponent<TextMesh> ().color = new Color(0,0.8f,0.2f,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				break;
			case 3:
				Name_label.GetComponent<TextMesh> ().color = new Color(1,0.8f,0,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				break;
			case 4:
				Name_label.GetComponent<TextMesh> ().color = new Color(1,0,0.7f,1);
				BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				break;
			default:
				break;
		}

		// Hp
		HpMax = 199 + 86 * Lv_temp * SLv * SLv;
		// Level 10 at tier 2 gives HpMax 199 + 86·10·4 = 3639 and Attack 125 + 40·10·4 = 1725. The
		// largest case, level 100 at tier 4, gives 137799, which fits in an int.
		Hp = HpMax;

		// Hit State
		Attack = 125 + 40 * Lv_temp * SLv * SLv;
		
		// Hit CD
		HitCd_temp = Random.Range (2, 5);

	}
	
	// Update is called once per frame
	void Update () {
		//Hp Bar
		Hp_Ui_bar = (float)Hp / (float)HpMax;
		// The bar's x-scale is the fraction of HP left, clamped to 0..1 so negative HP cannot flip
		// the bar. For example, 1820/3639 scales it to about 0.5.
		Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0f, 1f), 0.8f, 1);
		

		//Dead judge
		if (Hp <= 0) {
			// This block runs on every frame once HP is zero or below. Hp is pinned at 0, and the
			// collider is removed so no further triggers can hurt or heal the dead NPC.
			Dead = true;
			Hp = 0;
			Npc_Animator.Play ("Dead");
			Destroy (GetComponent<BoxCollider2D> ());
			BY_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			CS_effect.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			//Npc Spawn
			if (NpcSC == false) {
				if (Game.Hero_13 > 0)
				{
					Instantiate (NPC, transform.position, transform.rotation);
				}
				Instantiate (Blood, transform.position, transform.rotation);
				NpcSC = true;
			}

			//Destroy
			Dead_timer += Time.deltaTime;
			// Rewards are paid in the same frame the object is destroyed, so they are granted
			// once, two seconds after death.
			if (Dead_timer >= 2) {
				//Gold
				switch (SLv)
				{
					// Gold is the tier multiplier × level × GOLD_JC, truncated to an int. At tier
					// 1, level 10 and GOLD_JC 1, 0.3·10 = 3 gold is added. Each tier also adds a
					// fixed soul amount and increments its own counter.
					case 1:
						Game.Gold = Game.Gold + (int)(0.3*Lv_temp*Game.GOLD_JC);
						AppStore.Soul += 1;
						Game.Hero_QT += 1;
						break;
					case 2:
						Game.Gold = Game.Gold + (int)(1*Lv_temp*Game.GOLD_JC);
						AppStore.Soul += 2;
						Game.Hero_BY += 1;
						break;
					case 3:
						Game.Gold = Game.Gold + (int)(30*Lv_temp*Game.GOLD_JC);
						AppStore.Soul += 5;
						Game.Hero_HJ += 1;
						break;
					case 4:
						Game.Gold = Game.Gold + (int)(100*Lv_temp*Game.GOLD_JC);
						AppStore.Soul += 20;
						Game.Hero_CS += 1;
						break;
					default:
						break;
				}
				//Soul
				Instantiate(Soul_effect, transform.position, transform.rotation);
				//Monster Number
				switch (Game.Fuben)
				{
					case 1:
						Game.Hero_1 -= 1;
						break;
					case 2:
						Game.Hero_2 -= 1;
						break;
					case 3:
						Game.Hero_3 -= 1;
						break;
					case 4:
						Game.Hero_4 -= 1;
						break;
					case 5:
						Game.Hero_5 -= 1;
						break;
					case 6:
						Game.Hero_6 -= 1;
						break;
					case 7:
						Game.Hero_7 -= 1;
						break;
					case 8:
						Game.Hero_8 -= 1;
						break;
					case 9:
						Game.Hero_9 -= 1;
						break;
					case 10:
						Game.Hero_10 -= 1;
						break;
					case 11:
						Game.Hero_11 -= 1;
						break;
					case 12:
						Game.Hero_12 -= 1;
						break;
					case 13:
						Game.Hero_13 -= 1;
						break;
					default:
						break;
				}
				//Hero Exp
				switch (Game.Map_Mun)
				{
					case 0:
						// Exp notneed
						break;
					case 1:
						if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
						{
							Warrior_DevilMaid.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
						{
							Warrior_DragonLady.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
						{
							Warrior_DarkSwordsman.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
						{
							Warrior_Baphomet.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
						{
							Warrior_Dullahan.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
						{
							Warrior_LionKing.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						}
						break;
					case 2:
						// Devil
						Warrior_DevilMaid.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 3:
						// Dragon
						Warrior_DragonLady.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 4:
						// Dark
						Warrior_DarkSwordsman.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 5:
						// Baphomet
						Warrior_Baphomet.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 6:
						// Dullahan
						Warrior_Dullahan.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					case 7:
						// Lionking
						Warrior_LionKing.Exp += (int)(30 * Lv_temp * SLv * SLv * Game.EXP_JC);
						break;
					default:
						break;
				}
				//Tip
				Instantiate(Tip_huode, transform.position, transform.rotation);

				Destroy (gameObject);
			}

		} 
		// HitCd counts up to HitCd_temp: the first wait is 2–4 seconds and later waits are 5–9
		// seconds. After that, the attack phase plays Hit on every frame and strikes each time
		// Hit_CD reaches 3 seconds.
		if (Dead == false) {
			
			HitCd += Time.deltaTime;
			if(HitCd >= HitCd_temp){
				Npc_Animator.Play ("Hit");
				Hiting = true;
				Hit_CD += Time.deltaTime;
				if (Hit_CD >= 3) {
					// A strike publishes 30% of Attack, truncated, with level as both crit and hit
					// rate. For example, Attack 1725 publishes 517. Effects spawn at Npc_Csys
					// slots 0–4 for each Pointer with HaveNpc set, so the array needs at least
					// five entries.
					Game.Npc_Attack_temp = (int)(Attack*0.3);
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					Instantiate(Say_Hit, transform.position, transform.rotation);
					if (Pointer_1.HaveNpc == true) {
						Instantiate (Hit_effect, Npc_Csys [0].transform.position, Npc_Csys [0].transform.rotation);
					}
					if (Pointer_2.HaveNpc == true) {
						Instantiate (Hit_effect, Npc_Csys [1].transform.position, Npc_Csys [1].transform.rotation);
					}
					if (Pointer_3.HaveNpc == true) {
						Instantiate (Hit_effect, Npc_Csys [2].transform.position, Npc_Csys [2].transform.rotation);
					}
					if (Pointer_4.HaveNpc == true) {
						Instantiate (Hit_effect, Npc_Csys [3].transform.position, Npc_Csys [3].transform.rotation);
					}
					if (Pointer_5.HaveNpc == true) {
						Instantiate (Hit_effect, Npc_Csys [4].transform.position, Npc_Csys [4].transform.rotation);
					}
					Hit_CD = 0;
				}
				Hit_timer += Time.deltaTime;
				// After 30 seconds of attacking, all three timers are cleared, Hiting is cleared
				// and the NPC returns to Wait. A new wait of 5–9 seconds is then rolled.
				if (Hit_timer >= 30) {
					HitCd = 0;
					Hit_timer = 0;
					Hit_CD = 0;
					Hiting = false;
					Npc_Animator.Play ("Wait");
					HitCd_temp = Random.Range (5, 10);
				}
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "PlayerHit") {
			if (Hiting == false)
			{
				Npc_Animator.Play ("BeHit");
			}
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			// The roll is 0..100 inclusive and hits when it is at or below Player.Hitrate, so 100
			// always hits. A second roll at or below Player.Crit deals 1.5× damage, truncated: 101
			// becomes 151. HP is not clamped here because Update handles any value at or below
			// zero.
			Behit_Hitrate_temp = Random.Range (0, 101);
			if (Behit_Hitrate_temp <= Player.Hitrate) {
				Behit_Crit_temp = Random.Range (0, 101);
				if (Behit_Crit_temp > Player.Crit) {
					Hp = Hp - Player.Attack_temp;
					HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString ();
					// The HP_BeHit.temp codes used here are 0 for a normal hit, 1 for a crit, 2
					// for a heal and 3 for a miss. They are set together with the BeHit text just
					// before Hp_Behit is spawned.
					HP_BeHit.temp = 0;

				}
				if (Behit_Crit_temp <= Player.Crit) {
					Hp = Hp - (int)(Player.Attack_temp * 1.5);
					HP_BeHit.BeHit =  "-" + ((int)(Player.Attack_temp * 1.5)).ToString ();
					HP_BeHit.temp = 1;
				}
			}
			if (Behit_Hitrate_temp > Player.Hitrate) {
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}

		// Warrior hits follow the same hit, crit and miss rules, but read the Game.Warrior_*
		// values instead of Player.
		if (other.tag == "WarriorHit") {
			if (Hiting == false)
			{
				Npc_Animator.Play ("BeHit");
			}
			Behit_Hitrate_temp = Random.Range (0, 101);
			Instantiate(Say_BeHit, transform.position, transform.rotation);
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
				Behit_Crit_temp = Random.Range (0, 101);
				if (Behit_Crit_temp > Game.Warrior_Crit) {
					Hp = Hp - Game.Warrior_Attack_temp;
					HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString ();
					HP_BeHit.temp = 0;

				}
				if (Behit_Crit_temp <= Game.Warrior_Crit) {
					Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
					HP_BeHit.BeHit =  "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString ();
					HP_BeHit.temp = 1;
				}


			}
			if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {
				HP_BeHit.BeHit = "Miss";
				HP_BeHit.temp = 3;
			}
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}

		if (other.tag == "NpcHit") {
			// Heals by 1.2 × the shared Game.Npc_Attack_temp, which this class's own strikes also
			// write. The result is clamped to HpMax, so 517 heals 620 but never above full health.
			Hp = Mathf.Clamp (Hp + (int)(Game.Npc_Attack_temp * 1.2), 0, HpMax);
			HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.2)).ToString ();
			HP_BeHit.temp = 2;
			Instantiate(Hp_Behit, transform.position, transform.rotation);
		}
	}
}

/*
 * Drives one enemy of this type through its life: Start rolls a level and an SLv tier that scale
 * its stats and tint its label, Update draws the health bar and either runs a timed attack loop
 * or, once Hp reaches zero, plays the death sequence, pays out rewards and destroys the object.
 * OnTriggerEnter2D applies incoming player and warrior hits and healing to Hp, which Update reads
 * on the next frame. Its attack values reach the rest of the game only through static fields on
 * Game, which it overwrites on each attack.
 */
using UnityEngine;

public class NPC_YiNaMagicianGril : MonoBehaviour {

		int Lv_temp;
		int SLv_temp;
		/// <summary>
		/// Tier from 1 to 4 rolled in Start. It squares into HpMax, Attack and experience, and
		/// selects the gold, Soul and counter paid on death.
		/// </summary>
		int SLv;
		string Name;
		public GameObject Name_label;
	
		int Hp;
		int HpMax;
		public GameObject Hp_bar;
		float Hp_Ui_bar;
		public GameObject Hp_Behit;
		int Behit_Hitrate_temp;
		int Behit_Crit_temp;

		bool Dead = false;
		float Dead_timer = 0;

		public Animator Npc_Animator;

		int Attack = 0;

		float HitCd;
		int HitCd_temp;

		public GameObject Soul_effect;
		public GameObject NPC;
		public GameObject Blood;

		/// <summary>
		/// Set after the death spawns so they happen once, although the death branch runs on every
		/// frame until the object is destroyed.
		/// </summary>
		bool NpcSC = false;

		public GameObject Hit_effect;
		public GameObject HitFire_effect;
		public GameObject HitDian;
		int Hit_temp;

		public GameObject Hit_WarriorDian;
		public GameObject Hit_WarriorFuBen_Dian;
	
		public GameObject Say_BeHit;
		public GameObject Say_Hit;

		public GameObject BY_effect;
		public GameObject HJ_effect;
		public GameObject CS_effect;

		public GameObject Tip_huode;
    	// Use this for initialization
		void Start () {
			// Random.Range with int bounds excludes the maximum, so both rolls fall in 1..100.
			SLv_temp = Random.Range (1, 101);
			Lv_temp = Random.Range (1, 101);
			Name = "伊娜团女魔导士";
			Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;
			// A roll of 1..67 gives SLv 1, 68..87 gives 2, 88..97 gives 3 and 98..100 gives 4,
			// that is 67, 20, 10 and 3 chances in 100.
			if (SLv_temp <= 67)
				SLv = 1;
			if (SLv_temp > 67 && SLv_temp <= 87)
				SLv = 2;
			if (SLv_temp > 87 && SLv_temp <= 97)
				SLv = 3;
			if (SLv_temp > 97)
				SLv = 4;
			// Each tier sets the label color and shows at most two of the three overlay sprites by
			// giving them alpha 1. Tier 1 hides all three, and tier 4 shows HJ_effect and
			// CS_effect.
			switch (SLv) {
			case 1:
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				break;
			case 2:
				Name_label.GetComponent<TextMesh> ().color = new Color (0f, 0.8f, 0.2f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				break;
			case 3:
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				break;
			case 4:
				Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0f, 0.7f, 1f);
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				break;
			}
			// The square makes tier dominate level. Lv 10 at SLv 2 gives HpMax 99 + 30*10*4 = 1299
			// and Attack 15 + 18*10*4 = 735.
			HpMax = 99 + 30 * Lv_temp * SLv * SLv;
			Hp = HpMax;
			Attack = 15 + 18 * Lv_temp * SLv * SLv;
			// The upper bound is exclusive, so this yields 2 and the first attack comes after two
			// seconds.
			HitCd_temp = Random.Range (2, 3);
			Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
		}
    	
    	// Update is called once per frame
		void Update () {
			// Health fraction for the bar's x scale. Clamping to 0..1 keeps an overkill or an
			// overheal from flipping or overstretching the bar.
			Hp_Ui_bar = (float)Hp / (float)HpMax;
			Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0.0f, 1.0f), 0.8f, 1f);
			// The death branch runs on every frame while Hp is at or below zero. Hp is pinned to 0
			// and the collider is removed so that no further hits land.
			if (Hp <= 0) {
				Dead = true;
				Hp = 0;
				Npc_Animator.Play ("Dead");
				Destroy (GetComponent<BoxCollider2D> ());
				BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0);
				
				if (!NpcSC) {
					if (Game.Hero_13 > 0)
						Instantiate (NPC , transform.position , transform.rotation);

					Instantiate (Blood , transform.position , transform.rotation);
					NpcSC = true;
				}

				Dead_timer += Time.deltaTime;
				// The payout waits two seconds after death. Destroy at the end of the block stops
				// further Update calls, so the rewards are paid once.
				if (Dead_timer >= 2) {
					switch (SLv) {
				case 1:
					// Gold scales with level, the tier factor and Game.GOLD_JC. At SLv 3 and Lv 10
					// with a factor of 1 this is (int)(30*10*1) = 300, and the fraction is
					// truncated.
					Game.Gold = Game.Gold + (int)(0.3 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 1;
					Game.Hero_QT = Game.Hero_QT + 1;
					break;
				case 2:
					Game.Gold = Game.Gold + (int)(1 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 2;
					Game.Hero_BY = Game.Hero_BY + 1;
					break;
				case 3:
					Game.Gold = Game.Gold + (int)(30 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 5;
					Game.Hero_HJ = Game.Hero_HJ + 1;
					break;
				case 4:
					Game.Gold = Game.Gold + (int)(100 * Lv_temp * Game.GOLD_JC);
					AppStore.Soul = AppStore.Soul + 20;
					Game.Hero_CS = Game.Hero_CS + 1;
					break;
				}
				
				Instantiate (Soul_effect , transform.position , transform.rotation);
				// Decrements the counter for the current Fuben. Values outside 1..13 decrement
				// nothing.
				switch (Game.Fuben) {
				case 1:
					Game.Hero_1--;
					break;
				case 2:
					Game.Hero_2--;
					break;
				case 3:
					Game.Hero_3--;
					break;
				case 4:
					Game.Hero_4--;
					break;
				case 5:
					Game.Hero_5--;
					break;
				case 6:
					Game.Hero_6--;
					break;
				case 7:
					Game.Hero_7--;
					break;
				case 8:
					Game.Hero_8--;
					break;
				case 9:
					Game.Hero_9--;
					break;
				case 10:
					Game.Hero_10--;
					break;
				case 11:
					Game.Hero_11--;
					break;
				case 12:
					Game.Hero_12--;
					break;
				case 13:
					Game.Hero_13--;
					break;

				}
				// On map 1 every warrior with Battle 1 and Dead 0 gets the full experience, and
				// maps 2..7 each credit one fixed warrior. Lv 10 at SLv 2 gives 13*10*4 = 520
				// times Game.EXP_JC.
				switch (Game.Map_Mun) {
				case 0:
					break;
				case 1:
					if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
						Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
						Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
						Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
						Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
						Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
						Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 2:
					Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 3:
					Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 4:
					Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 5:
					Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 6:
					Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				case 7:
					Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(13 * Lv_temp * SLv * SLv * Game.EXP_JC);
					break;
				}
				Instantiate(Tip_huode, transform.position,transform.rotation);
					Destroy (gameObject);
				}
			}
		// No attacks happen on map 0. Map 1 can aim at the player or a warrior, and every other
		// map aims at the point located by name in Start.
		if (Dead == false) {
			if (Game.Map_Mun == 1) {
				HitCd += Time.deltaTime;
				if (HitCd >= HitCd_temp) {
					Npc_Animator.Play ("Hit");
					// The attack stats go into shared statics that Player.OnTriggerEnter2D reads
					// on contact. Whichever enemy attacked last decides them, and the level serves
					// as both hit chance and crit chance.
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					// With no warrior present the player is always the target. Otherwise
					// Random.Range(1, 3) picks 1 (player) or 2 (warrior) with even odds.
					if(WARRIOR_Csys.HaveWarrior == false)
						Hit_temp = 1;
					if(WARRIOR_Csys.HaveWarrior == true)
						Hit_temp = Random.Range (1, 3);
					if (Hit_temp == 1) {
						// Uses the position that Player.Update publishes on map 1.
						Instantiate(Hit_effect, Player.Hit_PlayerDian,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect, HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range (2, 3);
					}
					if (Hit_temp == 2) {
						Instantiate(Hit_effect, Hit_WarriorDian.transform.position,Hit_effect.transform.rotation);
						Instantiate(HitFire_effect, HitDian.transform.position,HitFire_effect.transform.rotation);
						Instantiate(Say_Hit, transform.position,transform.rotation);
						HitCd = 0;
						HitCd_temp = Random.Range (2, 3);
					}
				}
			}
			if (Game.Map_Mun != 0 && Game.Map_Mun != 1) {
				HitCd += Time.deltaTime;
				if (HitCd >= HitCd_temp) {
					Npc_Animator.Play ("Hit");
					Game.Npc_Attack_temp = Attack;
					Game.Npc_Crit = Lv_temp;
					Game.Npc_Hitrate = Lv_temp;
					
					Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position,Hit_effect.transform.rotation);
					Instantiate(HitFire_effect, HitDian.transform.position,HitFire_effect.transform.rotation);
					Instantiate(Say_Hit, transform.position,transform.rotation);
					HitCd = 0;
					HitCd_temp = Random.Range (2, 3);
				}
			}
		    }
		}

		void OnTriggerEnter2D(Collider2D other)
		{
			// Rolls 0..100 against Player.Hitrate to hit, then a second roll at or under
			// Player.Crit for 1.5x damage. An Attack_temp of 100 deals 100, or 150 on a crit.
			// HP_BeHit.temp selects the popup style: 0 normal, 1 crit, 3 miss.
			if (other.tag == "PlayerHit"){
				Npc_Animator.Play ("BeHit");		
				Instantiate(Say_BeHit, transform.position,transform.rotation);
				Behit_Hitrate_temp = Random.Range (0, 101);	
				if (Behit_Hitrate_temp <= Player.Hitrate) {
					Behit_Crit_temp = Random.Range (0, 101);
					if (Behit_Crit_temp > Player.Crit) {
						Hp = Hp - Player.Attack_temp;				
						HP_BeHit.BeHit = "-" + Player.Attack_temp;
						HP_BeHit.temp = 0;
					}
				if (Behit_Crit_temp <= Player.Crit) {
						Hp = Hp - (int)(Player.Attack_temp * 1.5);
						HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5));
						HP_BeHit.temp = 1;
					}
				}
				if (Behit_Hitrate_temp > Player.Hitrate) {		
					HP_BeHit.BeHit = "Miss";
					HP_BeHit.temp = 3;
				}
				Instantiate (Hp_Behit, transform.position, transform.rotation);
			}

		// Same hit, crit and popup rules, using the shared warrior stats on Game.
		if (other.tag == "WarriorHit"){
				Npc_Animator.Play ("BeHit");
				Behit_Hitrate_temp = Random.Range (0, 101);
				Instantiate(Say_BeHit, transform.position,transform.rotation);
			if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
					Behit_Crit_temp = Random.Range (0, 101);
				if (Behit_Crit_temp > Game.Warrior_Crit) {
						Hp = Hp - Game.Warrior_Attack_temp;
						HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp;
						HP_BeHit.temp = 0;
					}
				if (Behit_Crit_temp <= Game.Warrior_Crit) {
						Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
						HP_BeHit.BeHit = "-" + (int)(Game.Warrior_Attack_temp * 1.5);
						HP_BeHit.temp = 1;
					}
				}
				if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {
					HP_BeHit.BeHit = "Miss";
					HP_BeHit.temp = 3;
				}
				Instantiate(Hp_Behit,transform.position,transform.rotation);
			}
		// An NpcHit contact heals by the shared Game.Npc_Attack_temp, clamped to HpMax, and shows
		// popup style 2.
		if (other.tag == "NpcHit") {								
				Hp = Mathf.Clamp (Hp + Game.Npc_Attack_temp, 0, HpMax);	
				HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp;
				HP_BeHit.temp = 2;									
				Instantiate(Hp_Behit,transform.position,transform.rotation);				
			}
		
		}
}

/*
 * Runs one enemy whose level and rarity tier are rolled at random, then drives its whole life from
 * spawn to reward. Start rolls the level (1–100) and the tier (1–4), tints the name label and the
 * tier badges, and derives max HP and attack from level × tier². While the enemy is alive, Update
 * redraws the health bar each frame and attacks on a random 2–4 second cooldown. Each attack
 * writes the enemy's stats into static Game fields and spawns hit effects. When HP reaches zero,
 * Update plays the death animation, waits two seconds, pays out gold, soul and experience,
 * decrements the dungeon counter and destroys the object. OnTriggerEnter2D applies damage from
 * colliders tagged PlayerHit or WarriorHit and healing from NpcHit, writing the popup text into
 * static HP_BeHit fields before spawning the popup.
 */
using UnityEngine;

public class NPC_FistofJustice : MonoBehaviour {

	/// <summary>
	/// Displayed level, rolled 1–100 in Start. It scales HP, attack, gold and exp, and is also
	/// handed out as this enemy's crit and hit rate.
	/// </summary>
	int Lv_temp;
	/// <summary>
	/// Raw 1–100 roll, used only in Start to pick SLv.
	/// </summary>
	int SLv_temp;
	/// <summary>
	/// Tier 1–4. It is squared in the HP, attack and exp formulas, so tier 4 gives 16× the level
	/// term of tier 1.
	/// </summary>
	int SLv;
	string Name;
	public GameObject Name_label;

	int Hp;
	/// <summary>
	/// Full HP. It is the denominator of the health bar ratio and the upper clamp for healing.
	/// </summary>
	int HpMax22;
	public GameObject Hp_bar;
	float Hp_Ui_bar;
	public GameObject Hp_Behit;
	int Behit_Hitrate_temp;
	int Behit_Crit_temp;

	bool Dead;
	/// <summary>
	/// Seconds since HP first reached zero. Rewards are paid when it reaches 2.
	/// </summary>
	float Dead_timer;

	public Animator Npc_Animator;

	int Attack;

	float HitCd;
	/// <summary>
	/// Whole-second cooldown target (2–4), rerolled after each attack; HitCd counts up toward it.
	/// </summary>
	int HitCd_temp;

	public GameObject Soul_effect;
	public GameObject NPC;
	public GameObject Blood;
	/// <summary>
	/// Set after the NPC and Blood spawns. The death branch reruns every frame until the object is
	/// destroyed, so without this flag they would spawn every frame.
	/// </summary>
	bool NpcSC;

	public GameObject Hit_effect;
	public GameObject HitFire_effect;
	public GameObject HitDian;
	/// <summary>
	/// Attack target: 1 means the player's hit point, 2 means Hit_WarriorDian.
	/// </summary>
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
				SLv_temp = Random.Range (1, 101);
				Lv_temp = Random.Range (1, 101);
				Name = "正义之拳";
				Name_label.GetComponent<TextMesh> ().text = "Lv." + Lv_temp + " " + Name;

				// Tier bands: 1–67 gives tier 1 (67%), 68–87 tier 2 (20%), 88–97 tier 3 (10%),
				// 98–100 tier 4 (3%).
				if (SLv_temp <= 67) {
						SLv = 1;		
				}
				if (SLv_temp > 67 && SLv_temp <= 87) {
						SLv = 2;		
				}

				if (SLv_temp > 87 && SLv_temp <= 97) {
						SLv = 3;		
				}
				if (SLv_temp > 97) {
						SLv = 4;		
				}
		// Alpha 0 hides a badge. Tier 1 shows none, tier 2 shows BY, tier 3 shows HJ, and tier 4
		// shows HJ and CS.
		switch (SLv) {
						case 1:
								Name_label.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f, 1f);
								BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								break;
						case 2:
								Name_label.GetComponent<TextMesh> ().color = new Color (0f, 0.8f, 0.2f, 1f);
								BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
								HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								break;
						case 3:
								Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0f, 1f);
								BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
								CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								break;
						case 4:
								Name_label.GetComponent<TextMesh> ().color = new Color (1f, 0f, 0.7f, 1f);
								BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
								HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
								CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
								break;
				}

				// Example: level 10, tier 2 gives 199 + 130×10×4 = 5399 HP, and attack 18 +
				// 18×10×4 = 738.
				HpMax22 = 199 + 130 * Lv_temp * SLv * SLv;
				Hp = HpMax22;

				Attack = 18 + 18 * Lv_temp * SLv * SLv;

				// Delay before the first attack; Random.Range with ints excludes the upper bound,
				// so this is 2, 3 or 4.
				HitCd_temp = Random.Range (2, 5);

				// Replaces the inspector value with the scene object of that name. It is the
				// target spot used on any Map_Mun other than 0 and 1.
				Hit_WarriorFuBen_Dian = GameObject.Find ("Hit_WarriorFuBen_Dian");
		}
	
	// Update is called once per frame
	void Update () {

				// Clamped so that overkill damage, which can push Hp below zero before this check,
				// never gives the bar a negative width.
				Hp_Ui_bar = (float)Hp / (float)HpMax22;
				Hp_bar.transform.localScale = new Vector3 (Mathf.Clamp (Hp_Ui_bar, 0f, 1f), 0.8f, 1f);

				// Runs on every frame after death until destruction. Removing the collider stops
				// further trigger hits, and hiding the badges clears the tier marks.
				if (Hp <= 0) {
						Dead = true;
						Hp = 0;
						Npc_Animator.Play ("Dead");
						Destroy (GetComponent<BoxCollider2D> ());
						BY_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						HJ_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						CS_effect.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

						if (!NpcSC) {
								// The NPC prefab is spawned only while Game.Hero_13 is above zero.
								if (Game.Hero_13 > 0) {
										Instantiate (NPC, transform.position, transform.rotation);
								}
								Instantiate (Blood, transform.position, transform.rotation);

								NpcSC = true;
						}

						Dead_timer += Time.deltaTime;
						// Gold is the tier factor (0.3, 1, 30 or 100) × level × Game.GOLD_JC,
						// truncated to int. Example: tier 1, level 10, GOLD_JC 1 gives 3 gold.
						if (Dead_timer >= 2) {

								switch (SLv) {
								case 1:
										Game.Gold = Game.Gold + (int)(0.3 * Lv_temp * Game.GOLD_JC);
										AppStore.Soul += 1;
										Game.Hero_QT += 1;
										break;
								case 2:
										Game.Gold = Game.Gold + (int)(1 * Lv_temp * Game.GOLD_JC);
										AppStore.Soul += 2;
										Game.Hero_BY += 1;
										break;
								case 3:
										Game.Gold = Game.Gold + (int)(30 * Lv_temp * Game.GOLD_JC);
										AppStore.Soul += 5;
										Game.Hero_HJ += 1;
										break;
								case 4:
										Game.Gold = Game.Gold + (int)(100 * Lv_temp * Game.GOLD_JC);
										AppStore.Soul += 20;
										Game.Hero_CS += 1;
										break;
								}
								Instantiate (Soul_effect, transform.position, transform.rotation);

								
								// Decrements the counter that Game.Fuben selects; any value
								// outside 1–13 leaves every counter unchanged.
								switch (Game.Fuben) {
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

				}
						// Exp is 35 × level × tier² × Game.EXP_JC. On map 1 it goes to each
						// warrior with Battle == 1 and Dead == 0. On maps 2–7 it goes to one fixed
						// warrior without checks. Map 0 gives none. Example: level 10, tier 2,
						// EXP_JC 1 gives 1400.
						switch (Game.Map_Mun) {
				case 0:
						break;

				case 1:

						if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0) {
				Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			}
			if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0) {
				Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			}
			if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0) {
				Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			}
			if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0) {
				Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			}
			if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0) {
				Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			}
			if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0) {
				Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			}
						break;

		case 2:
			Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			break;
		case 3:
			Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			break;
		case 4:
			Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			break;
		case 5:
			Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			break;
		case 6:
			Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			break;
		case 7:
			Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(35 * Lv_temp * SLv * SLv * Game.EXP_JC);
			break;
			}
						Instantiate (Tip_huode, transform.position, transform.rotation);
						// Rewards are paid once, because this happens on the same frame they are
						// granted and Unity does not run Update on a destroyed object again.
						Destroy (gameObject);
								}
						}
				if (!Dead) {
			
						// On map 1 the enemy attacks the player or the warrior. On map 0 neither
						// branch runs, so the enemy never attacks.
						if (Game.Map_Mun == 1) {
						
								HitCd += Time.deltaTime;
								if (HitCd >= HitCd_temp) {
								
										Npc_Animator.Play ("Hit");

										// Publishes this enemy's values into the shared Game
										// fields before the effects are instantiated; the level
										// doubles as crit and hit rate.
										Game.Npc_Attack_temp = Attack;
										Game.Npc_Crit = Lv_temp;
										Game.Npc_Hitrate = Lv_temp;

										// With no warrior the target is always the player;
										// otherwise the target is 1 or 2 with equal chance.
										if (!WARRIOR_Csys.HaveWarrior) {
												Hit_temp = 1;
										}
										if (WARRIOR_Csys.HaveWarrior) {
												Hit_temp = Random.Range (1, 3);
										}

				
				
										// The cooldown resets only inside these two branches.
										// Hit_temp is always 1 or 2, so exactly one of them runs.
										if (Hit_temp == 1) {
						
												Instantiate (Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
												Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
												Instantiate (Say_Hit, transform.position, transform.rotation);
						
												HitCd = 0;
												HitCd_temp = Random.Range (2, 5);
												
										}

										if (Hit_temp == 2) {
						
												Instantiate (Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
						Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
												Instantiate (Say_Hit, transform.position, transform.rotation);
						
												HitCd = 0;
												HitCd_temp = Random.Range (2, 5);

										}
								}
						}
						// On every other map the attack always lands on the dungeon warrior spot
						// looked up in Start.
						if (Game.Map_Mun != 0 && Game.Map_Mun != 1) {
							HitCd += Time.deltaTime;
								if (HitCd >= HitCd_temp) {
								
										Npc_Animator.Play ("Hit");

										Game.Npc_Attack_temp = Attack;
										Game.Npc_Crit = Lv_temp;
										Game.Npc_Hitrate = Lv_temp;

										Instantiate (Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
										Instantiate (HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
										Instantiate (Say_Hit, transform.position, transform.rotation);
						
										HitCd = 0;
										HitCd_temp = Random.Range (2, 5);
								}

						}

			}
			}

	void OnTriggerEnter2D(Collider2D other) {
				// To-hit roll 0–100: the attack lands when the roll is ≤ Player.Hitrate. A second
				// roll ≤ Player.Crit deals 1.5× damage, truncated, e.g. attack 45 crits for 67.
				// The HP_BeHit.temp codes are 0 for a normal hit, 1 for a crit and 3 for a miss.
				if (other.tag == "PlayerHit") {
						Npc_Animator.Play ("BeHit");
						Instantiate (Say_BeHit, transform.position, transform.rotation);

						Behit_Hitrate_temp = Random.Range (0, 101);
						if (Behit_Hitrate_temp <= Player.Hitrate) {
								Behit_Crit_temp = Random.Range (0, 101);
								if (Behit_Crit_temp > Player.Crit) {

										// Hp can go negative here; Update clamps it to zero on the
										// next frame.
										Hp -= Player.Attack_temp;

										HP_BeHit.BeHit = "-" + (Player.Attack_temp).ToString ();
										HP_BeHit.temp = 0;
								}
								if (Behit_Crit_temp <= Player.Crit) {
				
										Hp -= (int)(Player.Attack_temp * 1.5);

										HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString ();
										HP_BeHit.temp = 1;
								}
						}

						if (Behit_Hitrate_temp > Player.Hitrate) {
				
								HP_BeHit.BeHit = "Miss";
								HP_BeHit.temp = 3;
						}

						Instantiate (Hp_Behit, transform.position, transform.rotation);

				}

				// Same hit and crit logic as for the player, using the warrior stats stored in
				// Game.
				if (other.tag == "WarriorHit") {
						Npc_Animator.Play ("BeHit");

						Behit_Hitrate_temp = Random.Range (0, 101);
						Instantiate (Say_BeHit, transform.position, transform.rotation);
						if (Behit_Hitrate_temp <= Game.Warrior_Hitrate) {
								Behit_Crit_temp = Random.Range (0, 101);
								if (Behit_Crit_temp > Game.Warrior_Crit) {

										Hp -= Game.Warrior_Attack_temp;

										HP_BeHit.BeHit = "-" + (Game.Warrior_Attack_temp).ToString ();
										HP_BeHit.temp = 0;
								}
								if (Behit_Crit_temp <= Game.Warrior_Crit) {
				
										Hp -= (int)(Game.Warrior_Attack_temp * 1.5);

										HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString ();
										HP_BeHit.temp = 1;
								}
						}
						
						if (Behit_Hitrate_temp > Game.Warrior_Hitrate) {
								
								HP_BeHit.BeHit = "Miss";
								HP_BeHit.temp = 3;
						}
						
						Instantiate (Hp_Behit, transform.position, transform.rotation);
						
				}
		
				// Heals by Game.Npc_Attack_temp, clamped to 0..HpMax22, and shows the amount with
				// "+" using popup code 2.
				if (other.tag == "NpcHit") {

						Hp = Mathf.Clamp (Hp + Game.Npc_Attack_temp, 0, HpMax22);

						HP_BeHit.BeHit = "+" + (Game.Npc_Attack_temp).ToString ();
						HP_BeHit.temp = 2;
				
						Instantiate (Hp_Behit, transform.position, transform.rotation);
				}

	
		}
}

/*
 * Drives one enemy unit in a Unity 2D scene. Start rolls a random level and a tier, scales HP and
 * attack from them, and tints the label and tier badges. Update redraws the HP bar, fires timed
 * two-shot attacks, and, once HP runs out, plays a two-second death before paying out gold, souls
 * and experience into shared static counters and destroying itself. OnTriggerEnter2D turns
 * incoming hit colliders into damage or healing. It also writes the floating-text values that the
 * spawned Hp_Behit prefab shows. All cross-object talk goes through static fields on Game, Player,
 * AppStore, HP_BeHit and the Warrior_* classes.
 */
using UnityEngine;

public class NPC_EmpireHackbuteer : MonoBehaviour {

    /// <summary>
    /// Displayed level, rolled once in Start as 1 to 100; it feeds every stat, reward and
    /// experience formula below.
    /// </summary>
    int Lv_temp;
    /// <summary>
    /// Raw 1 to 100 roll that is mapped to the tier SLv; it is not used after Start.
    /// </summary>
    int SLv_temp;
    /// <summary>
    /// Tier from 1 to 4. It enters the HP, attack and experience formulas squared, so tier 4 scales
    /// them 16 times as much as tier 1.
    /// </summary>
    int SLv;
    string Name;

    public GameObject Name_label;

    //=====HP======================================//
    int Hp;
    int HpMax;
    public GameObject Hp_bar;
    /// <summary>
    /// Remaining HP as a fraction of HpMax, recomputed each frame for the bar.
    /// </summary>
    float Hp_Ui_bar;
    //=====HpBehit======================================//
    public GameObject Hp_Behit;
    int Behit_Hitrate_temp;
    int Behit_Crit_temp;

    private bool Dead;
    /// <summary>
    /// Seconds spent dying; the rewards are paid when it reaches 2.
    /// </summary>
    private float Dead_timer;

    public Animator Npc_Animator;

    int Attack;
    /// <summary>
    /// Seconds since the last attack ended, compared against HitCd_temp to start the next one.
    /// </summary>
    float HitCd;
    /// <summary>
    /// Both attack sub-timers only advance while an attack is under way. Hit1_CD fires the first
    /// shot at 0.1 s and Hit2_CD fires the second and ends the attack at 0.5 s.
    /// </summary>
    float Hit1_CD;
    float Hit2_CD;
    /// <summary>
    /// Seconds between attacks. Random.Range with ints excludes the upper bound, so the first wait
    /// is 1 to 3 and later waits are 2 or 3.
    /// </summary>
    int HitCd_temp;

    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Set once the death prefabs have spawned, so the per-frame death branch spawns them only
    /// once.
    /// </summary>
    private bool NpcSC; 

    public GameObject Hit_effect;
    public GameObject HitFire_effect;
    public GameObject HitDian_1;
    public GameObject HitDian_2;
    /// <summary>
    /// Attack target for the current frame: 1 is the player and 2 is the warrior.
    /// </summary>
    int Hit_temp;
    public GameObject Hit_WarriorDian;
    public GameObject Hit_WarriorFuBen_Dian;//勇士副本专属
    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    public GameObject Tip_huode;


    /// <summary>
    /// The Random.Range(1, 101) calls give integers from 1 to 100 inclusive.
    /// </summary>
    void Start () {
        SLv_temp = Random.Range(1, 101);
        Lv_temp = Random.Range(1, 101);
        Name = "帝国火枪手";

        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;

        // Tier odds from the 1 to 100 roll are 67% for tier 1, 20% for tier 2 (68 to 87), 10% for
        // tier 3 (88 to 97) and 3% for tier 4 (98 to 100).
        if (SLv_temp <= 67) { SLv = 1; }
        if (SLv_temp>67&&SLv_temp<=87) { SLv = 2; }
        if (SLv_temp > 87 && SLv_temp <= 97) { SLv = 3; }
        if (SLv_temp > 97) { SLv = 4; }

        // Alpha 0 hides a badge and alpha 1 shows it. Tier 2 shows BY only, tier 3 shows HJ, and
        // tier 4 shows HJ and CS together.
        switch (SLv) {
            case 1:
                Name_label.GetComponent<TextMesh>().color = new Color(1, 1, 1, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 2:
                Name_label.GetComponent<TextMesh>().color = new Color(0, 0.8f, 0.2f, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 3:
                Name_label.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 4:
                Name_label.GetComponent<TextMesh>().color = new Color(1, 0, 0.7f, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                break;
        }

        // Example: level 10 at tier 2 gives HpMax 99 + 62*10*4 = 2579 and Attack 18 + 8*10*4 =
        // 338.
        HpMax = 99 + 62 * Lv_temp * SLv * SLv;
        Hp = HpMax;
        Attack = 18 + 8 * Lv_temp * SLv * SLv;
        HitCd_temp = Random.Range(1,4);

        // This replaces whatever the inspector assigned with a scene lookup by name. The non-zero,
        // non-1 map branch of Update aims at it, so that object must exist there.
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
    }
	
	void Update () {
        Hp_Ui_bar = (float)Hp / (float)HpMax;
        // The x scale is clamped to 0..1 so that overkill or overheal cannot flip or stretch the
        // bar; y stays fixed at 0.8.
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);

        // This branch runs every frame from the moment HP drops to zero until the object is
        // destroyed. Only the guarded spawns and the 2-second payout are one-shot.
        if (Hp <= 0) {
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            // Removing the collider stops further trigger hits while the death animation plays.
            Destroy(this.GetComponent<BoxCollider2D>());
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

            // The corpse NPC prefab spawns only while Game.Hero_13 is positive; Blood always
            // spawns.
            if (NpcSC == false) { if(Game.Hero_13 > 0) { Instantiate(NPC, this.transform.position, this.transform.rotation); } Instantiate(Blood, this.transform.position, this.transform.rotation);NpcSC = true; }

            // The rewards and Destroy sit inside this check, so they happen exactly once, on the
            // frame the timer first reaches 2 seconds.
            if ((Dead_timer += Time.deltaTime) >= 2.0) {

                //增加金币与灵魂
                switch (SLv) {
                    case 1:
                        Game.Gold = Game.Gold + (int)(0.3 * Lv_temp*Game.GOLD_JC);
                        AppStore.Soul = AppStore.Soul + 1;
                        Game.Hero_QT = Game.Hero_QT + 1;
                        break;
                    case 2:
                        Game.Gold = Game.Gold + (int)(1 * Lv_temp*Game.GOLD_JC);
                        AppStore.Soul = AppStore.Soul + 2;
                        Game.Hero_BY = Game.Hero_BY + 1;
                        break;
                    case 3:
                        Game.Gold = Game.Gold + (int)(30 * Lv_temp*Game.GOLD_JC);
                        AppStore.Soul = AppStore.Soul + 5;
                        Game.Hero_HJ = Game.Hero_HJ + 1;
                        break;
                    case 4:
                        Game.Gold = Game.Gold + (int)(100 * Lv_temp*Game.GOLD_JC);
                        AppStore.Soul = AppStore.Soul + 20;
                        Game.Hero_CS = Game.Hero_CS + 1;
                        break;
                    default:
                        break;
                }

                

                Instantiate(Soul_effect, this.transform.position, this.transform.rotation);

                // Decrements the counter for the current Game.Fuben value from 1 to 13; any other
                // value changes nothing.
                switch (Game.Fuben) {
                    case 1: Game.Hero_1 = Game.Hero_1 - 1; break;
                    case 2: Game.Hero_2 = Game.Hero_2 - 1; break;
                    case 3: Game.Hero_3 = Game.Hero_3 - 1; break;
                    case 4: Game.Hero_4 = Game.Hero_4 - 1; break;
                    case 5: Game.Hero_5 = Game.Hero_5 - 1; break;
                    case 6: Game.Hero_6 = Game.Hero_6 - 1; break;
                    case 7: Game.Hero_7 = Game.Hero_7 - 1; break;
                    case 8: Game.Hero_8 = Game.Hero_8 - 1; break;
                    case 9: Game.Hero_9 = Game.Hero_9 - 1; break;
                    case 10: Game.Hero_10 = Game.Hero_10 - 1; break;
                    case 11: Game.Hero_11 = Game.Hero_11 - 1; break;
                    case 12: Game.Hero_12 = Game.Hero_12 - 1; break;
                    case 13: Game.Hero_13 = Game.Hero_13 - 1; break;
                    default: break;
                }

                // Map 1 shares experience with every Warrior_* class whose Battle flag is 1 and
                // Dead flag is 0. Maps 2 to 7 each credit exactly one warrior without those
                // checks. Example: level 10 at tier 2 gives (int)(18*10*4*EXP_JC) = 720 times
                // EXP_JC.
                switch (Game.Map_Mun) {
                    case 0: break;
                    case 1:
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0) { Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); }
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0) { Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); }
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0) { Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); }
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0) { Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); }
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0) { Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); }
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0) { Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); }
                        break;
                    case 2: Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 3: Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 4: Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 5: Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 6: Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 7: Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(18 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    default: break;
                }

                Instantiate(Tip_huode, this.transform.position, this.transform.rotation);
                Destroy(this.gameObject);
            }
        }


        // Attacks are skipped while dying and whenever Game.Map_Mun is 0.
        if (Dead == false) {
            //普通攻击
            if (Game.Map_Mun == 1) {
                if ((HitCd += Time.deltaTime) >= HitCd_temp) {
                    Npc_Animator.Play("Hit");
                    // These statics carry this unit's attack, crit and hit rate to whichever
                    // object receives the spawned hit effect. They are overwritten by the last
                    // unit to attack.
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    //攻击
                    if (WARRIOR_Csys.HaveWarrior == false) { Hit_temp = 1; }
                    // Re-rolled on every frame of the attack window while a warrior exists, so the
                    // target is picked per frame rather than per attack.
                    if (WARRIOR_Csys.HaveWarrior == true) { Hit_temp = Random.Range(1, 3); }//1攻击Player//2攻击Warrior
                    //1
                    if (Hit_temp == 1) {
                // Setting Hit1_CD to -999 keeps the first shot from repeating within this attack.
                // It is reset to 0 only when the second shot at 0.5 s ends the attack.
                if ((Hit1_CD += Time.deltaTime) >=0.1){
                Instantiate(Hit_effect, Player.Hit_PlayerDian , Hit_effect.transform.rotation);
                Instantiate(HitFire_effect, HitDian_1.transform.position, HitFire_effect.transform.rotation);
                Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
                Hit1_CD = -999;
                }
                if ((Hit2_CD += Time.deltaTime) >= 0.5) {
                    Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
                    Instantiate(HitFire_effect, HitDian_2.transform.position, HitFire_effect.transform.rotation);
                    Hit1_CD = 0;
                    Hit2_CD = 0;
                    HitCd = 0;
                    // Resetting HitCd ends the attack window and starts the next 2 to 3 second
                    // wait.
                    HitCd_temp = Random.Range(2, 4);
                }
                    }
                    //2
                    if (Hit_temp == 2) {
                        if ((Hit1_CD += Time.deltaTime) >= 0.1) {
                            Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
                            Instantiate(HitFire_effect, HitDian_1.transform.position, HitFire_effect.transform.rotation);
                            Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
                            Hit1_CD = -999;
                        }
                        if ((Hit2_CD += Time.deltaTime) >= 0.5) {
                            Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
                            Instantiate(HitFire_effect, HitDian_2.transform.position, HitFire_effect.transform.rotation);
                            Hit1_CD = 0;
                            Hit2_CD = 0;
                            HitCd = 0;
                            HitCd_temp = Random.Range(2, 4);
                        }
                    }
                }
            }
            // Maps other than 0 and 1 use the same two-shot timing, but always aim at the object
            // found by name in Start.
            if (Game.Map_Mun!=0 && Game.Map_Mun != 1)
            {
                if ((HitCd += Time.deltaTime) >= HitCd_temp) {
                    Npc_Animator.Play("Hit");
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    if ((Hit1_CD += Time.deltaTime) >= 0.1) {
                        Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian_1.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, this.transform.position, this.transform.rotation);
                        Hit1_CD = -999;
                    }
                    if ((Hit2_CD += Time.deltaTime) >= 0.5) {
                        Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian_2.transform.position, HitFire_effect.transform.rotation);
                        Hit1_CD = 0;
                        Hit2_CD = 0;
                        HitCd = 0;
                        HitCd_temp = Random.Range(2, 4);
                    }
                }
            }
        }
	}

    /// <summary>
    /// The outcome is written to HP_BeHit.BeHit and HP_BeHit.temp before Hp_Behit is spawned. For
    /// temp, the code sets 0 for a normal hit, 1 for a crit, 2 for a heal and 3 for a miss.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        //攻击判定
        if (other.tag == "PlayerHit") {
            Npc_Animator.Play("BeHit");
            Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);
            // The roll covers 0 to 100 inclusive and hits when it is at most Player.Hitrate, so a
            // hit rate of 100 or more always hits and a negative one always misses.
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate) {
                Behit_Crit_temp = Random.Range(0, 101);

                if (Behit_Crit_temp > Player.Crit) {
                    Hp = Hp - Player.Attack_temp;
                    HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString(); HP_BeHit.temp = 0;
                }
                if (Behit_Crit_temp <= Player.Crit) {
                    // A crit deals 1.5 times damage truncated to int; for example, attack 25 deals
                    // 37. There is no floor at zero here, and Update clamps HP afterward.
                    Hp = Hp - (int)(Player.Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString(); HP_BeHit.temp = 1;
                }
            }
            if (Behit_Hitrate_temp > Player.Hitrate) { HP_BeHit.BeHit = "Miss"; HP_BeHit.temp = 3; }
            Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
        }

        if (other.tag == "WarriorHit") {
            Npc_Animator.Play("BeHit");
            Behit_Hitrate_temp = Random.Range(0, 101);
            Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);
            // Same hit and crit rules as the player branch, using the warrior stats from Game.
            if (Behit_Hitrate_temp <=Game.Warrior_Hitrate) {
                Behit_Crit_temp = Random.Range(0, 101);

                if (Behit_Crit_temp > Game.Warrior_Crit) {
                    Hp = Hp - Game.Warrior_Attack_temp;
                    HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp.ToString(); HP_BeHit.temp = 0;
                }
                if (Behit_Crit_temp <= Game.Warrior_Crit) {
                    Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString(); HP_BeHit.temp = 1;
                }
            }
            if (Behit_Hitrate_temp > Game.Warrior_Hitrate) { HP_BeHit.BeHit = "Miss"; HP_BeHit.temp = 3; }

            Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
        }

        if (other.tag == "NpcHit") {
            // Another unit's NpcHit heals this one by the last value in Game.Npc_Attack_temp,
            // clamped so HP never exceeds HpMax.
            Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
            HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString(); HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);
        }
    }
}

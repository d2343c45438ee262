/*
 * Drives one enemy unit from spawn to removal. Start rolls its level Lv_temp and tier SLv, scales
 * health and attack from them, and colours the name label and the BY, HJ and CS overlays by tier.
 * Update redraws the health bar and counts down a random cooldown to fire attack effects at a
 * target chosen by Game.Map_Mun. On death it waits two seconds, pays gold, Soul, tier counters and
 * experience into static game state, and destroys itself. OnTriggerEnter2D rolls hit and crit for
 * incoming hits, heals on NpcHit, and passes the shown number to HP_BeHit through static fields.
 */
using UnityEngine;

public class NPC_Theknighthammer : MonoBehaviour {

    /// <summary>
    /// Level rolled in Start, from 1 to 100 because the integer Random.Range excludes its upper
    /// bound. It scales health, attack, gold and experience, and each attack also publishes it as
    /// the crit and hit rate.
    /// </summary>
    private int Lv_temp;
    /// <summary>
    /// Roll from 1 to 100, read only when Start picks SLv.
    /// </summary>
    private int SLv_temp;
    /// <summary>
    /// Tier from 1 to 4. Health, attack and experience grow with SLv squared, so tier 4 gives
    /// sixteen times tier 1 at the same level.
    /// </summary>
    private int SLv;
    private string Name;
    public GameObject Name_label;
    /// <summary>
    /// Current health. Trigger hits can push it below zero, and Update then clamps it back to zero
    /// and starts death handling.
    /// </summary>
    private int Hp;
    private int HpMax;
    public GameObject Hp_bar;
    private float Hp_Ui_bar;
    public GameObject Hp_Behit;
    private int Behit_Hitrate_temp;
    private int Behit_Crit_temp;
    /// <summary>
    /// Set once Hp reaches zero, and it stops the attack loop in Update.
    /// </summary>
    private bool Dead;
    /// <summary>
    /// Seconds since death. Rewards are paid in the frame it reaches 2.
    /// </summary>
    private float Dead_timer;
    public Animator Npc_Animator;
    private int Attack;
    /// <summary>
    /// Seconds since the last attack, compared against HitCd_temp.
    /// </summary>
    private float HitCd;
    /// <summary>
    /// Current attack interval, re-rolled to a whole 4 to 7 seconds after each attack.
    /// </summary>
    private int HitCd_temp;
    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Guards the one-time spawn of NPC and Blood, because the death branch runs every frame until
    /// the object is destroyed.
    /// </summary>
    private bool NpcSC;
    public GameObject Hit_effect;
    public GameObject HitFire_effect;
    public GameObject HitDian;
    /// <summary>
    /// Target choice on map 1: 1 aims at the player and 2 at the warrior.
    /// </summary>
    private int Hit_temp;
    public GameObject Hit_WarriorDian;
    public GameObject Hit_WarriorFuBen_Dian;
    public GameObject Say_BeHit;
    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    public GameObject Tip_huode;

    // Use this for initialization
    void Start () {
        SLv_temp = Random.Range(1, 101);
        Lv_temp = Random.Range(1, 101);
        Name = "重锤骑士";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;

        // Tier odds from the 1 to 100 roll: 1 for 67 values, 2 for 20, 3 for 10 and 4 for 3.
        if (SLv_temp <= 67) { SLv = 1; }
        if (SLv_temp > 67 && SLv_temp <= 87) { SLv = 2; }
        if (SLv_temp > 87 && SLv_temp <= 97) { SLv = 3; }
        if (SLv_temp > 97) { SLv = 4; }

        // Tier 2 shows BY, tier 3 shows HJ, and tier 4 shows HJ and CS. Hidden overlays get alpha
        // 0 rather than being disabled.
        switch (SLv)
        {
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
                Name_label.GetComponent<TextMesh>().color = new Color(1, 0f, 0.7f, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                break;
        }

        // At Lv_temp 10 and SLv 2, HpMax is 256 + 230 * 10 * 4 = 9456 and Attack below is 35 + 25
        // * 10 * 4 = 1035.
        HpMax = 256+230 * Lv_temp * SLv * SLv;
		Hp = HpMax;

        Attack = 35 + 25 * Lv_temp * SLv * SLv;
        // First attack comes after a whole 4 to 7 seconds.
        HitCd_temp = Random.Range(4, 8);

        // Replaces any Inspector value with the scene object of that name. GameObject.Find returns
        // null when no active object matches, and the attack path for maps other than 0 and 1
        // reads its position.
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
	}
	
	// Update is called once per frame
	void Update () {
        // The ratio is clamped so overheal or negative health cannot stretch the bar. The y scale
        // stays at 0.8.
        Hp_Ui_bar = (float)Hp / (float)HpMax;
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);

        // Runs every frame while health is zero or less. NpcSC limits the spawns to one pass, and
        // the rewards run only in the frame the timer reaches 2, which also destroys the object.
        if (Hp <= 0)
        {
            Dead = true;
            Hp = 0;

            Npc_Animator.Play("Dead");
            // Removing the BoxCollider2D stops that collider from raising further trigger hits on
            // the dead unit.
            Destroy(GetComponent<BoxCollider2D>());

            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

            if (NpcSC == false)
            {
                // The extra NPC spawn happens only while Game.Hero_13 is above zero.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);
                }

                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }

            Dead_timer = Dead_timer + Time.deltaTime;
            if (Dead_timer >= 2)
            {
                // Gold is scaled by Game.GOLD_JC and truncated to int. At Lv_temp 10 and GOLD_JC
                // 1, tier 1 gives 3, tier 2 gives 10, tier 3 gives 300 and tier 4 gives 1000. Each
                // tier also adds its own Soul amount and counter.
                switch (SLv)
                {
                    case 1:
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

                Instantiate(Soul_effect, transform.position, transform.rotation);
                // Decrements the counter that matches Game.Fuben from 1 to 13; any other value
                // changes nothing.
                switch (Game.Fuben)
                {
                    case 1:
                        Game.Hero_1 = Game.Hero_1 - 1;
                        break;
                    case 2:
                        Game.Hero_2 = Game.Hero_2 - 1;
                        break;
                    case 3:
                        Game.Hero_3 = Game.Hero_3 - 1;
                        break;
                    case 4:
                        Game.Hero_4 = Game.Hero_4 - 1;
                        break;
                    case 5:
                        Game.Hero_5 = Game.Hero_5 - 1;
                        break;
                    case 6:
                        Game.Hero_6 = Game.Hero_6 - 1;
                        break;
                    case 7:
                        Game.Hero_7 = Game.Hero_7 - 1;
                        break;
                    case 8:
                        Game.Hero_8 = Game.Hero_8 - 1;
                        break;
                    case 9:
                        Game.Hero_9 = Game.Hero_9 - 1;
                        break;
                    case 10:
                        Game.Hero_10 = Game.Hero_10 - 1;
                        break;
                    case 11:
                        Game.Hero_11 = Game.Hero_11 - 1;
                        break;
                    case 12:
                        Game.Hero_12 = Game.Hero_12 - 1;
                        break;
                    case 13:
                        Game.Hero_13 = Game.Hero_13 - 1;
                        break;
                }

                // Experience is 45 * Lv_temp * SLv * SLv * Game.EXP_JC, truncated, so Lv_temp 10,
                // SLv 2 and EXP_JC 1 give 1800. Map 0 grants none. Map 1 gives the full amount to
                // every listed warrior with Battle 1 and Dead 0. Maps 2 to 7 give it to one fixed
                // warrior without those checks.
                switch (Game.Map_Mun)
                {
                    case 0:
                        break;
                    case 1:
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                        {
                            Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }

                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                        {
                            Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }

                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                        {
                            Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }

                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                        {
                            Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }

                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                        {
                            Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }

                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                        {
                            Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    case 2:
                        Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 3:
                        Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 4:
                        Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 5:
                        Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 6:
                        Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 7:
                        Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(45 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                }

                Instantiate(Tip_huode, transform.position, transform.rotation);
                // Destroying the object here ends the death branch, so the rewards above run in
                // only one frame.
                Destroy(gameObject);
            }
        }

        // Dead is set above in the same frame, so a dying unit does not attack. Map 0 has no
        // attack path.
        if (Dead == false)
        {
            if (Game.Map_Mun == 1)
            {
                HitCd = HitCd + Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Npc_Animator.Play("Hit");
                    // The damage is not applied here. Attack, and Lv_temp as crit and hit rate,
                    // are left in static Game fields, and the spawned Hit_effect is placed at the
                    // target.
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;

                    if (WARRIOR_Csys.HaveWarrior == false) { Hit_temp = 1; }
                    // Random.Range(1, 3) yields 1 or 2, so with a warrior present each target is
                    // picked with even odds.
                    if (WARRIOR_Csys.HaveWarrior == true) { Hit_temp = Random.Range(1, 3); }

                    if (Hit_temp == 1)
                    {
                        Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        // The timer resets to zero only after firing, so any time that overshoots
                        // the interval is dropped.
                        HitCd = 0;
                        HitCd_temp = Random.Range(4, 8);
                    }
                    if (Hit_temp == 2)
                    {
                        Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        HitCd = 0;
                        HitCd_temp = Random.Range(4, 8);
                    }
                }
            }

            // On maps other than 0 and 1, every attack goes to Hit_WarriorFuBen_Dian, which Start
            // must have found.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                HitCd = HitCd + Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Npc_Animator.Play("Hit");
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;

                    Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
                    Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                    HitCd = 0;
                    HitCd_temp = Random.Range(4, 8);
                }
            }
        }
    }

    /// <summary>
    /// Each tagged trigger entry is resolved once, and the hit and crit are rolled here rather than
    /// by the attacker.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "PlayerHit")
        {
            Npc_Animator.Play("BeHit");
            Instantiate(Say_BeHit, transform.position, transform.rotation);

            // The roll runs from 0 to 100 inclusive against Player.Hitrate, so a Hitrate of 80
            // lands on 81 of the 101 values.
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                // A second roll at or below Player.Crit is a crit, otherwise a normal hit, so
                // exactly one branch runs. A crit deals Attack_temp * 1.5 truncated, so 15 becomes
                // 22.
                Behit_Crit_temp = Random.Range(0, 101);
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp = Hp - Player.Attack_temp;
                    // HP_BeHit.BeHit and temp are set before Hp_Behit is spawned below. Temp is 0
                    // for a normal hit, 1 for a crit, 3 for a miss and 2 for a heal.
                    HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
                    HP_BeHit.temp = 0;
                }

                if (Behit_Crit_temp <= Player.Crit)
                {
                    Hp = Hp - (int)(Player.Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + ((int)(Player.Attack_temp * 1.5)).ToString();
                    HP_BeHit.temp = 1;
                }
            }

            if (Behit_Hitrate_temp > Player.Hitrate)
            {
               
                    HP_BeHit.BeHit = "Miss";
                    HP_BeHit.temp = 3;
            }

            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }

        // Same rolls as the player case, but they use the Game.Warrior_ stats.
        if (other.tag == "WarriorHit")
        {
            Npc_Animator.Play("BeHit");
            Behit_Hitrate_temp = Random.Range(0, 101);
            Instantiate(Say_BeHit, transform.position, transform.rotation);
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
                    Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + ((int)(Game.Warrior_Attack_temp * 1.5)).ToString();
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

        if (other.tag == "NpcHit")
        {
            // Heals by 1.5 times the last published Game.Npc_Attack_temp, clamped to HpMax, so a
            // stored 1035 heals 1552. The shown number is not capped, so it can exceed the health
            // actually gained.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
            HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
    }
}

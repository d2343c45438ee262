/*
 * Drives one randomly rolled enemy: Start rolls a level and a rarity tier, then derives its name
 * colour, tier sprites, max HP and attack from them. Update redraws the HP bar, attacks on a
 * random 2–7 second cooldown, and handles death. On death it waits two seconds, then pays out
 * gold, Soul and experience before destroying itself. OnTriggerEnter2D applies incoming player or
 * warrior hits, with hit and crit rolls, and heals from NpcHit triggers. Damage, targets and
 * rewards pass through static fields on Game, Player, HP_BeHit and the Warrior_ classes.
 */
using UnityEngine;

public class NPC_Brutalboxer : MonoBehaviour
{
    /// <summary>
    /// Rolled level, 1–100, shown on the label and scaling HP, attack, gold, experience and the
    /// shared Npc_Crit and Npc_Hitrate values.
    /// </summary>
    private int Lv_temp;
    private int SLv_temp;
    /// <summary>
    /// Rarity tier 1–4 chosen from SLv_temp; it is squared in the HP, attack and experience
    /// formulas, so tier 4 gives 16 times tier 1 at the same level.
    /// </summary>
    private int SLv;
    private string Name;
    public GameObject Name_label;
    private int Hp;
    private int HpMax;
    public GameObject  Hp_bar;
    private float Hp_Ui_bar;
    public GameObject Hp_Behit;

    private int Behit_Hitrate_temp;
    private int Behit_Crit_temp;
    /// <summary>
    /// Set once HP reaches zero and never cleared; it stops the attack logic in Update.
    /// </summary>
    private bool Dead;
    private float Dead_timer;

    public Animator Npc_Animator;

    private int Attack;
    /// <summary>
    /// Seconds built up since the last attack; an attack fires once it reaches HitCd_temp, a whole
    /// number of seconds redrawn after each attack.
    /// </summary>
    private float HitCd;
    private int HitCd_temp;

    public GameObject Soul_effect;

    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Guards the one-time spawn of NPC and Blood, because the death branch in Update runs every
    /// frame until the object is destroyed.
    /// </summary>
    private bool NpcSC;


    public GameObject Hit_effect;
    public GameObject HitFire_effect;
    public GameObject HitDian;
    private int Hit_temp;
    public GameObject Hit_WarriorDian;
    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    public GameObject Tip_huode;

    
    // Use this for initialization
    void Start()
    {
        // Integer Random.Range excludes its maximum, so both rolls are 1–100 and the cutoffs below
        // give tier odds of 67, 20, 10 and 3 in 100.
        SLv_temp = Random.Range(1, 101);
        Lv_temp = Random.Range(1, 101);
        Name = "野蛮拳师";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        if (SLv_temp <= 67)
        {
            SLv = 1; //67%
        }  
        if (SLv_temp > 67 && SLv_temp <= 87)
        {
            SLv = 2;//20%
        }
        if (SLv_temp > 87 && SLv_temp <= 97)
        {
            SLv = 3;//10%
        }
        if (SLv_temp > 97)
        {
            SLv = 4;//3%
        }
        // Alpha 0 hides a tier sprite and alpha 1 shows it; tier 4 shows both HJ_effect and
        // CS_effect.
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
                Name_label.GetComponent<TextMesh>().color = new Color(1, 0, 0.7f, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                break;

        }
        // Example: level 10 at tier 2 gives 99 + 40·10·4 = 1699 HP and an attack of 18 + 10·10·4 =
        // 418.
        HpMax = 99 + 40 * Lv_temp * SLv * SLv;
        Hp = HpMax;
        Attack = 18 + 10 * Lv_temp * SLv * SLv;
        // The first attack waits 2–7 seconds, since the upper bound is exclusive.
        HitCd_temp = Random.Range(2, 8);
        
        // Replaces any inspector value with the scene object of this name; only the attack branch
        // for maps other than 0 and 1 uses it.
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
    }

    // Update is called once per frame
    void Update()
    {
        // Float division gives the fraction of HP left, e.g. 850/1699 ≈ 0.5 halves the bar's x
        // scale; the clamp keeps overkill or overheal within 0–1.
        Hp_Ui_bar = (float)Hp / (float)HpMax;
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
        // Runs every frame once HP is zero or below: it pins HP at 0, marks the enemy dead, plays
        // the death animation and hides the tier sprites.
        if (Hp <= 0)
        {
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            // Removing the collider stops further trigger hits, so HP cannot change during the
            // death delay.
            Destroy(GetComponent<BoxCollider2D>());
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

            if(!NpcSC)
            {
                if(Game.Hero_13>0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);
                }
                
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }

            // Rewards are held back until two seconds of frame time have built up after death.
            Dead_timer += Time.deltaTime;
            if (Dead_timer >= 2)
            {
                // Gold scales with level and GOLD_JC and is truncated to an int; e.g. tier 3 at
                // level 10 adds (int)(300·GOLD_JC). Each tier also adds a fixed Soul amount and
                // bumps one of four Hero_ counters.
                switch (SLv)
                {
                    case 1:
                        Game.Gold += (int)(0.3 * Lv_temp * Game.GOLD_JC);
                        AppStore.Soul += 1;
                        Game.Hero_QT += 1;
                        break;
                    case 2:
                        Game.Gold += (int)(1 * Lv_temp * Game.GOLD_JC);
                        AppStore.Soul += 2; 
                        Game.Hero_BY += 1;
                        break;
                    case 3:
                        Game.Gold += (int)(30 * Lv_temp * Game.GOLD_JC);
                        AppStore.Soul += 5;
                        Game.Hero_HJ += 1;
                        break;
                    case 4:
                        Game.Gold += (int)(100 * Lv_temp * Game.GOLD_JC);
                        AppStore.Soul += 20;
                        Game.Hero_CS += 1;
                        break;
                }
                Instantiate(Soul_effect, transform.position, transform.rotation);

                // Takes one off the Hero_ counter picked by Game.Fuben; values outside 1–13 change
                // nothing.
                switch (Game.Fuben)
                {
                    case 1: Game.Hero_1 -= 1; break;
                    case 2: Game.Hero_2 -= 1; break;
                    case 3: Game.Hero_3 -= 1; break;
                    case 4: Game.Hero_4 -= 1; break;
                    case 5: Game.Hero_5 -= 1; break;
                    case 6: Game.Hero_6 -= 1; break;
                    case 7: Game.Hero_7 -= 1; break;
                    case 8: Game.Hero_8 -= 1; break;
                    case 9: Game.Hero_9 -= 1; break;
                    case 10: Game.Hero_10 -= 1; break;
                    case 11: Game.Hero_11 -= 1; break;
                    case 12: Game.Hero_12 -= 1; break;
                    case 13: Game.Hero_13 -= 1; break;
                }

                // Experience is 12·level·tier²·EXP_JC, truncated; e.g. level 10 at tier 2 gives
                // (int)(480·EXP_JC). Map 0 grants none, and maps 2–7 each credit a single warrior.
                switch (Game.Map_Mun)
                {
                    case 0: break;
                    case 1:
                        // On map 1, each warrior with Battle == 1 and Dead == 0 receives the full
                        // amount; it is not split among them.
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                            Warrior_DevilMaid.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                            Warrior_DragonLady.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                            Warrior_DarkSwordsman.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                            Warrior_Baphomet.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                            Warrior_Dullahan.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                            Warrior_LionKing.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 2: Warrior_DevilMaid.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 3: Warrior_DragonLady.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 4: Warrior_DarkSwordsman.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 5: Warrior_Baphomet.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 6: Warrior_Dullahan.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 7: Warrior_LionKing.Exp += (int)(12 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                }
                Instantiate(Tip_huode, transform.position, transform.rotation);
                // Destroy takes effect after this frame, so Update does not run again and the
                // rewards above are paid once.
                Destroy(gameObject);
            }
        }

        if (!Dead)
        {
            // Map 1 attacks either the player or a warrior; map 0 never attacks.
            if (Game.Map_Mun == 1)
            {
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Npc_Animator.Play("Hit");
                    // Attack and level are written into shared Game statics when the attack
                    // starts, so they hold the values of whichever enemy attacked last.
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    // Hit_temp 1 targets the player position and 2 targets Hit_WarriorDian; with a
                    // warrior present, Random.Range(1, 3) picks each with even odds.
                    if (!WARRIOR_Csys.HaveWarrior)
                    {
                        Hit_temp = 1;
                    }
                    if (WARRIOR_Csys.HaveWarrior)
                    {
                        Hit_temp = Random.Range(1, 3);
                    }
                    if (Hit_temp == 1)
                    {
                        Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, transform.position, transform.rotation);
                        HitCd = 0;
                        HitCd_temp = Random.Range(2, 8);
                    }
                    if (Hit_temp == 2)
                    {
                        Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, transform.position, transform.rotation);
                        HitCd = 0;
                        HitCd_temp = Random.Range(2, 8);
                    }
                }
            }
            // Any other map attacks the Hit_WarriorFuBen_Dian position found in Start and never
            // the player.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Npc_Animator.Play("Hit");
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit= Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
                    Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                    Instantiate(Say_Hit, transform.position, transform.rotation);
                    HitCd = 0;
                    HitCd_temp = Random.Range(2, 8);
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The hit roll is 0–100 and lands when it is at most Player.Hitrate; e.g. a Hitrate of 80
        // hits on 81 of the 101 values.
        if (other.tag == "PlayerHit")
        {
            Npc_Animator.Play("BeHit");
            Instantiate(Say_BeHit, transform.position, transform.rotation);
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                // A crit roll at or below Player.Crit deals 1.5 times damage, truncated; e.g. 45
                // attack deals 67 on a crit. HP_BeHit.temp is 0 for a normal hit and 1 for a crit.
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp = Hp - Player.Attack_temp;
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
            // On a miss HP is unchanged and HP_BeHit gets "Miss" with code 3. The shared text and
            // code are set before Hp_Behit is spawned.
            if (Behit_Hitrate_temp > Player.Hitrate)
            {
                HP_BeHit.BeHit = "Miss";
                HP_BeHit.temp = 3;
            }
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
        // Same hit, crit and miss logic as PlayerHit, but it uses the Game.Warrior_ values.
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
        // Heals by the shared Game.Npc_Attack_temp, capped at HpMax; e.g. 1600 HP + 418 on a 1699
        // max becomes 1699, while the popup still shows "+418" with code 2.
        if (other.tag == "NpcHit")
        {
            Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
            HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
    }
}

/*
 * Runs one combatant NPC from spawn to removal. Start rolls a level from 1 to 100 and a rarity
 * tier from 1 to 4, colours the name label, shows the matching tier overlays and derives hit
 * points and attack from both rolls. While alive, Update redraws the health bar and attacks on a
 * randomised cooldown. Once hit points reach zero, Update plays the death sequence, and two
 * seconds later it pays gold, soul, tier counters and experience into static game state and
 * destroys the object. OnTriggerEnter2D only changes hit points; Update is where they are checked,
 * so death is noticed there rather than in the trigger.
 */
using UnityEngine;
public class NPC_AbyssSpear : MonoBehaviour
{
    /// <summary>
    /// Lv_temp is the displayed level (1 to 100), SLv_temp the raw 1 to 100 roll and SLv the tier
    /// it maps to; every stat and reward below scales with Lv_temp * SLv * SLv.
    /// </summary>
    private int Lv_temp, SLv_temp, SLv;
    private string Name;
    public GameObject Name_label;
    private int Hp, HpMax;
    public GameObject Hp_bar;
    private float Hp_Ui_bar;
    public GameObject Hp_Behit;
    private int Behit_Hitrate_temp, Behit_Crit_temp;
    /// <summary>
    /// Gates the attack loop; Update sets it once Hp reaches zero and nothing clears it.
    /// </summary>
    private bool Dead;
    private float Dead_timer;
    public Animator Npc_Animator;
    private int Attack;
    private float HitCd;
    private int HitCd_temp;
    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Makes the corpse and blood spawns happen on the first dying frame only, although the death
    /// branch runs every frame for two seconds.
    /// </summary>
    private bool NpcSC;
    public GameObject Hit_effect, HitFire_effect, HitDian;
    private int Hit_temp;
    public GameObject Hit_WarriorDian;
    /// <summary>
    /// Start overwrites this with a scene lookup by name, so an Inspector assignment is not kept;
    /// it is the spawn point for hit effects on maps other than 0 and 1.
    /// </summary>
    public GameObject Hit_WarriorFuBen_Dian;
    public GameObject Say_BeHit,Say_Hit;
    public GameObject BY_effect, HJ_effect, CS_effect;
    public GameObject Tip_huode;//tip获得
    private void Start()
    {
        // Random.Range with ints excludes the upper bound, so both rolls land in 1 to 100.
        SLv_temp = Random.Range(1, 101);
        Lv_temp = Random.Range(1, 101);
        Name = "深渊之矛";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        // Tier odds follow from the bounds: 1 to 67 gives tier 1 (67%), 68 to 87 tier 2 (20%), 88
        // to 97 tier 3 (10%) and 98 to 100 tier 4 (3%).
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
        // Each tier sets the label colour and fades the three overlay sprites in or out by alpha
        // alone; tier 4 shows two overlays at once.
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
        // Tier enters squared: level 10 at tier 2 gives 199 + 120 * 10 * 4 = 4999 hit points, and
        // level 100 at tier 4 gives 192199.
        HpMax = 199 + 120 * Lv_temp * SLv * SLv;
        Hp = HpMax;
        // Damage uses the same scaling: level 10 at tier 2 gives 38 + 22 * 10 * 4 = 918.
        Attack = 38 + 22 * Lv_temp * SLv * SLv;
        // First attack delay is 3 or 4 seconds, since the upper bound is excluded.
        HitCd_temp = Random.Range(3, 5);
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
    }
    private void Update()
    {
        // Both operands are cast to float, because integer division would give 0 at anything below
        // full health. The clamp keeps the bar width from going negative when an overkill hit
        // leaves Hp below zero until the check below resets it.
        Hp_Ui_bar =((float) Hp / (float)HpMax);
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
        // Runs on every frame from death until removal: Hp is pinned at zero, the collider is
        // removed so no further hit triggers arrive, and the tier overlays are hidden.
        if (Hp <= 0)
        {
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            Destroy(GetComponent<BoxCollider2D>());
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            if (!NpcSC)
            {
                // The corpse prefab is spawned only while Game.Hero_13 is positive; blood always
                // spawns.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);
                }
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }
            // Dead_timer counts only dying frames, so rewards and removal come two seconds after
            // death was first seen. Destroy takes effect at the end of this frame, so this block
            // does not run a second time.
            if ((Dead_timer += Time.deltaTime) >= 2f)
            {
                // Tier picks the soul amount (1, 2, 5 or 20), which of Hero_QT, Hero_BY, Hero_HJ
                // or Hero_CS grows, and the gold factor.
                switch (SLv)
                {
                    case 1:
                        // Gold is truncated: level 10 at tier 1 with GOLD_JC 1 gives (int)3.0 = 3,
                        // and the same level at tier 4 gives 1000.
                        Game.Gold += (int)(0.3*Lv_temp* Game.GOLD_JC);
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
                // Game.Fuben selects which of the thirteen Hero_ counters drops by one; any other
                // value leaves them all unchanged.
                switch (Game.Fuben)
                {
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
                // Experience is 28 * Lv_temp * SLv * SLv * EXP_JC, truncated: level 10, tier 2 and
                // EXP_JC 1 give 1120. Map 0 grants none.
                switch (Game.Map_Mun)
                {
                    case 0:
                        break;
                    // On map 1 each listed warrior whose Battle is 1 and Dead is 0 receives the
                    // full amount; it is not split between them.
                    case 1:
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                        {
                            Warrior_DevilMaid.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                        {
                            Warrior_DragonLady.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                        {
                            Warrior_DarkSwordsman.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                        {
                            Warrior_Baphomet.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                        {
                            Warrior_Dullahan.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                        {
                            Warrior_LionKing.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    // Maps 2 to 7 each credit one fixed warrior with no Battle or Dead check.
                    case 2:
                        Warrior_DevilMaid.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 3:
                        Warrior_DragonLady.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 4:
                        Warrior_DarkSwordsman.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 5:
                        Warrior_Baphomet.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 6:
                        Warrior_Dullahan.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 7:
                        Warrior_LionKing.Exp += (int)(28 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                }
                Instantiate(Tip_huode, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        // Skipped on the frame death is detected, because the death branch above sets Dead first.
        if (!Dead)
        {
            // On map 1 the threshold is half a second shorter, giving 2.5 or 3.5 seconds between
            // attacks.
            if (Game.Map_Mun == 1)
            {
                if ((HitCd += Time.deltaTime) >= (HitCd_temp-0.5f))
                {
                    Npc_Animator.Play("Hit");
                    // Attack, crit and hit rate are written to Game statics before any effect is
                    // spawned, so objects created this frame can read this NPC's values; level
                    // serves as both crit and hit rate.
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    // Without a warrior the target is always 1; with one, Random.Range(1, 3) picks
                    // 1 or 2 evenly.
                    if (!WARRIOR_Csys.HaveWarrior)
                    {
                        Hit_temp = 1;
                    }
                    if (WARRIOR_Csys.HaveWarrior)
                    {
                        Hit_temp = Random.Range(1, 3);
                    }
                    // Target 1 places the hit effect at Player.Hit_PlayerDian and target 2 at
                    // Hit_WarriorDian; both reset the timer and reroll a 3 or 4 second cooldown.
                    if (Hit_temp == 1)
                    {
                        Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, transform.position, transform.rotation);
                        HitCd = 0;
                        HitCd_temp = Random.Range(3, 5);
                    }
                    if (Hit_temp == 2)
                    {
                        Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, transform.position, transform.rotation);
                        HitCd = 0;
                        HitCd_temp = Random.Range(3, 5);
                    }
                }
            }
            // Any map other than 0 and 1 uses the full 3 or 4 second cooldown and always aims at
            // the point found by name in Start; on map 0 this NPC never attacks.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                if ((HitCd += Time.deltaTime) >= HitCd_temp)
                {
                    Npc_Animator.Play("Hit");
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
                    Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                    Instantiate(Say_Hit, transform.position, transform.rotation);
                    HitCd = 0;
                    HitCd_temp = Random.Range(3, 5);
                }
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Each hit rolls 0 to 100 and lands when the roll is at most the attacker's hit rate, so a
        // rate of 50 lands on 51 of 101 values and a rate of 100 or more always lands.
        if (other.tag == "PlayerHit")
        {
            Npc_Animator.Play("BeHit");
            Instantiate(Say_BeHit, transform.position, transform.rotation);
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                // The crit roll is a second 0 to 100 draw, and the two conditions are complements,
                // so exactly one branch runs; a crit deals 1.5x truncated to int, so attack 75
                // deals 112.
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp = Hp - Player.Attack_temp;
                    // HP_BeHit.BeHit and temp are set before Hp_Behit is spawned below; temp is 0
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
                HP_BeHit.BeHit ="Miss";
                HP_BeHit.temp = 3;
            }
            // The popup is spawned whether the hit landed or missed.
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
        // Same roll structure as the player branch, using the Game.Warrior_ hit rate, crit and
        // attack values.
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
            // Heals by the shared Game.Npc_Attack_temp, which attacking NPCs such as this one
            // overwrite, clamped to HpMax so any excess is lost.
            Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
            HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
    }
}

/*
 * Runs a second kind of combatant NPC with the same spawn rolls, health bar, death sequence,
 * reward payout and damage handling as the spear unit, but with its own stat formulas and a
 * different attack. Instead of choosing one target, each attack spawns the hit effect at every
 * Npc_Csys slot whose matching Pointer_1 to Pointer_5 reports an NPC. It attacks on any map,
 * including map 0. Incoming NpcHit triggers restore 1.2 times the shared NPC attack value, and
 * static Game, AppStore and warrior fields carry all results out of this object.
 */
using UnityEngine;
public class NPC_AdvancedMinister : MonoBehaviour
{
    /// <summary>
    /// SLv_temp is the raw 1 to 100 roll, SLv the tier 1 to 4 it maps to, and Lv_temp the level
    /// shown on the label; stats, gold and experience all scale with Lv_temp times SLv squared.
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
    /// Set once Hp reaches zero and never reset; while it is true no attacks run.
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
    /// Guards the one-time corpse and blood spawn inside the per-frame death branch.
    /// </summary>
    private bool NpcSC;
    public GameObject Hit_effect, HitFire_effect, HitDian;
    private int Hit_temp;
    /// <summary>
    /// Indexed 0 to 4 to match Pointer_1 to Pointer_5; an element is read only when its pointer
    /// reports an NPC, so the array needs an entry for each pointer that can do so.
    /// </summary>
    public GameObject[] Npc_Csys;
    public GameObject Say_BeHit, Say_Hit;
    public GameObject BY_effect, HJ_effect, CS_effect;
    public GameObject Tip_huode;//tip获得
    private void Start()
    {
        // Integer Random.Range excludes 101, so the level and the tier roll are each 1 to 100.
        SLv_temp = Random.Range(1, 101);
        Lv_temp = Random.Range(1, 101);
        Name = "进阶牧师";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        // A roll of 50 gives tier 1, 80 tier 2, 90 tier 3 and 99 tier 4; the four ranges cover 1
        // to 100 without overlap, so SLv is always set.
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
        // Tier picks the label colour and which overlays are opaque: tier 2 shows BY_effect, tier
        // 3 HJ_effect, and tier 4 both HJ_effect and CS_effect.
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
        // Health is lower than the spear unit's: level 10 at tier 2 gives 99 + 46 * 10 * 4 = 1939.
        HpMax = 99 + 46 * Lv_temp * SLv * SLv;
        Hp = HpMax;
        // Base damage is higher: level 10 at tier 2 gives 125 + 30 * 10 * 4 = 1325, and level 1 at
        // tier 1 still gives 155.
        Attack = 125 + 30 * Lv_temp * SLv * SLv;
        // First attack comes after 2, 3 or 4 seconds.
        HitCd_temp = Random.Range(2, 5);
    }
    private void Update()
    {
        // Float division lets the bar scale smoothly, so 970 of 1939 gives a width of about 0.5;
        // the clamp stops a negative width after an overkill hit.
        Hp_Ui_bar = ((float)Hp / (float)HpMax);
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
        // Hp may briefly sit below zero after a trigger; this branch resets it to zero, removes
        // the collider so no more triggers arrive, and hides the tier overlays on each frame until
        // removal.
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
                // Corpse spawn depends on Game.Hero_13 being above zero; blood always spawns.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);
                }
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }
            // After two seconds of dying frames the rewards are paid once, and the object is
            // destroyed at the end of that frame.
            if ((Dead_timer += Time.deltaTime) >= 2f)
            {
                // Tier 3 at level 10 with GOLD_JC 1 pays (int)(30 * 10 * 1) = 300 gold and 5 soul;
                // tier 1 at level 3 truncates (int)0.9 to 0 gold.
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
                // Decrements the Hero_ counter chosen by Game.Fuben (1 to 13); other values change
                // nothing.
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
                // Experience uses a factor of 10 here: level 10, tier 2 and EXP_JC 1 give 400 per
                // recipient.
                switch (Game.Map_Mun)
                {
                    case 0:
                        break;
                    // On map 1 each warrior with Battle 1 and Dead 0 gets the full amount.
                    case 1:
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                        {
                            Warrior_DevilMaid.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                        {
                            Warrior_DragonLady.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                        {
                            Warrior_DarkSwordsman.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                        {
                            Warrior_Baphomet.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                        {
                            Warrior_Dullahan.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                        {
                            Warrior_LionKing.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    // Maps 2 to 7 credit a single fixed warrior without checking Battle or Dead.
                    case 2:
                        Warrior_DevilMaid.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 3:
                        Warrior_DragonLady.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 4:
                        Warrior_DarkSwordsman.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 5:
                        Warrior_Baphomet.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 6:
                        Warrior_Dullahan.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 7:
                        Warrior_LionKing.Exp += (int)(10 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                }
                Instantiate(Tip_huode, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        // Unlike the spear unit, this attack has no map check, so it also runs on map 0.
        if (!Dead)
        {
            if ((HitCd += Time.deltaTime) >= HitCd_temp)
            {
                Npc_Animator.Play("Hit");
                // Game statics are written before the effects spawn below, so objects created this
                // frame can read them.
                Game.Npc_Attack_temp = Attack;
                Game.Npc_Crit = Lv_temp;
                Game.Npc_Hitrate = Lv_temp;
                // The fire effect and speech prefab spawn on every attack, even when no slot has
                // an NPC.
                Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                Instantiate(Say_Hit, transform.position, transform.rotation);
                // Each occupied slot gets its own hit effect at that slot's position and rotation,
                // so one attack produces zero to five of them.
                if (Pointer_1.HaveNpc)
                {
                    Instantiate(Hit_effect, Npc_Csys[0].transform.position, Npc_Csys[0].transform.rotation);
                }
                if (Pointer_2.HaveNpc)
                {
                    Instantiate(Hit_effect, Npc_Csys[1].transform.position, Npc_Csys[1].transform.rotation);
                }
                if (Pointer_3.HaveNpc)
                {
                    Instantiate(Hit_effect, Npc_Csys[2].transform.position, Npc_Csys[2].transform.rotation);
                }
                if (Pointer_4.HaveNpc)
                {
                    Instantiate(Hit_effect, Npc_Csys[3].transform.position, Npc_Csys[3].transform.rotation);
                }
                if (Pointer_5.HaveNpc)
                {
                    Instantiate(Hit_effect, Npc_Csys[4].transform.position, Npc_Csys[4].transform.rotation);
                }
                HitCd = 0;
                // Later cooldowns are longer than the first: 5 to 9 seconds, upper bound excluded.
                HitCd_temp = Random.Range(5, 10);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // A player hit lands when a 0 to 100 roll is at most Player.Hitrate; a second roll at most
        // Player.Crit then makes it a crit.
        if (other.tag == "PlayerHit")
        {
            Npc_Animator.Play("BeHit");
            Instantiate(Say_BeHit, transform.position, transform.rotation);
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                // A normal hit subtracts the full Player.Attack_temp with HP_BeHit.temp 0; the
                // crit branch uses temp 1 and a truncated 1.5x, so 41 becomes 61.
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
            // A miss sets the popup text to Miss with temp 3 and leaves Hp unchanged.
            if (Behit_Hitrate_temp > Player.Hitrate)
            {
                HP_BeHit.BeHit = "Miss";
                HP_BeHit.temp = 3;
            }
            // The popup is spawned after its static text and code are set, for hits and misses
            // alike.
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
        // Resolves the same way as the player branch, with the Game.Warrior_ rate, crit and attack
        // values.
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
            // Heals 1.2 times the shared Game.Npc_Attack_temp, truncated and clamped to HpMax. A
            // value of 100 restores 120, but at 1900 of 1939 only 39 is gained, though the popup
            // still reads +120.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.2), 0, HpMax);
            HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.2)).ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
    }
}

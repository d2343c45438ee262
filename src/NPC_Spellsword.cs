/*
 * A Unity enemy behaviour that rolls a random level and quality tier when spawned, then derives
 * its health, attack and tier visuals from them. Each frame, Update redraws the health bar and,
 * while the enemy is alive, attacks on a randomised cooldown whose target depends on Game.Map_Mun.
 * OnTriggerEnter2D applies incoming player, warrior and healing hits to Hp. Once Hp reaches zero,
 * Update plays the death, waits two seconds, grants gold, souls, kill counts and experience
 * through static game state, and then destroys the object.
 */
using UnityEngine;


public class NPC_Spellsword : MonoBehaviour
{
    /// <summary>
    /// Level rolled once in Start as 1 to 100, because Random.Range's integer upper bound is
    /// exclusive; it scales stats, rewards and the enemy's hit and crit values.
    /// </summary>
    int Lv_temp;

    //NPC随机品质
    int SLv_temp;
    /// <summary>
    /// Quality tier from 1 to 4; health, attack and experience scale with its square, so tier 4
    /// gives 16 times the level-dependent part of tier 1.
    /// </summary>
    int SLv;
    string Name;
    public GameObject Name_label;

    //屏幕显示血量
    int Hp;
    int HpMax;
    public GameObject Hp_bar;
    /// <summary>
    /// Fraction of health left, recomputed every frame before it is clamped into the bar's x scale.
    /// </summary>
    float Hp_Ui_bar;
    public GameObject Hp_Behit;
    int Behit_Hitrate_temp;
    int Behit_Crit_temp;

    //死亡状态
    bool Dead;
    /// <summary>
    /// Seconds spent dead; rewards and destruction wait until it reaches 2.
    /// </summary>
    float Dead_timer;
    public Animator Npc_Animator;
    int Attack;


    /// <summary>
    /// Seconds since the last attack, compared against HitCd_temp, which is rerolled to 3 or 4
    /// after each attack.
    /// </summary>
    float HitCd;
    int HitCd_temp;
    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Set after the first dead frame so the blood and the NPC spawn happen once and not every
    /// frame of the two-second wait.
    /// </summary>
    bool NpcSC;
    public GameObject Hit_effect;
    public GameObject HitFire_effect;


    public GameObject HitDian;
    /// <summary>
    /// Attack target chosen on map 1: 1 is the player and 2 is the warrior.
    /// </summary>
    int Hit_temp;

    public GameObject Hit_WarriorDian;
    public GameObject Hit_WarriorFuBen_Dian;

    //NPC说话 
    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    //NPC品质特效
    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;

    //提示获得
    public GameObject Tip_huode;
    void Start()
    {
        // A roll of 1 to 100 maps to a tier: 1–67 gives tier 1 (67%), 68–87 tier 2 (20%), 88–97
        // tier 3 (10%), 98–100 tier 4 (3%).
        SLv_temp = UnityEngine.Random.Range(1, 101);
        Lv_temp = UnityEngine.Random.Range(1, 101);
        Name = "魔剑士";
        Name_label.GetComponent<TextMesh>().text = "Lv."+Lv_temp+" "+Name;
        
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
        // Each tier gets its own name colour, and the three effect sprites are shown or hidden by
        // setting their alpha to 1 or 0; tier 4 shows two of them together.
        switch (SLv)
        {
            case 1:
                Name_label.GetComponent<TextMesh>().color = new Color(1, 1, 1, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 2:
                Name_label.GetComponent<TextMesh>().color = new Color(0f/255f, 204f/255f, 51f/255f, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 3:
                Name_label.GetComponent<TextMesh>().color = new Color(255f/255f, 204f/255f, 0f/255f);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 4:
                Name_label.GetComponent<TextMesh>().color = new Color(255f/255f, 0f/255f, 0.7f);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                break;
        }

        // Example: level 10 at tier 2 gives HpMax 150·10·4+199 = 6199 and Attack 32·10·4+38 =
        // 1318.
        HpMax = (150 * Lv_temp * SLv * SLv) + 199;
        Hp = HpMax;
        Attack = (32 *Lv_temp * SLv * SLv) + 38;
        HitCd_temp = UnityEngine.Random.Range(3, 5);

        // The inspector value of this field is replaced by a scene lookup by name, which is what
        // the dungeon-map attack branch aims at.
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
    }
    void Update()
    {
        // Cast to float so that integer division does not truncate the ratio to 0 or 1.
        Hp_Ui_bar = (float)Hp / (float)HpMax;
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
        //死亡
        if (Hp <= 0)
        {
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            Destroy(GetComponent<BoxCollider2D>());
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            if (NpcSC == false)
            {
                // A new NPC is spawned at this position only while Game.Hero_13 is positive.
                if(Game.Hero_13 > 0)
                    Instantiate(NPC, transform.position, transform.rotation);
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }
            Dead_timer += Time.deltaTime;
            // The two-second delay lets the death animation play before rewards are paid and the
            // object is removed.
            if (Dead_timer >= 2)
            {
                //击杀后增加金币和灵魂
                switch (SLv)
                {
                    case 1:
                        // The gold product is truncated to an int; at tier 1 with level 10, this
                        // adds (int)(3 · Game.GOLD_JC).
                        Game.Gold += (int)((0.3 * Lv_temp) * Game.GOLD_JC);
                        AppStore.Soul += 1;
                        Game.Hero_QT += 1;
                        break;
                    case 2:
                        Game.Gold += (int)((1 * Lv_temp) * Game.GOLD_JC);
                        AppStore.Soul += 2;
                        Game.Hero_BY += 1;
                        break;
                    case 3:
                        Game.Gold += (int)((30 * Lv_temp) * Game.GOLD_JC);
                        AppStore.Soul += 5;
                        Game.Hero_HJ += 1;
                        break;
                    case 4:
                        Game.Gold += (int)((100 * Lv_temp) * Game.GOLD_JC);
                        AppStore.Soul += 20;
                        Game.Hero_CS += 1;
                        break;
                }
                Instantiate(Soul_effect, transform.position, transform.rotation);
                // One unit is taken from the Game.Hero counter that matches the current Game.Fuben
                // value; values outside 1 to 13 change none of them.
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
                }
                // Experience is 38·level·tier²·EXP_JC, truncated. On map 1, every warrior with
                // Battle 1 and Dead 0 gets the full amount and does not share it. Maps 2 to 7
                // credit one warrior each, and map 0 credits none.
                switch (Game.Map_Mun)
                {
                    case 0:
                        break;
                    case 1:
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                            Warrior_DevilMaid.Exp += (int)((38 * Lv_temp * SLv * SLv) * Game.EXP_JC);
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                            Warrior_DragonLady.Exp += (int)((38 * Lv_temp * SLv * SLv) * Game.EXP_JC);
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                            Warrior_DarkSwordsman.Exp += (int)((38 * Lv_temp * SLv * SLv) * Game.EXP_JC);
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                            Warrior_Baphomet.Exp += (int)((38 * Lv_temp * SLv * SLv) * Game.EXP_JC);
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                            Warrior_Dullahan.Exp += (int)((38 * Lv_temp * SLv * SLv) * Game.EXP_JC);
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                            Warrior_LionKing.Exp += (int)((38 * Lv_temp * SLv * SLv) * Game.EXP_JC);
                        break;
                    case 2:
                        Warrior_DevilMaid.Exp += (int)((38 * Lv_temp * SLv * SLv)*Game.EXP_JC);
                        break;
                    case 3:
                        Warrior_DragonLady.Exp += (int)((38 * Lv_temp * SLv * SLv)*Game.EXP_JC);
                        break;
                    case 4:
                        Warrior_DarkSwordsman.Exp += (int)((38 * Lv_temp * SLv * SLv)*Game.EXP_JC);
                        break;
                    case 5:
                        Warrior_Baphomet.Exp += (int)((38 * Lv_temp * SLv * SLv)*Game.EXP_JC);
                        break;
                    case 6:
                        Warrior_Dullahan.Exp += (int)((38 * Lv_temp * SLv * SLv)*Game.EXP_JC);
                        break;
                    case 7:
                        Warrior_LionKing.Exp += (int)((38 * Lv_temp * SLv * SLv)*Game.EXP_JC);
                        break;
                }
                Instantiate(Tip_huode, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        //主动攻击
        if (Dead == false)
        {
            // On map 1 the threshold is cut by half a second, so attacks come every 2.5 or 3.5
            // seconds instead of 3 or 4.
            if (Game.Map_Mun == 1)
            {
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp - 0.5f)
                {
                    Npc_Animator.Play("Hit");
                    // Attack, crit and hit-rate values go into static Game fields when each attack
                    // starts; the enemy's level is used as both its crit and its hit rate.
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    // Without a warrior the target is always the player; with one, Random.Range(1,
                    // 3) picks 1 or 2 with equal odds.
                    if (WARRIOR_Csys.HaveWarrior == false)
                    {
                        Hit_temp = 1;
                    }
                    if (WARRIOR_Csys.HaveWarrior == true)
                    {
                        Hit_temp = UnityEngine.Random.Range(1, 3);
                    }
                    if (Hit_temp == 1)
                    {
                        Instantiate(Hit_effect, Player.Hit_PlayerDian, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, transform.position, transform.rotation);
                        // The cooldown resets only inside a branch that fired; Hit_temp is always
                        // 1 or 2 here, so one of them always does.
                        HitCd = 0;
                        HitCd_temp = UnityEngine.Random.Range(3, 5);
                    }
                    if (Hit_temp == 2)
                    {
                        Instantiate(Hit_effect, Hit_WarriorDian.transform.position, Hit_effect.transform.rotation);
                        Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                        Instantiate(Say_Hit, transform.position, transform.rotation);
                        HitCd = 0;
                        HitCd_temp = UnityEngine.Random.Range(3, 5);
                    }
                }
            }
            // Map 0 has no attack branch, so enemies there never attack.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                HitCd += Time.deltaTime;
                if (HitCd >= HitCd_temp)
                {
                    Npc_Animator.Play("Hit");
                    Game.Npc_Attack_temp = Attack;
                    Game.Npc_Crit = Lv_temp;
                    Game.Npc_Hitrate = Lv_temp;
                    Instantiate(Hit_effect, Hit_WarriorFuBen_Dian.transform.position, Hit_effect.transform.rotation);
                    Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);
                    Instantiate(Say_Hit, transform.position, transform.rotation);
                    HitCd = 0;
                    HitCd_temp = UnityEngine.Random.Range(3, 5);
                }
            }
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Hit roll of 0 to 100 (101 values): the attack lands when the roll is at or below
        // Player.Hitrate. A second roll at or below Player.Crit deals 1.5 times damage, truncated;
        // an Attack_temp of 25 crits for 37.
        if (other.tag == "PlayerHit")
        {
            Npc_Animator.Play("BeHit");
            Instantiate(Say_BeHit, transform.position, transform.rotation);
            Behit_Hitrate_temp = UnityEngine.Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = UnityEngine.Random.Range(0, 101);
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp = Hp - Player.Attack_temp;
                    // The shared popup text and code (0 normal, 1 crit, 3 miss, 2 heal) are set
                    // before Hp_Behit is spawned.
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
        // Resolves like a player hit, but reads hit rate, crit and attack from the static Game
        // warrior fields.
        if (other.tag == "WarriorHit")
        {
            Npc_Animator.Play("BeHit");
            Behit_Hitrate_temp = UnityEngine.Random.Range(0, 101);
            Instantiate(Say_BeHit, transform.position, transform.rotation);
            if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
            {
                Behit_Crit_temp = UnityEngine.Random.Range(0, 101);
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
            // An NpcHit trigger heals by Game.Npc_Attack_temp, the value that attacking NPCs also
            // write, and is clamped so Hp never goes above HpMax.
            Hp = Mathf.Clamp(Hp + Game.Npc_Attack_temp, 0, HpMax);
            HP_BeHit.BeHit = "+" + Game.Npc_Attack_temp.ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
    }

}

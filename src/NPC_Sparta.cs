/*
 * Runs one enemy. At spawn it rolls a random level and scales its hp and attack from that level
 * and Game.Fuben. Each frame it resizes the hp bar, attacks on a random cooldown, and handles
 * death once Hp reaches zero. OnTriggerEnter2D lowers or raises the shared Hp field, and the next
 * Update acts on the new value. Attacks do no damage here: they publish Game.Npc_Attack_temp,
 * Npc_Crit and Npc_Hitrate and spawn effect prefabs at a target point. On death it waits two
 * seconds, then pays out gold, soul and experience and destroys itself.
 */
using UnityEngine;

public class NPC_Sparta : MonoBehaviour
{

    //boss属性
    private int Lv_temp;
    /// <summary>
    /// Set to 4 in Start and always used squared, so it multiplies the hp, attack and experience
    /// formulas by 16.
    /// </summary>
    private int SLv;
    private string Name;

    //boss2名字
    public GameObject Name_label;

    //boss3生命值
    private int Hp;
    /// <summary>
    /// Fixed after Start; it is the divisor for the hp bar and the upper bound when an NpcHit
    /// heals.
    /// </summary>
    private int HpMax;
    public GameObject Hp_bar;
    private float Hp_Ui_bar;
    public GameObject Hp_Behit;

    //boss4伤害
    private int Behit_Hitrate_temp;
    /// <summary>
    /// Holds the second 0..100 roll of a landed hit, which decides whether the hit is a critical.
    /// </summary>
    private int Behit_Crit_temp;

    //boss5攻击方式
    private bool Dead;
    /// <summary>
    /// Counts up only while Hp is at or below zero; at two seconds the reward and destroy step
    /// runs.
    /// </summary>
    private float Dead_timer;
    public Animator Npc_Animator;
    private int Attack;
    /// <summary>
    /// Seconds since the last attack. It is compared against HitCd_temp, a whole number from 3 to
    /// 5.
    /// </summary>
    private float HitCd;
    private int HitCd_temp;
    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Keeps the death spawns to a single time, because the death branch repeats every frame until
    /// the object is destroyed.
    /// </summary>
    private bool NpcSC;
    public GameObject Hit_effect1;
    public GameObject Hit_effect2;
    public GameObject HitFire_effect1;
    public GameObject HitFire_effect2;
    public GameObject HitDian;
    /// <summary>
    /// Chooses the target of an attack on Map_Mun 1: 1 aims at Player.Hit_PlayerDian and 2 aims at
    /// Hit_WarriorDian.
    /// </summary>
    private int Hit_temp;
    public GameObject Hit_WarriorDian;
    /// <summary>
    /// Looked up by scene name in Start rather than assigned in the inspector; only attacks on maps
    /// other than 0 and 1 read it.
    /// </summary>
    private GameObject Hit_WarriorFuBen_Dian;
    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    //特效
    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    //获得提示
    public GameObject Tip_huode;

    //攻击状态
    private int Hit_Mun;
    /// <summary>
    /// Stays true for about one second after an attack; while it is set, hits taken skip the BeHit
    /// animation and taunt.
    /// </summary>
    private bool Hiting;
    private float Hit_timer;

    void Start()
    {

        // The int overload of Random.Range excludes its maximum, so the level is 1 to 100.
        Lv_temp = Random.Range(1, 101);
        Name = "耶斯提杰战士";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        SLv = 4;
        Name_label.GetComponent<TextMesh>().color = new Color(1, 0, 0.7f, 1);
        BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        // Example with Fuben 2 and level 50: 9990*2*2 = 39960 plus 1100*50*4*4 = 880000 gives
        // HpMax 919960. Attack is 35*4 + 20*50*16 = 16140.
        HpMax = 9990 * Game.Fuben * Game.Fuben + 1100 * Lv_temp * SLv * SLv;
        Hp = HpMax;
        Attack = 35 * Game.Fuben * Game.Fuben + 20 * Lv_temp * SLv * SLv;
        // First cooldown of 3, 4 or 5 seconds; every attack rerolls it.
        HitCd_temp = Random.Range(3, 6);
        Hit_Mun = Random.Range(1, 3);
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");

    }

    void Update()
    {
        //boss生命条
        Hp_Ui_bar = (float)Hp / (float)HpMax;
        // The clamp keeps the bar scale between 0 and 1, since a hit can push Hp below zero before
        // the death branch resets it.
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);

        //boss血量为0时死亡
        if (Hp <= 0)
        {
            // From here on, the branch runs on every frame until Destroy takes effect. Setting
            // Dead stops the attack logic below, and removing the collider stops further trigger
            // hits.
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            Destroy(GetComponent<BoxCollider2D>());
            //隐藏特效
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            //二阶变身
            if (!NpcSC)
            {
                if (Game.Hero_13 > 0)
                {
                    // The NPC prefab is spawned at death only when Game.Hero_13 is above zero;
                    // Blood is always spawned.
                    Instantiate(NPC, transform.position, transform.rotation);
                }
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }
            //死亡2秒后奖励玩家并销毁自身
            Dead_timer += Time.deltaTime;
            if (Dead_timer >= 2)
            {
                //击杀奖励
                Game.Gold += (int)(200 * Lv_temp * Game.GOLD_JC);
                AppStore.Soul += 50;
                Game.Hero_CS += 1;
                Instantiate(Soul_effect, transform.position, transform.rotation);

                // Takes one from the Hero counter that matches Game.Fuben 1 to 13; any other value
                // leaves all counters alone.
                switch (Game.Fuben)
                {
                    case 1:
                        {
                            Game.Hero_1 -= 1;
                        }
                        break;
                    case 2:
                        {
                            Game.Hero_2 -= 1;
                        }
                        break;
                    case 3:
                        {
                            Game.Hero_3 -= 1;
                        }
                        break;
                    case 4:
                        {
                            Game.Hero_4 -= 1;
                        }
                        break;
                    case 5:
                        {
                            Game.Hero_5 -= 1;
                        }
                        break;
                    case 6:
                        {
                            Game.Hero_6 -= 1;
                        }
                        break;
                    case 7:
                        {
                            Game.Hero_7 -= 1;
                        }
                        break;
                    case 8:
                        {
                            Game.Hero_8 -= 1;
                        }
                        break;
                    case 9:
                        {
                            Game.Hero_9 -= 1;
                        }
                        break;
                    case 10:
                        {
                            Game.Hero_10 -= 1;
                        }
                        break;
                    case 11:
                        {
                            Game.Hero_11 -= 1;
                        }
                        break;
                    case 12:
                        {
                            Game.Hero_12 -= 1;
                        }
                        break;
                    case 13:
                        {
                            Game.Hero_13 -= 1;
                        }
                        break;
                }
                // Map_Mun 0 gives no experience. Map_Mun 1 pays each warrior whose Battle is 1 and
                // Dead is 0. Values 2 to 7 each pay one fixed warrior with no check. Example:
                // level 50 with EXP_JC 1 gives 100*50*16 = 80000.
                switch (Game.Map_Mun)
                {
                    case 0:
                        {
                        }
                        break;
                    case 1:
                        {
                            if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                            {
                                Warrior_DevilMaid.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                            }
                            if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                            {
                                Warrior_DragonLady.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                            }
                            if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                            {
                                Warrior_DarkSwordsman.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                            }
                            if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                            {
                                Warrior_Baphomet.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                            }
                            if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                            {
                                Warrior_Dullahan.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                            }
                            if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                            {
                                Warrior_LionKing.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                            }
                        }
                        break;
                    case 2:
                        {
                            Warrior_DevilMaid.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    case 3:
                        {
                            Warrior_DragonLady.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    case 4:
                        {
                            Warrior_DarkSwordsman.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    case 5:
                        {
                            Warrior_Baphomet.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    case 6:
                        {
                            Warrior_Dullahan.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                    case 7:
                        {
                            Warrior_LionKing.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;
                }
                Instantiate(Tip_huode, transform.position, transform.rotation);
                // Destroying the object ends Update, so the reward block runs only once.
                Destroy(gameObject);
            }
        }

        //boss攻击方式
        if (!Dead)
        {

            // On Map_Mun 1 an attack can hit the player or a warrior. On Map_Mun 0 neither attack
            // branch runs, so the enemy never attacks.
            if (Game.Map_Mun == 1)
            {

                HitCd += Time.deltaTime;


                // The float timer is compared against the int threshold, so attacks come 3, 4 or 5
                // seconds apart.
                if (HitCd >= HitCd_temp)
                {
                    Hiting = true;


                    switch (Hit_Mun)
                    {
                        case 1:
                            {
                                Npc_Animator.Play("Hit1");
                                // With no warrior present the target is always the player.
                                // Otherwise Random.Range(1, 3) gives an even split between 1 and
                                // 2.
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
                                    // Attack 1 publishes the base attack with a fixed 30 crit and
                                    // 70 hit rate. The code that applies these values to the
                                    // target is not in this class.
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    // Resetting the timer and rerolling both the cooldown and the
                                    // next attack keeps each attack to a single firing per
                                    // cooldown.
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                                if (Hit_temp == 2)
                                {
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                            }
                            break;
                        case 2:
                            {
                                Npc_Animator.Play("Hit2");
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
                                    // Attack 2 doubles the published attack. When it targets the
                                    // player, it also spawns a fire effect at HitDian.
                                    Game.Npc_Attack_temp = Attack * 2;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect2, Player.Hit_PlayerDian, Hit_effect2.transform.rotation);
                                    Instantiate(HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                                if (Hit_temp == 2)
                                {
                                    Game.Npc_Attack_temp = Attack * 2;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 70;
                                    Instantiate(Hit_effect2, Hit_WarriorDian.transform.position, Hit_effect2.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                }
                            }
                            break;
                    }
                }
            }
            // Every map other than 0 and 1 aims at the point found in Start. A scene without that
            // object would leave the field null.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                HitCd += Time.deltaTime;


                if (HitCd >= HitCd_temp)
                {
                    Hiting = true;


                    switch (Hit_Mun)
                    {
                        case 1:
                            {
                                Npc_Animator.Play("Hit1");
                                Game.Npc_Attack_temp = Attack;
                                // On these maps attack 1 uses the enemy level, from 1 to 100, as
                                // both crit and hit rate, while attack 2 keeps the fixed 30 and
                                // 70.
                                Game.Npc_Crit = Lv_temp;
                                Game.Npc_Hitrate = Lv_temp;
                                Instantiate(Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
                                Instantiate(Say_Hit, transform.position, transform.rotation);
                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);
                            }
                            break;
                        case 2:
                            {
                                Npc_Animator.Play("Hit2");
                                Game.Npc_Attack_temp = Attack * 2;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 70;
                                Instantiate(Hit_effect2, Hit_WarriorFuBen_Dian.transform.position, Hit_effect2.transform.rotation);
                                Instantiate(HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
                                Instantiate(Say_Hit, transform.position, transform.rotation);
                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);
                            }
                            break;
                    }
                }
            }
        }

        // Clears Hiting one second after an attack; the elapsed time is not carried over.
        if (Hiting)
        {
            Hit_timer += Time.deltaTime;
            if (Hit_timer >= 1)
            {
                Hiting = false;
                Hit_timer = 0;
            }
        }
    }


    /// <summary>
    /// Damage from player and warrior hits uses the same two-roll scheme with different stats,
    /// while NpcHit heals instead.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "PlayerHit")
        {
            if (!Hiting)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }
            // The roll is 0 to 100 inclusive and the hit lands when it is at or below
            // Player.Hitrate. A hit rate of 70 therefore lands on 71 of 101 outcomes.
            Behit_Hitrate_temp = Random.Range(0, 101);

            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                // This check and the next are complementary, so a landed hit is exactly one of
                // normal or critical.
                if (Behit_Crit_temp > Player.Crit)
                {
                    // No clamp is applied here. A negative Hp is set back to zero by the death
                    // branch in the next Update.
                    Hp = Hp - Player.Attack_temp;
                    // The shared text and code are set before Hp_Behit is spawned below. Codes
                    // used in this class are 0 for normal, 1 for critical, 2 for heal and 3 for
                    // miss.
                    HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
                    HP_BeHit.temp = 0;
                }
                if (Behit_Crit_temp <= Player.Crit)
                {
                    // A critical deals 1.5 times the attack, truncated. For example, 101 becomes
                    // 151.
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

        // Same scheme as the player branch, but the hit rate, crit and attack come from the Game
        // warrior statics.
        if (other.tag == "WarriorHit")
        {
            if (!Hiting)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }
            Behit_Hitrate_temp = Random.Range(0, 101);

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
            // Heals by 1.5 times the published NPC attack and clamps Hp to the range 0 to HpMax.
            // The popup shows the full amount, so an attack of 1000 shows +1500 even near full hp.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
            HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
    }
}

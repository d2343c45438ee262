/*
 * Runs one spawned enemy for its whole life. On start it rolls a level from 1 to 100 and derives
 * health and attack from that level and the static Game.Fuben. Each frame it scales the health bar
 * and counts down an attack cooldown; an attack hits nothing directly but writes attack, crit and
 * hit-rate values into static Game fields and spawns effect prefabs at target points. Trigger hits
 * tagged PlayerHit, WarriorHit or NpcHit lower or raise its health. Once health reaches zero, a
 * two-second death sequence pays out rewards, clears the static Npc.heroing flag that Start set,
 * and destroys the object.
 */
using UnityEngine;

public class NPC_Sorcerer : MonoBehaviour
{
    /// <summary>
    /// Level rolled in Start; Random.Range with int bounds excludes the upper bound, so 1 to 100.
    /// It feeds health, attack, gold, experience and, on maps other than 0 and 1, the crit value of
    /// the normal attack.
    /// </summary>
    private int Lv_temp;
    /// <summary>
    /// Set to 4 in Start and always squared in the formulas, so every level term is multiplied by
    /// 16.
    /// </summary>
    private int SLv;
    private string Name;
    public GameObject Name_label;

    private int Hp;                                 //血量
    private int HpMax;                              //最大血量
    public GameObject Hp_bar;

    /// <summary>
    /// Health fraction from 0 to 1, recomputed every frame for the bar's x scale.
    /// </summary>
    private float Hp_Ui_bar;

    public GameObject Hp_Behit;
    /// <summary>
    /// Rolls of 0 to 100 inclusive, reused by each trigger branch for the hit check and then the
    /// crit check.
    /// </summary>
    private int Behit_Hitrate_temp;
    private int Behit_Crit_temp;

    /// <summary>
    /// Set once health reaches zero and never reset; it stops all attack logic.
    /// </summary>
    private bool Dead;
    private float Dead_timer;

    public Animator Npc_Animator;

    private int Attack;

    /// <summary>
    /// Seconds since the last attack; an attack fires when it reaches HitCd_temp, which is
    /// re-rolled to 3, 4 or 5 after each attack.
    /// </summary>
    private float HitCd;
    private int HitCd_temp;

    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;

    /// <summary>
    /// Keeps the NPC and Blood spawns to one, because the death branch runs on every frame for two
    /// seconds.
    /// </summary>
    private bool NpcSC;

    public GameObject Hit_effect1;
    public GameObject Hit_effect2;

    public GameObject HitFire_effect1;
    public GameObject HitFire_effect2;
    public GameObject HitDian;
    public GameObject HitFire_effect;
    /// <summary>
    /// On map 1, 1 aims the normal attack at the player only and 2 also at Hit_WarriorDian; it is
    /// only 2 when WARRIOR_Csys.HaveWarrior is true.
    /// </summary>
    private int Hit_temp;
    public GameObject Hit_WarriorDian;
    /// <summary>
    /// Found by scene object name in Start and used as the target point of the normal attack on
    /// maps other than 0 and 1.
    /// </summary>
    private GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_BeHit;


    public GameObject Say_Hit;

    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    public GameObject Tip_huode;

    public GameObject herocome;

    /// <summary>
    /// Picks the next attack: 1 for the normal attack, 2 for the heavy one.
    /// </summary>
    private int Hit_Mun;
    /// <summary>
    /// True for about one second after an attack starts, which stops trigger hits from playing the
    /// BeHit animation and speech over it.
    /// </summary>
    private bool Hiting;
    private float Hit_timer;

    void Start()
    {
        // Spawns the herocome prefab at this enemy's position when it appears.
        Instantiate(herocome, this.transform.position, this.transform.rotation);
        Lv_temp = Random.Range(1, 101);

        Name = "魔导士";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        SLv = 4;
        Name_label.GetComponent<TextMesh>().color = new Color(1, 0f, 0.7f, 1);
        BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        // Example with Game.Fuben 1 and level 50: 12990 + 2800 × (50 × 16) = 12990 + 2240000 =
        // 2252990.
        HpMax = 12990 * Game.Fuben * Game.Fuben + 2800 * (Lv_temp * SLv * SLv);             //计算血量
        Hp = HpMax;

        // Same example: 35 + 22 × 800 = 17635.
        Attack = 35 * Game.Fuben * Game.Fuben + 22 * (Lv_temp * SLv * SLv);    //计算攻击力

        HitCd_temp = Random.Range(3, 6);

        // Random.Range(1, 3) yields only 1 or 2, matching the two attack cases.
        Hit_Mun = Random.Range(1, 3);

        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");

        // Stays true while this enemy is alive and is cleared just before it destroys itself.
        Npc.heroing = true;
    }


    void Update()
    {

        // Both casts are needed; integer division would give 0 for any health below the maximum.
        Hp_Ui_bar = (float)Hp / (float)HpMax;  //UI显示血量
        // The clamp keeps the bar in 0 to 1 in the frame where health has gone negative, since Hp
        // is only reset to 0 below.
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);


        // Runs on every frame from death until the timer reaches two seconds, so each step here
        // has to be safe to repeat.
        if (Hp <= 0)
        {
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            // Removing the collider stops any further trigger damage or healing during the death
            // sequence.
            Destroy(this.GetComponent<BoxCollider2D>());
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

            if (NpcSC == false)
            {
                // The NPC prefab is spawned only while Game.Hero_13 is above zero.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, this.transform.position, this.transform.rotation);
                }
                Instantiate(Blood, this.transform.position, this.transform.rotation);
                NpcSC = true;
            }


            // The timer grows inside the condition; everything in this block runs once, on the
            // frame it passes two seconds, and ends with Destroy.
            if ((Dead_timer = Dead_timer + Time.deltaTime) >= 2)
            {
                // The product is truncated to int; level 50 with a GOLD_JC of 1.5 gives 15000
                // gold.
                Game.Gold = Game.Gold + (int)(200 * Lv_temp * Game.GOLD_JC);
                AppStore.Soul = AppStore.Soul + 300;
                Game.Hero_CS = Game.Hero_CS + 1;
                Instantiate(Soul_effect, this.transform.position, this.transform.rotation);

                // Lowers the counter matching the current Game.Fuben from 1 to 13; any other value
                // changes no counter.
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


                // Map 0 grants no experience. Map 1 rewards each listed warrior whose Battle is 1
                // and Dead is 0, and maps 2 to 7 each reward one fixed warrior with no check. The
                // reward is 1000 × level × 16 × EXP_JC, so level 50 with EXP_JC 1 gives 800000.
                switch (Game.Map_Mun)
                {
                    case 0:

                        break;

                    case 1:
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                        {
                            Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                        {
                            Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                        {
                            Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                        {
                            Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                        {
                            Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                        {
                            Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        }
                        break;

                    case 2:
                        Warrior_DevilMaid.Exp = Warrior_DevilMaid.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;

                    case 3:
                        Warrior_DragonLady.Exp = Warrior_DragonLady.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;

                    case 4:
                        Warrior_DarkSwordsman.Exp = Warrior_DarkSwordsman.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;

                    case 5:
                        Warrior_Baphomet.Exp = Warrior_Baphomet.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;

                    case 6:
                        Warrior_Dullahan.Exp = Warrior_Dullahan.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;

                    case 7:
                        Warrior_LionKing.Exp = Warrior_LionKing.Exp + (int)(1000 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;


                }

                Npc.heroing = false;


                Instantiate(Tip_huode, this.transform.position, this.transform.rotation);

                Destroy(gameObject);
            }

        }

        // The death branch above sets Dead in the same frame, so a sorcerer killed this frame
        // never starts an attack.
        if (Dead == false)
        {

            if (Game.Map_Mun == 1)
            {
                // On map 0 neither attack branch runs, so the cooldown never advances and this
                // enemy never attacks there.
                if ((HitCd = HitCd + Time.deltaTime) >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            Npc_Animator.Play("Hit1");

                            // Without a warrior only the player is targeted; with one, targeting
                            // the warrior too is a 50/50 roll.
                            if (WARRIOR_Csys.HaveWarrior == false)
                            {
                                Hit_temp = 1;
                            }

                            if (WARRIOR_Csys.HaveWarrior == true)
                            {
                                Hit_temp = Random.Range(1, 3);
                            }

                            if (Hit_temp == 1)
                            {
                                // These static values are all that carry the attack; they stay in
                                // place until another attack writes over them.
                                Game.Npc_Attack_temp = Attack;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 90;
                                Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
                                Instantiate(HitFire_effect1, HitFire_effect1.transform.position, HitFire_effect1.transform.rotation);
                                Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);

                                Instantiate(Say_Hit, this.transform.position, this.transform.rotation);

                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);


                            }

                            if (Hit_temp == 2)
                            {
                                Game.Npc_Attack_temp = Attack;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 90;
                                Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
                                Instantiate(Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
                                Instantiate(HitFire_effect1, HitFire_effect1.transform.position, HitFire_effect1.transform.rotation);
                                Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);

                                Instantiate(Say_Hit, this.transform.position, this.transform.rotation);

                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);

                            }



                            break;


                        case 2:
                            Npc_Animator.Play("Hit2");

                            // The heavy attack publishes five times the attack with crit 50 and
                            // hit rate 100, and spawns no Hit_effect1 at a target point.
                            Game.Npc_Attack_temp = Attack * 5;
                            Game.Npc_Crit = 50;
                            Game.Npc_Hitrate = 100;
                            Instantiate(HitFire_effect2, HitFire_effect2.transform.position, HitFire_effect2.transform.rotation);
                            Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);

                            Instantiate(Say_Hit, this.transform.position, this.transform.rotation);

                            HitCd = 0;
                            HitCd_temp = Random.Range(3, 6);
                            Hit_Mun = Random.Range(1, 3);

                            break;

                    }

                }
            }

            // Any map other than 0 and 1 uses the Hit_WarriorFuBen_Dian target, and the normal
            // attack's crit equals the level, so a level 100 enemy publishes a crit of 100.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                if ((HitCd = HitCd + Time.deltaTime) >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            Npc_Animator.Play("Hit1");

                            Game.Npc_Attack_temp = Attack;
                            Game.Npc_Crit = Lv_temp;
                            Game.Npc_Hitrate = 90;
                            Instantiate(Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
                            Instantiate(HitFire_effect1, HitFire_effect1.transform.position, HitFire_effect1.transform.rotation);
                            Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);

                            Instantiate(Say_Hit, this.transform.position, this.transform.rotation);

                            HitCd = 0;
                            HitCd_temp = Random.Range(3, 6);
                            Hit_Mun = Random.Range(1, 3);



                            break;


                        case 2:
                            Npc_Animator.Play("Hit2");

                            Game.Npc_Attack_temp = Attack * 5;
                            Game.Npc_Crit = 50;
                            Game.Npc_Hitrate = 100;
                            Instantiate(HitFire_effect2, HitFire_effect2.transform.position, HitFire_effect2.transform.rotation);
                            Instantiate(HitFire_effect, HitDian.transform.position, HitFire_effect.transform.rotation);

                            Instantiate(Say_Hit, this.transform.position, this.transform.rotation);

                            HitCd = 0;
                            HitCd_temp = Random.Range(3, 6);
                            Hit_Mun = Random.Range(1, 3);

                            break;

                    }

                }
            }


        }

        // Hit_timer counts only while Hiting is true and resets with it, giving each attack about
        // one second of protection from BeHit animations.
        if (Hiting == true)
        {
            if ((Hit_timer = Hit_timer + Time.deltaTime) >= 1)
            {
                Hiting = false;
                Hit_timer = 0;
            }
        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "PlayerHit")
        {
            if (Hiting == false)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);

            }


            // A hit lands when the roll is at or below Player.Hitrate, so a rate of 90 hits on 91
            // of the 101 possible rolls.
            Behit_Hitrate_temp = Random.Range(0, 101);

            if (Behit_Hitrate_temp <= Player.Hitrate)
            {

                Behit_Crit_temp = Random.Range(0, 101);

                // The second roll picks exactly one of the two damage branches, a normal hit above
                // Player.Crit and a critical hit at or below it.
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp = Hp - Player.Attack_temp;
                    // HP_BeHit.BeHit and HP_BeHit.temp are set before the Hp_Behit prefab is
                    // spawned below; temp is 0 for a normal hit, 1 for a critical, 2 for healing
                    // and 3 for a miss.
                    HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
                    HP_BeHit.temp = 0;

                }


                if (Behit_Crit_temp <= Player.Crit)
                {
                    // Critical damage is 1.5 times the attack, truncated, so an attack of 101
                    // deals 151.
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

            Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);

        }


        // Same rolls as the player branch, but against the static Game.Warrior values.
        if (other.tag == "WarriorHit")
        {

            if (Hiting == false)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, this.transform.position, this.transform.rotation);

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

            Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);

        }

        if (other.tag == "NpcHit")
        {
            // An NpcHit heals 1.5 times the last published Game.Npc_Attack_temp, clamped to the
            // range 0 to HpMax; a value of 1000 restores 1500.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
            HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, this.transform.position, this.transform.rotation);

        }
    }
}

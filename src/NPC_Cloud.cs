/*
 * Drives one enemy unit. Start rolls a level from 1 to 100 and derives max HP and attack from it
 * and from Game.Fuben. Update then redraws the HP bar, runs a timed attack loop while the unit is
 * alive, and plays the death sequence and pays out rewards once HP reaches zero. Attacks deal no
 * damage in this class: they write damage, crit and hit rate into the shared Game.Npc_Attack_temp,
 * Game.Npc_Crit and Game.Npc_Hitrate fields and spawn effects at a target point. Incoming damage
 * and healing arrive through OnTriggerEnter2D by collider tag, which changes Hp and publishes the
 * popup text through HP_BeHit before spawning Hp_Behit.
 */
using UnityEngine;

public class NPC_Cloud : MonoBehaviour {

    /// <summary>
    /// Level rolled in Start, 1 to 100; it feeds HP, attack, gold and experience, and in the
    /// lower-layer first attack it is also sent as crit and hit rate.
    /// </summary>
    int Lv_temp;
    /// <summary>
    /// Squared in the HP, attack and experience formulas; Start fixes it at 4, so it contributes a
    /// factor of 16.
    /// </summary>
    int SLv;
    string Name;
    public GameObject Name_label;
    int Hp;//hp
    int HpMax;
    public GameObject Hp_bar;
    float Hp_Ui_bar;
    public GameObject Hp_Behit;
    int Behit_Hitrate_temp;
    int Behit_Crit_temp;//被击暴击率
    /// <summary>
    /// Set once Hp reaches zero and stops the attack loop; the death branch itself keys on Hp, not
    /// on this flag.
    /// </summary>
    bool Dead;
    float Dead_timer;//死亡计时器
    public Animator Npc_Animator;
    int Attack;
    float HitCd;//攻击CD计时器
    /// <summary>
    /// Whole seconds from 3 to 5, re-rolled after each attack.
    /// </summary>
    int HitCd_temp;//攻击CD时间变量
    public GameObject Soul_effect;
    public GameObject NPC;
    public GameObject Blood;
    /// <summary>
    /// Guards the one-time spawns on death, since the death branch runs on every frame until the
    /// object is destroyed.
    /// </summary>
    bool NpcSC;
    public GameObject Hit_effect1;//攻击特效1
    public GameObject Hit_effect2;//攻击特效2
    public GameObject HitFire_effect1;//攻击火花1
    public GameObject HitFire_effect2;//攻击火花2
    public GameObject HitDian;
    /// <summary>
    /// Camp target choice: 1 is the hero, 2 is the Hit_WarriorDian point.
    /// </summary>
    int Hit_temp;

    public GameObject Hit_WarriorDian;
    /// <summary>
    /// Found by name in Start rather than assigned in the inspector; it is the target point for
    /// every lower-layer attack.
    /// </summary>
    GameObject Hit_WarriorFuBen_Dian;
    public GameObject Say_BeHit;
    public GameObject Say_Hit;
    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    public GameObject Tip_huode;
    /// <summary>
    /// Next attack type: 1 plays Hit1 at base attack, 2 plays Hit2 at double attack; re-rolled
    /// after each attack.
    /// </summary>
    int Hit_Mun;
    bool Hiting;//攻击中
    float Hit_timer;//攻击特效时间

    void Start()
    {
        // Integer Random.Range excludes the upper bound, so the level is 1 to 100.
        Lv_temp = Random.Range(1, 101);
        Name = "降临之子";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        SLv = 4;//调等级

        // Red 1, green 0, blue 0.7, full alpha.
        Name_label.GetComponent<TextMesh>().color = new Color(255f / 255f, 0, 0.7f, 255f / 255f);
        // BY starts hidden by zero alpha while HJ and CS start shown; all three are hidden on
        // death.
        BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        // Example with Game.Fuben 2 and level 10: 9990*4 + 800*10*16 = 39960 + 128000 = 167960.
        HpMax = 9990 * Game.Fuben * Game.Fuben + 800 * Lv_temp * SLv * SLv;
        Hp = HpMax;
        // Same inputs give 35*4 + 24*10*16 = 140 + 3840 = 3980; the second attack type sends
        // double this.
        Attack = 35 * Game.Fuben * Game.Fuben + 24 * Lv_temp * SLv * SLv;
        // The first attack comes after 3 to 5 seconds, and Hit_Mun starts as 1 or 2.
        HitCd_temp = Random.Range(3, 6);
        Hit_Mun = Random.Range(1, 3);
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");

    }


    void Update()
    {
        //img Progess bar
        Hp_Ui_bar = ((float)Hp / (float)HpMax);
        // Only x shrinks; the clamp keeps the scale in range when Hp has gone negative before the
        // death check below resets it to zero.
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0f, 1f), 0.8f, 1);

        //死亡判定
        if (Hp <= 0)
        {
            // This branch repeats every frame until the Destroy at its end; the one-time spawns
            // are gated by NpcSC and the payout by Dead_timer.
            Dead = true;
            Hp = 0;
            Npc_Animator.Play("Dead");
            // Removing the collider stops further trigger hits while the unit is dying.
            Destroy(GetComponent<BoxCollider2D>());
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

            if (!NpcSC)
            {
                // NPC is spawned in place only while Game.Hero_13 is above zero.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);
                }
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }
            // Two seconds after death the rewards are paid and the object is destroyed, so this
            // block runs once.
            if ((Dead_timer += Time.deltaTime) >= 2)
            {
                // Example: level 10 gives 200*10 = 2000 times Game.GOLD_JC, truncated to int.
                Game.Gold += (int)(200 * Lv_temp * Game.GOLD_JC);
                AppStore.Soul += 50;
                Game.Hero_CS++;
                Instantiate(Soul_effect, transform.position, transform.rotation);
                // Decrements the counter matching Game.Fuben from 1 to 13; any other value changes
                // nothing.
                switch (Game.Fuben)
                {
                    case 1: Game.Hero_1--; break;
                    case 2: Game.Hero_2--; break;
                    case 3: Game.Hero_3--; break;
                    case 4: Game.Hero_4--; break;
                    case 5: Game.Hero_5--; break;
                    case 6: Game.Hero_6--; break;
                    case 7: Game.Hero_7--; break;
                    case 8: Game.Hero_8--; break;
                    case 9: Game.Hero_9--; break;
                    case 10: Game.Hero_10--; break;
                    case 11: Game.Hero_11--; break;
                    case 12: Game.Hero_12--; break;
                    case 13: Game.Hero_13--; break;
                }

                // Map_Mun 1 gives experience to every warrior with Battle 1 and Dead 0; values 2
                // to 7 each give it to one warrior without checks; 0 and other values give none.
                // Example: level 10 gives 100*10*16 = 16000 times Game.EXP_JC.
                switch (Game.Map_Mun)
                {
                    case 0: break;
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
                            break;
                        }
                    case 2: Warrior_DevilMaid.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 3: Warrior_DragonLady.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 4: Warrior_DarkSwordsman.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 5: Warrior_Baphomet.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 6: Warrior_Dullahan.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                    case 7: Warrior_LionKing.Exp += (int)(100 * Lv_temp * SLv * SLv * Game.EXP_JC); break;
                }

                Instantiate(Tip_huode, transform.position, transform.rotation);
                // Destroying the object ends the death branch, which is what keeps the rewards
                // from repeating.
                Destroy(gameObject);
            }
        }

        if (!Dead)
        {
            // Each camp attack targets the hero, or, when WARRIOR_Csys.HaveWarrior is true, picks
            // the hero or the warrior point on an even roll.
            if (Game.Map_Mun == 1)//营地
            {
                // HitCd accumulates frame time; when it reaches HitCd_temp an attack fires, and
                // HitCd, HitCd_temp and Hit_Mun are all reset.
                if ((HitCd += Time.deltaTime) >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            Npc_Animator.Play("Hit1");

                            // With no warrior the hero is always the target; otherwise
                            // Random.Range(1, 3) gives 1 or 2.
                            if (WARRIOR_Csys.HaveWarrior == false)
                            {
                                Hit_temp = 1;
                            }
                            if (WARRIOR_Csys.HaveWarrior == true)
                            {
                                Hit_temp = Random.Range(1, 3);
                            }

                            if (Hit_temp == 1)//打英雄
                            {
                                // Values go to the shared Game fields, not to the target; crit 30
                                // and hit rate 70 are fixed in the camp.
                                Game.Npc_Attack_temp = Attack;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 70;
                                // The effect position is read directly from Player.Hit_PlayerDian
                                // rather than through a transform.
                                Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
                                Instantiate(HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
                                Instantiate(Say_Hit, transform.position, transform.rotation);
                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);
                            }

                            if (Hit_temp == 2)//打随机战将
                            {
                                Game.Npc_Attack_temp = Attack;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 70;
                                Instantiate(Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
                                Instantiate(HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
                                Instantiate(Say_Hit, transform.position, transform.rotation);
                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);
                            }

                            break;

                        case 2:
                            Npc_Animator.Play("Hit2");

                            if (WARRIOR_Csys.HaveWarrior == false)
                            {
                                Hit_temp = 1;
                            }
                            if (WARRIOR_Csys.HaveWarrior == true)
                            {
                                Hit_temp = Random.Range(1, 3);
                            }

                            if (Hit_temp == 1)//打英雄
                            {
                                // Hit2 sends double attack, e.g. 3980 becomes 7960.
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

                            if (Hit_temp == 2)//打随机战将
                            {
                                Game.Npc_Attack_temp = Attack * 2;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 70;
                                Instantiate(Hit_effect2, Hit_WarriorDian.transform.position, Hit_effect2.transform.rotation);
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

            // Every Map_Mun other than 0 and 1 takes this branch; attacks go to the
            // Hit_WarriorFuBen_Dian point with no target roll.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)//下层地宫
            {
                if ((HitCd += Time.deltaTime) >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            Npc_Animator.Play("Hit1");
                            Game.Npc_Attack_temp = Attack;
                            // The first attack sends the level as crit and hit rate, e.g. level 10
                            // sends 10 and 10, while the second attack keeps 30 and 70.
                            Game.Npc_Crit = Lv_temp;
                            Game.Npc_Hitrate = Lv_temp;
                            Instantiate(Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);

                            Instantiate(HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
                            Instantiate(Say_Hit, transform.position, transform.rotation);
                            HitCd = 0;
                            HitCd_temp = Random.Range(3, 6);
                            Hit_Mun = Random.Range(1, 3);
                            break;

                        case 2:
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
                            break;
                    }
                }
            }



        }





        if (Hiting)
        {
            // Hiting clears one second after an attack; until then hits still land, but the BeHit
            // animation and line are skipped.
            if ((Hit_timer += Time.deltaTime) >= 1)
            {
                Hiting = false;
                Hit_timer = 0;
            }
        }





    }

    /// <summary>
    /// Three tags are handled: PlayerHit and WarriorHit deal damage from the attacker's stats, and
    /// NpcHit heals.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "PlayerHit")
        {
            // Skipped while attacking, so the BeHit animation does not replace the attack
            // animation.
            if (!Hiting)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }


            // Rolls 0 to 100, and a roll at or below Player.Hitrate hits; a Hitrate of 70 hits on
            // 71 of the 101 values.
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                // A crit roll above Player.Crit is a normal hit; at or below it, the hit is a crit
                // for 1.5 times attack, truncated, e.g. 101 becomes 151.
                Behit_Crit_temp = Random.Range(0, 101);
                if (Behit_Crit_temp > Player.Crit)
                {
                    Hp = Hp - Player.Attack_temp;
                    // In this method temp is 0 for normal damage, 1 for a crit, 2 for a heal and 3
                    // for a miss.
                    HP_BeHit.BeHit = "-" + Player.Attack_temp.ToString();
                    HP_BeHit.temp = 0;
                }
                if (Behit_Crit_temp <= Player.Crit)
                {
                    // Hp may go below zero here; Update sets it to zero and starts the death
                    // sequence.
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
            // Spawned after BeHit and temp are written, on hit and miss alike.
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }

        if (other.tag == "WarriorHit")
        {
            if (!Hiting)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }

            Behit_Hitrate_temp = Random.Range(0, 101);
            // Same rolls as the player branch, but using the shared Game.Warrior_Hitrate,
            // Game.Warrior_Crit and Game.Warrior_Attack_temp.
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
            // Heals by 1.5 times Game.Npc_Attack_temp, the same shared field this class writes
            // when attacking, clamped to 0 to HpMax; e.g. 3980 heals 5970.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
            HP_BeHit.BeHit = "+" + ((int)(Game.Npc_Attack_temp * 1.5)).ToString();
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }



    }



}

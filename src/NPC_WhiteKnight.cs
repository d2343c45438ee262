/*
 * Runs a white knight enemy. Start rolls a level from 1 to 100, derives health and attack from
 * that level and from Game.Fuben, and sets Npc.heroing. While the knight is alive, each Update
 * redraws the health bar and runs a timed attack loop: it picks one of two skills, writes damage,
 * crit and hit rate into shared Game fields, and spawns the hit effects at a target point.
 * OnTriggerEnter2D rolls hit and crit against the attacker's stats and lowers Hp, or raises it for
 * NpcHit. Once Hp reaches zero, Update plays the death, waits two seconds, pays rewards, updates
 * the shared hero counters and destroys the object.
 */
using UnityEngine;

public class NPC_WhiteKnight : MonoBehaviour {

    //随机等级变量
    int Lv_temp;
    /// <summary>
    /// Fixed tier set to 4 in Start and always used squared, so it multiplies health, attack and
    /// experience by 16.
    /// </summary>
    int SLv;
    string Name;
    /// <summary>
    /// TextMesh that shows "Lv.&lt;level&gt; &lt;name&gt;" above the knight.
    /// </summary>
    public GameObject Name_label;

    //血量变量
    int Hp;
    /// <summary>
    /// Upper bound for healing and the divisor for the health bar; set once in Start.
    /// </summary>
    int HpMax;
    /// <summary>
    /// Scaled on x by the remaining health fraction each frame.
    /// </summary>
    public GameObject Hp_bar;
    float Hp_Ui_bar;
    /// <summary>
    /// Prefab spawned after every hit, miss or heal; it is spawned right after HP_BeHit.BeHit and
    /// HP_BeHit.temp are set.
    /// </summary>
    public GameObject Hp_Behit;
    //中击率修正变量
    int Behit_Hitrate_temp;
    /// <summary>
    /// Roll from 0 to 100 compared with the attacker's crit value; a roll at or below it deals 1.5
    /// times damage.
    /// </summary>
    int Behit_Crit_temp;

    /// <summary>
    /// Set once Hp drops to zero; it stops the attack loop and is never cleared.
    /// </summary>
    bool Dead;
    /// <summary>
    /// Counts time since death; rewards are paid when it reaches 2 seconds.
    /// </summary>
    float Dead_timer;

    public Animator Npc_Animator;

    /// <summary>
    /// Full damage of a Hit1 strike; Hit2 strikes use a fifth of it.
    /// </summary>
    int Attack;

    /// <summary>
    /// Time gathered toward the next attack. It is not reset until the attack ends, so the attack
    /// branch keeps running every frame until then.
    /// </summary>
    float HitCd;
    /// <summary>
    /// Whole-second wait before an attack starts, rolled from 3 to 5.
    /// </summary>
    int HitCd_temp;

    //死亡后得到灵魂效果
    public GameObject Soul_effect;
    //死亡后生成新的NPC
    public GameObject NPC;
    //死亡溅血效果
    public GameObject Blood;
    /// <summary>
    /// Guards the one-time spawn of the blood effect and the extra NPC, since the death branch runs
    /// on every frame until the object is gone.
    /// </summary>
    bool NpcSC;

    public GameObject Hit_effect1;
    public GameObject Hit_effect2;

    public GameObject HitFire_effect1;
    public GameObject HitFire_effect2;

    //攻击点
    public GameObject HitDian;
    /// <summary>
    /// 1 aims at Player.Hit_PlayerDian and 2 aims at Hit_WarriorDian; only read on map 1.
    /// </summary>
    int Hit_temp;
    public GameObject Hit_WarriorDian;
    /// <summary>
    /// Looked up by name in Start and used as the only target on maps other than 0 and 1.
    /// </summary>
    GameObject Hit_WarriorFuBen_Dian;

    /// <summary>
    /// Spawned when a hit lands while the knight is not attacking.
    /// </summary>
    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    //新手引导变量和元素
    public GameObject BY_effect;
    /// <summary>
    /// HJ_effect and CS_effect start fully opaque; BY_effect starts hidden. All three are made
    /// transparent on death.
    /// </summary>
    public GameObject HJ_effect;
    public GameObject CS_effect;
    //获得提示
    public GameObject Tip_huode;

    //骑士 技能变量
    int Hit_Mun;
    /// <summary>
    /// Counts up to 0.1 s for the first Hit1 strike, then is parked at -999 so that strike cannot
    /// repeat within the same attack.
    /// </summary>
    float Hit1_timer1;
    /// <summary>
    /// Counts up to 0.3 s for the second Hit1 strike, which also ends the attack.
    /// </summary>
    float Hit1_timer2;
    /// <summary>
    /// Length of a Hit2 attack; it ends at 3 s.
    /// </summary>
    float Hit2_timer;
    /// <summary>
    /// Interval between Hit2 strikes. It is reset to 0 rather than reduced, so each gap is at least
    /// 0.1 s plus the rest of the frame.
    /// </summary>
    float Hit2_hitCD;
    public GameObject Hit2_fire1;
    public GameObject Hit2_fire2;
    public GameObject Hit2_fire3;
    public GameObject Hit2_fire4;
    /// <summary>
    /// Picks which of the four Hit2 fire prefabs to spawn, from 0 to 3.
    /// </summary>
    int Hit2_fireTemp;
    /// <summary>
    /// True from the start of an attack until it ends; while true, incoming hits skip the BeHit
    /// animation and speech.
    /// </summary>
    bool Hiting;
    //英雄来了效果
    public GameObject herocome;
    // Use this for initialization
    void Start()
    {
        //英雄来了效果
        Instantiate(herocome, transform.position, transform.rotation);
        //设置名字等级
        Lv_temp = Random.Range(1, 101);
        // Random.Range with ints excludes the upper bound, so the level runs from 1 to 100.
        Name = "白骑士";
        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv_temp + " " + Name;
        //设置名字等级颜色
        SLv = 4;
        // Colour for tier 4; it matches the SLv set just above.
        Name_label.GetComponent<TextMesh>().color = new Color(1, 0, 0.7f, 1);
        //初始化新手引导元素的颜色
        BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        //设置血量，随副本数增长
        HpMax=14560 * Game.Fuben * Game.Fuben + 3200 * Lv_temp * SLv * SLv;
        // Example with Game.Fuben = 2 and a level of 50: 14560*4 + 3200*50*16 = 58240 + 2560000 =
        // 2618240. The same inputs give an attack of 35*4 + 24*50*16 = 19340.
        Hp = HpMax;

        //设置攻击力
        Attack = 35 * Game.Fuben * Game.Fuben + 24 * Lv_temp * SLv * SLv;
        //设置技能释放时间
        HitCd_temp = Random.Range(3, 6);
        //设置技能模式
        Hit_Mun = Random.Range(1, 3);

        //专属副本
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
        // Set here and cleared only after the death rewards are paid, so it stays true for as long
        // as this knight exists.
        Npc.heroing = true;
    }

    // Update is called once per frame
    void Update()
    {
        //设置血量条
        Hp_Ui_bar = (float)Hp / HpMax;
        // Clamped because Hp can go below zero for a frame after a large hit, before the death
        // branch resets it to 0.
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
        //死亡后操作
        if (Hp <= 0)
        {
            Dead = true;
            // Keeps the bar and later maths at zero; incoming damage can push Hp negative.
            Hp = 0;
            Npc_Animator.Play("Dead");
            //销毁自身碰撞体
            Destroy(GetComponent<BoxCollider2D>());
            //销毁新手引导元素特效
            BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            if (!NpcSC)
            {
                // The replacement NPC is spawned only while the shared counter Game.Hero_13 is
                // above zero, and whichever dungeon is active.
                if (Game.Hero_13 > 0)
                {
                    Instantiate(NPC, transform.position, transform.rotation);
                }
                Instantiate(Blood, transform.position, transform.rotation);
                NpcSC = true;
            }

            // The timer only grows inside this branch, so the payout comes 2 s after the first
            // frame with Hp at 0. Destroy at the end of the block removes the object before this
            // can run on a second frame.
            if ((Dead_timer += Time.deltaTime) >= 2)
            {
                // Example with a level of 50 and GOLD_JC = 1: 1000*50*1 = 50000 gold. The cast
                // truncates any fractional multiplier.
                Game.Gold += (int)(1000 * Lv_temp*Game.GOLD_JC);
                AppStore.Soul += 300;
                // Counts one more kill in the shared Game.Hero_CS total.
                Game.Hero_CS++;

                Instantiate(Soul_effect, transform.position, transform.rotation);

                //NPC减员计算处理
                switch (Game.Fuben)
                {
                    // Each dungeon from 1 to 13 has its own living-hero counter; any other
                    // Game.Fuben value leaves all counters unchanged.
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
                // Experience is 1200 * level * 16 * EXP_JC; for a level of 50 and EXP_JC = 1 that
                // is 960000.
                switch (Game.Map_Mun)
                {
                    //按地图给出战的职业增加经验
                    case 0:
                        // Map 0 pays no experience; the attack loop also never runs on map 0.
                        break;
                    case 1:
                        // On map 1, every warrior whose Battle is 1 and Dead is 0 gets the full
                        // amount; nothing is split between them.
                        if (Warrior_DevilMaid.Battle == 1 && Warrior_DevilMaid.Dead == 0)
                        {
                            Warrior_DevilMaid.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        }
                        if (Warrior_DragonLady.Battle == 1 && Warrior_DragonLady.Dead == 0)
                        {
                            Warrior_DragonLady.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        }
                        if (Warrior_DarkSwordsman.Battle == 1 && Warrior_DarkSwordsman.Dead == 0)
                        {
                            Warrior_DarkSwordsman.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        }
                        if (Warrior_Baphomet.Battle == 1 && Warrior_Baphomet.Dead == 0)
                        {
                            Warrior_Baphomet.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        }
                        if (Warrior_Dullahan.Battle == 1 && Warrior_Dullahan.Dead == 0)
                        {
                            Warrior_Dullahan.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        }
                        if (Warrior_LionKing.Battle == 1 && Warrior_LionKing.Dead == 0)
                        {
                            Warrior_LionKing.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        }
                        break;
                    // Maps 2 to 7 each pay a single warrior with no Battle or Dead check; maps
                    // above 7 pay none.
                    case 2:
                        Warrior_DevilMaid.Exp += (int)(1200 * Lv_temp * SLv * SLv*Game.EXP_JC);
                        break;
                    case 3:
                        Warrior_DragonLady.Exp += (int)(1200 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 4:
                        Warrior_DarkSwordsman.Exp += (int)(1200 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 5:
                        Warrior_Baphomet.Exp += (int)(1200 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 6:
                        Warrior_Dullahan.Exp += (int)(1200 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                    case 7:
                        Warrior_LionKing.Exp += (int)(1200 * Lv_temp * SLv * SLv * Game.EXP_JC);
                        break;
                }
                // Cleared before Destroy so shared code no longer sees a hero present.
                Npc.heroing = false;
                Instantiate(Tip_huode, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        // Map 0 has no attack branch at all. Map 1 can aim at the player or a warrior; every other
        // map aims only at the dungeon point.
        if (!Dead)
        {
            if (Game.Map_Mun == 1)
            {

                // Example: with HitCd_temp = 4, the attack branch starts on the first frame where
                // the gathered time is at least 4 s and runs every frame until the skill resets
                // HitCd.
                if ((HitCd += Time.deltaTime) >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            Npc_Animator.Play("Hit1");
                            
                            // With no warrior present, every strike goes to the player.
                            if (!WARRIOR_Csys.HaveWarrior)
                            {
                                Hit_temp = 1;
                            }
                            //判断用那个攻击点
                            if (WARRIOR_Csys.HaveWarrior)
                            {
                                // Re-rolled on every frame of the attack, so the two Hit1 strikes,
                                // or the many Hit2 strikes, can land on different targets.
                                Hit_temp = Random.Range(1, 3);

                            }

                            if (Hit_temp == 1)
                            {
                                // First of the two Hit1 strikes, 0.1 s into the attack.
                                if ((Hit1_timer1 += Time.deltaTime) >= 0.1)
                                {
                                    // These shared values are written just before the hit effect
                                    // is spawned; the crit and hit values here are fixed at 30 and
                                    // 90.
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 90;
                                    //动画
                                    Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
                                    //攻击火焰动画
                                    Instantiate(HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);

                                    // Parks the timer far below 0.1 so this strike cannot fire
                                    // again until the reset below.
                                    Hit1_timer1 = -999;
                                }
                                // Second strike at 0.3 s. It also resets every timer, rolls a new
                                // 3 to 5 s wait and a new skill, and leaves the attack phase.
                                if ((Hit1_timer2 += Time.deltaTime) >= 0.3)
                                {
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 90;
                                    //动画
                                    Instantiate(Hit_effect1, Player.Hit_PlayerDian, Hit_effect1.transform.rotation);
                                    //攻击火焰动画2
                                    Instantiate(HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);

                                    Hit1_timer1 = 0;
                                    Hit1_timer2 = 0;
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                    Hiting = false;
                                }
                            }
                            // Same two strikes as above, spawned at the warrior target point
                            // instead of the player.
                            if (Hit_temp == 2)
                            {

                                if ((Hit1_timer1 += Time.deltaTime) >= 0.1)
                                {
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 90;
                                    //动画
                                    Instantiate(Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
                                    //攻击火焰动画
                                    Instantiate(HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);

                                    Hit1_timer1 = -999;
                                }
                                if ((Hit1_timer2 += Time.deltaTime) >= 0.3)
                                {
                                    Game.Npc_Attack_temp = Attack;
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 90;
                                    //动画
                                    Instantiate(Hit_effect1, Hit_WarriorDian.transform.position, Hit_effect1.transform.rotation);
                                    //攻击火焰动画2
                                    Instantiate(HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
                                    Instantiate(Say_Hit, transform.position, transform.rotation);

                                    Hit1_timer1 = 0;
                                    Hit1_timer2 = 0;
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                    Hiting = false;
                                }

                            }

                            break;
                        case 2:
                            // Hit2 is a 3 s barrage of weaker strikes, with no separate first and
                            // last strike.
                            Npc_Animator.Play("Hit2");
                            //1攻击玩家
                            if (!WARRIOR_Csys.HaveWarrior)
                            {
                                Hit_temp = 1;
                            }
                            //判断用那个攻击点
                            if (WARRIOR_Csys.HaveWarrior)
                            {
                                Hit_temp = Random.Range(1, 3);

                            }

                            // Player branch of the barrage.
                            if (Hit_temp == 1)
                            {
                                if ((Hit2_hitCD += Time.deltaTime) >= 0.1)
                                {
                                    // A fifth of Attack, truncated; for example 19340 gives 3868
                                    // per strike, for about 30 strikes across 3 s.
                                    Game.Npc_Attack_temp = (int)(Attack * 0.2);
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 90;
                                    //动画
                                    Instantiate(Hit_effect2, Player.Hit_PlayerDian, Hit_effect2.transform.rotation);
                                    //攻击火焰动画
                                    Hit2_fireTemp = Random.Range(0, 4);
                                    // Each strike spawns one of the four fire prefabs at random at
                                    // the knight's own position.
                                    switch (Hit2_fireTemp)
                                    {
                                        case 0:
                                            Instantiate(Hit2_fire1, transform.position, Hit2_fire1.transform.rotation);
                                            break;
                                        case 1:
                                            Instantiate(Hit2_fire2, transform.position, Hit2_fire2.transform.rotation);
                                            break;
                                        case 2:
                                            Instantiate(Hit2_fire3, transform.position, Hit2_fire3.transform.rotation);
                                            break;
                                        case 3:
                                            Instantiate(Hit2_fire4, transform.position, Hit2_fire4.transform.rotation);
                                            break;
                                    }
                                    Hit2_hitCD = 0;
                                }
                                // Ends the barrage. Unlike Hit1, it plays Wait on the way out.
                                if ((Hit2_timer += Time.deltaTime) >= 3)
                                {
                                    Hit2_timer = 0;
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                    Npc_Animator.Play("Wait");
                                    Hiting = false;
                                }
                            }
                            // Warrior-target copy of the barrage above.
                            if (Hit_temp == 2)
                            {
                                if ((Hit2_hitCD += Time.deltaTime) >= 0.1)
                                {
                                    Game.Npc_Attack_temp = (int)(Attack * 0.2);
                                    Game.Npc_Crit = 30;
                                    Game.Npc_Hitrate = 90;
                                    //动画
                                    Instantiate(Hit_effect2, Hit_WarriorDian.transform.position, Hit_effect2.transform.rotation);
                                    //攻击火焰动画
                                    Hit2_fireTemp = Random.Range(0, 4);
                                    switch (Hit2_fireTemp)
                                    {
                                        case 0:
                                            Instantiate(Hit2_fire1, transform.position, Hit2_fire1.transform.rotation);
                                            break;
                                        case 1:
                                            Instantiate(Hit2_fire2, transform.position, Hit2_fire2.transform.rotation);
                                            break;
                                        case 2:
                                            Instantiate(Hit2_fire3, transform.position, Hit2_fire3.transform.rotation);
                                            break;
                                        case 3:
                                            Instantiate(Hit2_fire4, transform.position, Hit2_fire4.transform.rotation);
                                            break;
                                    }
                                    Hit2_hitCD = 0;
                                }
                                if ((Hit2_timer += Time.deltaTime) >= 3)
                                {
                                    Hit2_timer = 0;
                                    HitCd = 0;
                                    HitCd_temp = Random.Range(3, 6);
                                    Hit_Mun = Random.Range(1, 3);
                                    Npc_Animator.Play("Wait");
                                    Hiting = false;
                                }
                            }
                            break;
                    }
                }
            }
            // Every map other than 0 and 1 runs the same two skills, always aimed at
            // Hit_WarriorFuBen_Dian.
            if (Game.Map_Mun != 0 && Game.Map_Mun != 1)
            {
                if ((HitCd += Time.deltaTime) >= HitCd_temp)
                {
                    Hiting = true;
                    switch (Hit_Mun)
                    {
                        case 1:
                            Npc_Animator.Play("Hit1");
                            // First Hit1 strike at 0.1 s, with crit 30 and hit rate 90.
                            if ((Hit1_timer1 += Time.deltaTime) >= 0.1)
                            {
                                Game.Npc_Attack_temp = Attack;
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 90;
                                //动画
                                Instantiate(Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
                                //攻击火焰动画
                                Instantiate(HitFire_effect1, HitDian.transform.position, HitFire_effect1.transform.rotation);
                                Instantiate(Say_Hit, transform.position, transform.rotation);

                                // Parked at -999 for the same reason as on map 1.
                                Hit1_timer1 = -999;
                            }
                            if ((Hit1_timer2 += Time.deltaTime) >= 0.3)
                            {
                                Game.Npc_Attack_temp = Attack;
                                // On these maps the second strike sends the knight's level as both
                                // crit and hit rate, instead of 30 and 90.
                                Game.Npc_Crit = Lv_temp;
                                Game.Npc_Hitrate = Lv_temp;
                                //动画
                                Instantiate(Hit_effect1, Hit_WarriorFuBen_Dian.transform.position, Hit_effect1.transform.rotation);
                                //攻击火焰动画2
                                Instantiate(HitFire_effect2, HitDian.transform.position, HitFire_effect2.transform.rotation);
                                Instantiate(Say_Hit, transform.position, transform.rotation);

                                // Same reset as on map 1: new wait, new skill, attack phase over.
                                Hit1_timer1 = 0;
                                Hit1_timer2 = 0;
                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);
                                Hiting = false;
                            }
                            break;
                        case 2:
                            Npc_Animator.Play("Hit2");
                            // Same 0.1 s barrage at a fifth of Attack, aimed at the dungeon point.
                            if ((Hit2_hitCD += Time.deltaTime) >= 0.1)
                            {
                                Game.Npc_Attack_temp = (int)(Attack * 0.2);
                                Game.Npc_Crit = 30;
                                Game.Npc_Hitrate = 90;
                                //动画
                                Instantiate(Hit_effect2, Hit_WarriorFuBen_Dian.transform.position, Hit_effect2.transform.rotation);
                                //攻击火焰动画
                                Hit2_fireTemp = Random.Range(0, 4);
                                switch (Hit2_fireTemp)
                                {
                                    case 0:
                                        Instantiate(Hit2_fire1, transform.position, Hit2_fire1.transform.rotation);
                                        break;
                                    case 1:
                                        Instantiate(Hit2_fire2, transform.position, Hit2_fire2.transform.rotation);
                                        break;
                                    case 2:
                                        Instantiate(Hit2_fire3, transform.position, Hit2_fire3.transform.rotation);
                                        break;
                                    case 3:
                                        Instantiate(Hit2_fire4, transform.position, Hit2_fire4.transform.rotation);
                                        break;
                                }
                                Hit2_hitCD = 0;
                            }
                            // Ends the barrage after 3 s and plays Wait.
                            if ((Hit2_timer += Time.deltaTime) >= 3)
                            {
                                Hit2_timer = 0;
                                HitCd = 0;
                                HitCd_temp = Random.Range(3, 6);
                                Hit_Mun = Random.Range(1, 3);
                                Npc_Animator.Play("Wait");
                                Hiting = false;
                            }
                            break;
                    }
                }
            }
            
        }
    }
    /// <summary>
    /// Incoming trigger hits. Player and warrior hits use the same roll logic with different stat
    /// sources, and NpcHit heals. After death the BoxCollider2D is destroyed, so no more hits
    /// arrive.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        //受到主角攻击时发生
        if (other.tag == "PlayerHit")
        {
            // While attacking, damage still applies, but the BeHit animation would cut off the
            // attack animation, so it is skipped.
            if (!Hiting)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }
            // Random.Range(0, 101) gives 0 to 100. With a hit rate of 90, rolls 0 to 90 hit, which
            // is 91 of the 101 values.
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Player.Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                // A crit roll above Player.Crit is a normal hit and sets temp 0; at or below it,
                // the hit is a crit that sets temp 1.
                if (Behit_Crit_temp > Player.Crit)
                {
                    // No clamp here; Hp may go negative and Update will set it to 0.
                    Hp = Hp - Player.Attack_temp;
                    HP_BeHit.BeHit = "-" + Player.Attack_temp;
                    HP_BeHit.temp = 0;
                }
                if (Behit_Crit_temp <= Player.Crit)
                {
                    // Example: an Attack_temp of 1000 becomes (int)1500.0 = 1500 damage.
                    Hp = Hp - (int)(Player.Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + (int)(Player.Attack_temp * 1.5);
                    HP_BeHit.temp = 1;
                }
            }
            // A miss shows "Miss" with temp 3 and leaves Hp unchanged.
            if (Behit_Hitrate_temp > Player.Hitrate)
            {
                HP_BeHit.BeHit = "Miss";
                HP_BeHit.temp = 3;
            }

            // Spawned for hit and miss alike; the popup reads the HP_BeHit values set just above.
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
        // Same rolls as the player branch, using the Game.Warrior_* stats.
        if (other.tag == "WarriorHit")
        {
            if (!Hiting)
            {
                Npc_Animator.Play("BeHit");
                Instantiate(Say_BeHit, transform.position, transform.rotation);
            }
            // Example: with Game.Warrior_Hitrate = 50, rolls 0 to 50 hit and 51 to 100 miss.
            Behit_Hitrate_temp = Random.Range(0, 101);
            if (Behit_Hitrate_temp <= Game.Warrior_Hitrate)
            {
                Behit_Crit_temp = Random.Range(0, 101);
                if (Behit_Crit_temp > Game.Warrior_Crit)
                {
                    Hp = Hp - Game.Warrior_Attack_temp;
                    HP_BeHit.BeHit = "-" + Game.Warrior_Attack_temp;
                    HP_BeHit.temp = 0;
                }
                // Crit at 1.5 times Game.Warrior_Attack_temp, truncated after the multiply.
                if (Behit_Crit_temp <= Game.Warrior_Crit)
                {
                    Hp = Hp - (int)(Game.Warrior_Attack_temp * 1.5);
                    HP_BeHit.BeHit = "-" + (int)(Game.Warrior_Attack_temp * 1.5);
                    HP_BeHit.temp = 1;
                }
            }
            // A miss, with no damage.
            if (Behit_Hitrate_temp > Game.Warrior_Hitrate)
            {
                HP_BeHit.BeHit = "Miss";
                HP_BeHit.temp = 3;
            }

            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }
        // A hit from another NPC heals this knight by 1.5 times the shared Game.Npc_Attack_temp.
        // This class's own strikes also write that field, so the heal uses whichever value was
        // written last.
        if (other.tag == "NpcHit")
        {
            // Clamped to HpMax. Example: 3868 * 1.5 = 5802 is added, but health never goes above
            // the maximum.
            Hp = Mathf.Clamp(Hp + (int)(Game.Npc_Attack_temp * 1.5), 0, HpMax);
            HP_BeHit.BeHit = "+" + (int)(Game.Npc_Attack_temp * 1.5);
            // temp 2 marks a heal, shown with a "+" prefix.
            HP_BeHit.temp = 2;
            Instantiate(Hp_Behit, transform.position, transform.rotation);
        }

    }
}

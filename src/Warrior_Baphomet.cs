/*
 * Holds one warrior's stats in static fields that other classes read and write. Start loads them
 * from PlayerPrefs when Have is 1, and Update saves them back every frame. Update levels up from
 * Exp and recomputes HpMax and Attack from Lv, SLv and the buff multipliers. It also regenerates
 * Hp, counts down the buff timers and shows rank overlays. On map 1, while alive and in battle, it
 * attacks on a random cooldown by writing damage into Game.Warrior_Attack_temp. OnTriggerEnter2D
 * applies NpcHit damage from Game.Npc_* values, spends armor charges first and reports the result
 * through HP_BeHit_warrior.
 */
using UnityEngine;

public class Warrior_Baphomet : MonoBehaviour {
    public static int Lv = 1;
    public static int SLv = 1;
    public static string Name = "绯红地狱";
    public static int Exp;
    public GameObject Name_label;
    public static int Hp;
    public static int Hp_gold;
    public static int HpMax;
    public GameObject Hp_bar;
    private float Hp_Ui_bar;
    private float Hp_UpCd;
    public GameObject Hp_Behit;
    int Behit_Hitrate_temp;
    int Behit_Crit_temp;

    public static int Have;
    public static int Battle;
    public static int Dead;
    private float Dead_timer;
    public Animator Npc_Animator;
    public static int Attack;
    private float HitCd;
    int HitCd_temp;
    public GameObject Hit_effect_1;
    public GameObject Hit_effect_2;
    public GameObject HitFire_effect;
    public GameObject HitDian;
    int Hit_temp;
    public GameObject[] Npc_Csys;

    public GameObject Say_BeHit;
    public GameObject Say_Hit;

    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;
    public GameObject UP_effect;

    public static int Skill_1_lv;
    public static int Skill_2_lv;
    public static int Skill_3_lv;

    public static float ZF_timer;
    float ZF_up;
    public static int ZF_lv;
    bool BSing;
    public static float BS_timer;


    public static int FB_state;
    public static int Relife;
    float Relife_up;


    int Crit;
    int Hitrate;

    public static int Wp_wanglinghujia;
    public GameObject HuJia_Effect;
    public static bool Hiting;
    private float BeHit_CD;
    
    public static int Wp_gongji;
    float ZF_gongji;
    void Start()
    {
        Name = "绯红地狱";
        // This uses whatever static Lv and SLv hold before the saved values are read below, with
        // ZF_up, Relife_up and ZF_gongji still 0. Update recomputes both HpMax and Attack every
        // frame. Example with Lv 1, SLv 1 and no buffs: 69199 + 392 = 69591 HP and 120 + 30 = 150
        // attack.
        HpMax = 69199 + (392 * Lv * SLv * SLv) + ((int)((69199 + (392 * Lv * SLv * SLv))*ZF_up)) + ((int)((69199 + (392 * Lv * SLv * SLv)) * Relife_up));
        Hp = HpMax;
        Attack = 120 + (30 * Lv * SLv * SLv) + ((int)((120 + (30 * Lv * SLv * SLv)) * ZF_up)) + ((int)((120 + (30 * Lv * SLv * SLv)) * Relife_up)) + ((int)((120 + (30 * Lv * SLv * SLv)) * ZF_gongji));

        Crit = 80;
        Hitrate = 90;

        // PlayerPrefs.GetInt returns 0 for a missing key, so without saved data the loads are
        // skipped and the defaults above stay. With saved data, the loaded Hp replaces the HpMax
        // just assigned.
        Have = PlayerPrefs.GetInt("Warrior_Baphomet_Have");
        if (Have == 1)
        {
            Lv = PlayerPrefs.GetInt("Warrior_Baphomet_Lv");
            SLv = PlayerPrefs.GetInt("Warrior_Baphomet_SLv");
            Hp = PlayerPrefs.GetInt("Warrior_Baphomet_Hp");
            Battle = PlayerPrefs.GetInt("Warrior_Baphomet_Battle");
            Dead = PlayerPrefs.GetInt("Warrior_Baphomet_Dead");
            Exp = PlayerPrefs.GetInt("Warrior_Baphomet_Exp");
            Hp_gold = PlayerPrefs.GetInt("Warrior_Baphomet_Hp_gold");

            Skill_1_lv = PlayerPrefs.GetInt("Warrior_Baphomet_Skill_1_lv");
            Skill_2_lv = PlayerPrefs.GetInt("Warrior_Baphomet_Skill_2_lv");
            Skill_3_lv = PlayerPrefs.GetInt("Warrior_Baphomet_Skill_3_lv");

            ZF_timer = PlayerPrefs.GetFloat("Warrior_Baphomet_ZF_timer");
            ZF_lv = PlayerPrefs.GetInt("Warrior_Baphomet_ZF_lv");
            Relife = PlayerPrefs.GetInt("Warrior_Baphomet_Relife");
        }


        // The integer Range excludes its upper bound, so the first attack waits 2 to 4 seconds
        // before the level reduction.
        HitCd_temp = Random.Range(2, 5);
    }
    void Update()
    {
        // The cost of the next level is 30 × (Lv³ + 1) + 350, for example 410 Exp at Lv 1 and 620
        // at Lv 2. At most one level is gained per frame, and any surplus Exp carries over. Levels
        // stop at 100.
        if (Exp >= ((30 * (Lv * Lv * Lv + 1)) + 350) && Lv < 100)
        {
            Exp = Exp - ((30 * (Lv * Lv * Lv + 1)) + 350);
            Lv = Lv + 1;
            Instantiate(UP_effect, transform.position, transform.rotation);
            // HpMax is not recomputed until further down, so this refill uses the maximum from
            // before the level-up, plus the Hp_gold bonus.
            Hp = HpMax + Hp_gold;
        }

        // Hp can exceed HpMax by up to Hp_gold, so the ratio is clamped to 0..1 for the bar's
        // width.
        Hp_Ui_bar = (float)Hp / (float)HpMax;
        Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(Hp_Ui_bar, 0, 1), 0.8f, 1);
        // The timer keeps adding even while dead, because the addition is evaluated before the
        // Dead test. Regeneration is Lv² per second, up to HpMax + Hp_gold, for example 100 HP per
        // second at Lv 10.
        if ((Hp_UpCd += Time.deltaTime )>= 1 && Dead == 0)
        {
            Hp = Mathf.Clamp(Hp + (Lv * Lv), 0, HpMax + Hp_gold);
            Hp_UpCd = 0;
        }

        Name_label.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;

        // SLv counts squared. Example: Lv 10 and SLv 2 give 69199 + 392×10×4 = 84879 base HP. An
        // active ZF_lv of 1 adds (int)(84879 × 0.2) = 16975, for 101854 in total.
        HpMax = 69199 + (392 * Lv * SLv * SLv) + ((int)((69199 + (392 * Lv * SLv * SLv)) * ZF_up)) + ((int)((69199 + (392 * Lv * SLv * SLv)) * Relife_up));
        Attack = 120 + (30 * Lv * SLv * SLv) + ((int)((120 + (30 * Lv * SLv * SLv)) * ZF_up)) + ((int)((120 + (30 * Lv * SLv * SLv)) * Relife_up)) + ((int)((120 + (30 * Lv * SLv * SLv)) * ZF_gongji));
 

        // This is set after HpMax and Attack have used it, so a change in Relife takes effect on
        // the next frame. Each Relife adds 30% of the base value, for example 60% at Relife 2.
        Relife_up =(float) 0.3f * Relife;



        // The buff timer is clamped to 0..3600 seconds and saved each frame, so the remaining buff
        // time survives a reload. While it runs, each ZF_lv adds 20% of the base HP and attack.
        ZF_timer = Mathf.Clamp(ZF_timer - Time.deltaTime, 0, 3600);
        if (ZF_timer > 0)
        {
            ZF_up = 0.2f * ZF_lv;
        }
        if (ZF_timer <= 0)
        {
            ZF_up = 0;
        }

        // BS_timer is clamped to 0..120 and is not saved. While it is positive, OnTriggerEnter2D
        // uses the reduced-damage branch.
        BS_timer = Mathf.Clamp(BS_timer - Time.deltaTime, 0, 120);
        if (BS_timer > 0)
        {
            BSing = true;
        }
        if (BS_timer <= 0)
        {
            BSing = false;
        }
        // Any positive Wp_gongji adds a flat 50% of the base attack. Nothing in this class
        // decrements it.
        if (Wp_gongji > 0)
        {
            ZF_gongji = 0.5f;
        }
        if (Wp_gongji <= 0)
        {
            ZF_gongji = 0;
        }
       
        // Fixed values of 80 crit and 90 hit rate are published to Game every frame.
        Game.Warrior_Crit = Crit;
        Game.Warrior_Hitrate = Hitrate;

        // SLv 1 to 4 each pick a name colour and which of the three overlay sprites are visible
        // (by alpha). Any other SLv leaves the colours as they were.
        if (Game.Map_Mun != 0)
        {
            switch (SLv)
            {
                case 1:
                    Name_label.GetComponent<TextMesh>().color = new Color(1, 1, 1, 1);
                    BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    break;
                case 2:
                    Name_label.GetComponent<TextMesh>().color = new Color(0f, 0.8f, 0.2f, 1);
                    BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    break;
                case 3:
                    Name_label.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0f, 1);
                    BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    break;
                case 4:
                    Name_label.GetComponent<TextMesh>().color = new Color(1f, 0f, 0.7f, 1);
                    BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    break;
            }

            // Once Dead is 1 it stays 1. This class never clears it; it only loads it or sets it
            // to 1. While Map_Mun is nonzero, each frame forces Hp to 0, hides the overlays and
            // replays the Dead animation. This is also where negative Hp from OnTriggerEnter2D
            // turns into death.
            if (Hp <= 0 || Dead == 1)
            {
                Dead = 1;
                Hp = 0;
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                Npc_Animator.Play("Dead");
            }
        }
        #region 攻击方法
        if (Game.Map_Mun == 1 && Dead == 0 && Battle == 1)
        {
            // The cooldown shrinks with level: HitCd_temp × (1 − Lv/150). For example, a roll of 3
            // at Lv 50 gives 2 seconds. A Pointer of 5 holds the attack while HitCd keeps growing,
            // so the attack fires as soon as Pointer changes. Pointer is used as an index into
            // Npc_Csys.
            if ((HitCd += Time.deltaTime )>= (HitCd_temp - (HitCd_temp * (Lv / 150f))) && UI_Pointer_playing.Pointer != 5)
            {
                Npc_Animator.Play("Hit");
                // Integer Range(0, 101) gives 0–100. Rolls of 0–50 choose the single-target hit,
                // 51–80 the two-target hit, and 81–100 the tripled hit.
                Hit_temp = Random.Range(0, 101);
                Instantiate(HitFire_effect, HitDian.transform.position, HitDian.transform.rotation);
                Instantiate(Say_Hit, transform.position, transform.rotation);
                if (Hit_temp <= 50)
                {
                    // Each Skill_1_lv adds 20% to Attack, and the result is spread −10%..+10% with
                    // an exclusive upper bound. Example: Attack 150 with skill level 0 gives 135
                    // to 164. The next cooldown is 1 or 2 seconds.
                    Game.Warrior_Attack_temp = Random.Range((int)((Attack + (Attack * 0.2 * Skill_1_lv)) * 0.9), (int)((Attack + (Attack * 0.2 * Skill_1_lv)) * 1.1));
                    Instantiate(Hit_effect_1, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Hit_effect_1.transform.rotation);
                    HitCd = 0;
                    HitCd_temp = Random.Range(1, 3);
                }
                if (Hit_temp > 50 && Hit_temp <= 80)
                {
                    // Only one damage value is written, but an effect is also spawned on the
                    // second target when tag2_Hit is not 5. The next cooldown is 3 or 4 seconds.
                    Game.Warrior_Attack_temp = Random.Range((int)((Attack + (Attack * 0.2 * Skill_2_lv)) * 0.9), (int)((Attack + (Attack * 0.2 * Skill_2_lv)) * 1.1));
                    Instantiate(Hit_effect_1, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Hit_effect_1.transform.rotation);
                    if (UI_Pointer_playing.tag2_Hit != 5)
                    {
                        Instantiate(Hit_effect_1, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Hit_effect_1.transform.rotation);
                    }

                    HitCd = 0;
                    HitCd_temp = Random.Range(3, 5);
                }
                if (Hit_temp > 80)
                {
                    // The multiplication by 3 comes after the random roll. Example: Attack 150
                    // with Skill_3_lv 1 gives 180, a roll of 162..197, and 486 to 591 damage. The
                    // next cooldown is 5 or 6 seconds.
                    Game.Warrior_Attack_temp = Random.Range((int)((Attack + (Attack * 0.2 * Skill_3_lv)) * 0.9), (int)((Attack + (Attack * 0.2 * Skill_3_lv)) * 1.1)) * 3;
                    Instantiate(Hit_effect_2, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Hit_effect_2.transform.rotation);
                    if (UI_Pointer_playing.tag2_Hit != 5)
                    {
                        Instantiate(Hit_effect_2, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Hit_effect_2.transform.rotation);
                    }
                    HitCd = 0;
                    HitCd_temp = Random.Range(5, 7);
                }
            }

        }
        #endregion


        // This class only clears Hiting, 0.5 seconds after it becomes true. While it is true,
        // incoming hits skip the hurt animation and voice but still deal damage.
        if (Hiting == true)
        {
            if ((BeHit_CD += Time.deltaTime )>= 0.5)
            {
                Hiting = false;
                BeHit_CD = 0;
            }
        }
        // Saved every frame under the same keys that Start reads, so the state is current whenever
        // the game stops. BS_timer is not among them.
        PlayerPrefs.SetInt("Warrior_Baphomet_Lv", Lv);
        PlayerPrefs.SetInt("Warrior_Baphomet_SLv", SLv);
        PlayerPrefs.SetInt("Warrior_Baphomet_Hp", Hp);
        PlayerPrefs.SetInt("Warrior_Baphomet_Battle", Battle);
        PlayerPrefs.SetInt("Warrior_Baphomet_Dead", Dead);
        PlayerPrefs.SetInt("Warrior_Baphomet_Have", Have);
        PlayerPrefs.SetInt("Warrior_Baphomet_Exp", Exp);
        PlayerPrefs.SetInt("Warrior_Baphomet_Hp_gold", Hp_gold);

        PlayerPrefs.SetInt("Warrior_Baphomet_Skill_1_lv", Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_Baphomet_Skill_2_lv", Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_Baphomet_Skill_3_lv", Skill_3_lv);

        PlayerPrefs.SetFloat("Warrior_Baphomet_ZF_timer", ZF_timer);
        PlayerPrefs.SetInt("Warrior_Baphomet_ZF_lv", ZF_lv);
        PlayerPrefs.SetInt("Warrior_Baphomet_Relife", Relife);
    }
    /// <summary>
    /// No hit is processed once Hp is 0 or below.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (Hp > 0)
        {

            // Without the BS buff, a normal hit deals the full Npc_Attack_temp and a crit deals
            // 1.5×, for example 200 and 300.
            if (BSing == false)
            {
                // The two armor tests exclude each other, and neither branch runs for colliders
                // without the NpcHit tag.
                if (Wp_wanglinghujia <= 0 && other.tag == "NpcHit")
                {
                    if (Hiting == false)
                    {
                        Npc_Animator.Play("BeHit");
                        Instantiate(Say_BeHit, transform.position, transform.rotation);
                    }

                    // Range(0, 101) gives 0–100, so a hit rate of 90 lands on 91 of the 101
                    // values. The crit roll uses the same comparison against Npc_Crit.
                    Behit_Hitrate_temp = Random.Range(0, 101);

                    if (Behit_Hitrate_temp <= Game.Npc_Hitrate)
                    {
                        Behit_Crit_temp = Random.Range(0, 101);
                        if (Behit_Crit_temp > Game.Npc_Crit)
                        {
                            Hp -= Game.Npc_Attack_temp;
                            // The bonus pool above HpMax drains by the same damage, with 0 as its
                            // floor, so healing stops at HpMax once the pool is used up.
                            Hp_gold = Mathf.Clamp(Hp_gold - Game.Npc_Attack_temp, 0, 999999999);
                            HP_BeHit_warrior.BeHit = "-" + Game.Npc_Attack_temp;
                            HP_BeHit_warrior.temp = 0;
                        }
                        if (Behit_Crit_temp <= Game.Npc_Crit)
                        {
                            Hp -= ((int)(Game.Npc_Attack_temp * 1.5));
                            Hp_gold = Mathf.Clamp(Hp_gold - ((int)(Game.Npc_Attack_temp * 1.5)), 0, 999999999);
                            HP_BeHit_warrior.BeHit = "-" + ((int)(Game.Npc_Attack_temp * 1.5));
                            HP_BeHit_warrior.temp = 1;
                        }
                    }

                    if (Behit_Hitrate_temp > Game.Npc_Hitrate)
                    {
                        HP_BeHit_warrior.BeHit = "Miss";
                        HP_BeHit_warrior.temp = 3;
                    }

                    // The popup is spawned after BeHit and temp are set above, so it shows this
                    // hit's text. The temp values are 0 for a normal hit, 1 for a crit and 3 for a
                    // miss.
                    Instantiate(Hp_Behit, transform.position, transform.rotation);

                }
                // Each armor charge absorbs one NpcHit completely and shows as a miss.
                if (Wp_wanglinghujia > 0 && other.tag == "NpcHit")
                {
                    Wp_wanglinghujia--;
                    Instantiate(HuJia_Effect, transform.position, transform.rotation);
                    HP_BeHit_warrior.BeHit = "Miss";
                    HP_BeHit_warrior.temp = 3;
                    Instantiate(Hp_Behit, transform.position, transform.rotation);
                }
            }
            // With the BS buff, the hurt animation is State_BeHit, normal hits deal 0.8× and crits
            // 1.2×. For example, 200 becomes 160 or 240.
            if (BSing == true)
            {
                if (Wp_wanglinghujia <= 0 && other.tag == "NpcHit")
                {
                    if (Hiting == false)
                    {
                        Npc_Animator.Play("State_BeHit");
                        Instantiate(Say_BeHit, transform.position, transform.rotation);
                    }

                    Behit_Hitrate_temp = Random.Range(0, 101);

                    if (Behit_Hitrate_temp <= Game.Npc_Hitrate)
                    {
                        Behit_Crit_temp = Random.Range(0, 101);
                        if (Behit_Crit_temp > Game.Npc_Crit)
                        {
                            Hp -= ((int)(Game.Npc_Attack_temp * 0.8));
                            Hp_gold = Mathf.Clamp(Hp_gold - ((int)(Game.Npc_Attack_temp * 0.8)), 0, 999999999);
                            HP_BeHit_warrior.BeHit = "-" + ((int)(Game.Npc_Attack_temp * 0.8));
                            HP_BeHit_warrior.temp = 0;
                        }
                        if (Behit_Crit_temp <= Game.Npc_Crit)
                        {
                            Hp -= ((int)(Game.Npc_Attack_temp * 1.2));
                            Hp_gold = Mathf.Clamp(Hp_gold - ((int)(Game.Npc_Attack_temp * 1.2)), 0, 999999999);
                            HP_BeHit_warrior.BeHit = "-" + ((int)(Game.Npc_Attack_temp * 1.2));
                            HP_BeHit_warrior.temp = 1;
                        }
                    }

                    if (Behit_Hitrate_temp > Game.Npc_Hitrate)
                    {
                        HP_BeHit_warrior.BeHit = "Miss";
                        HP_BeHit_warrior.temp = 3;
                    }

                    Instantiate(Hp_Behit, transform.position, transform.rotation);

                }
                if (Wp_wanglinghujia > 0 && other.tag == "NpcHit")
                {
                    Wp_wanglinghujia--;
                    Instantiate(HuJia_Effect, transform.position, transform.rotation);
                    HP_BeHit_warrior.BeHit = "Miss";
                    HP_BeHit_warrior.temp = 3;
                    Instantiate(Hp_Behit, transform.position, transform.rotation);
                }
            }
        }

    }
 }

/*
 * Holds the game's shared progress as static fields. Start loads them from PlayerPrefs once, and
 * Update writes them all back on every frame. Start first fills each Hero_n from HeroMax_n and
 * overwrites from storage only when the saved GameStart flag is 1. Update sets that flag on its
 * first frame, so a first run begins from the maxima and later launches resume saved values. Each
 * frame, Update then recomputes the VIP multipliers, advances or resets the Fuben stage chain from
 * the Hero values and Player state, regenerates stamina, clamps counters and raises the records
 * before saving.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
    /// <summary>
    /// Clamped to 0..999999999 in Update before Gold_Max compares it and before it is saved.
    /// </summary>
    public static int Gold;
    /// <summary>
    /// Gold_Max and Soul_Max are high-water marks that Update only ever raises, from Gold and
    /// AppStore.Soul.
    /// </summary>
    public static int Gold_Max;
    public static int Soul_Max;
    /// <summary>
    /// Update adds Time.deltaTime to it every frame, and it is saved and reloaded, so it keeps
    /// growing across sessions.
    /// </summary>
    public static float GameTime;
    /// <summary>
    /// Current stage, 1 to 13. Update moves it on once the matching Hero_n is 0 or below, and
    /// clearing stage 13 or a Player.Gameover sends it back to 1.
    /// </summary>
    public static int Fuben = 1;

    /// <summary>
    /// Each Hero_n pairs with HeroMax_n. Start and every stage reset copy the maximum in, and
    /// Update advances Fuben when the current stage's value reaches 0 or below.
    /// </summary>
    public static int Hero_1;
    public static int HeroMax_1 = 1000;
    public static int Hero_2;
    public static int HeroMax_2 = 5000;
    public static int Hero_3;
    public static int HeroMax_3 = 12000;
    public static int Hero_4;
    public static int HeroMax_4 = 25000;
    public static int Hero_5;
    public static int HeroMax_5 = 36000;
    public static int Hero_6;
    public static int HeroMax_6 = 58000;
    public static int Hero_7;
    public static int HeroMax_7 = 120000;
    public static int Hero_8;
    public static int HeroMax_8 = 35000;
    public static int Hero_9;
    public static int HeroMax_9 = 99999;
    public static int Hero_10;
    public static int HeroMax_10 = 180000;
    public static int Hero_11;
    public static int HeroMax_11 = 240000;
    public static int Hero_12;
    public static int HeroMax_12 = 365000;
    public static int Hero_13;
    public static int HeroMax_13 = 130000;

    /// <summary>
    /// Update rewrites all four every frame: 1.5, 1.5, 2 and 0.75 while AppStore.VIPtimer is
    /// positive, otherwise 1. Values set elsewhere last at most until the next frame.
    /// </summary>
    public static float EXP_JC = 1f;
    public static float GOLD_JC = 1f;
    public static float TIQU_JC = 1f;
    public static float WUPIN_JC = 1f;

    /// <summary>
    /// These four are only loaded and saved here.
    /// </summary>
    public static int Hero_QT;
    public static int Hero_BY;
    public static int Hero_HJ;
    public static int Hero_CS;

    //战士--------------------------------
    public static int YZ_Warrior1_Lv = 1;
    /// <summary>
    /// The initializer 1 holds only until a saved game loads, after which the stored level replaces
    /// it.
    /// </summary>
    public static int YZ_Warrior2_Lv = 1;
    public static int YZ_Warrior3_Lv = 1;
    public static int YZ_Warrior4_Lv = 1;
    public static int YZ_Warrior5_Lv = 1;

    /// <summary>
    /// None of the crit, hit-rate or attack fields is loaded or saved here.
    /// </summary>
    public static int Warrior_Crit;
    public static int Warrior_Hitrate;
    public static int Warrior_Attack_temp;

    //NPC战士属性
    public static int Npc_Crit;
    public static int Npc_Hitrate;
    public static int Npc_Attack_temp;

    public static int YZ_Base_lv = 1;
    //其他游戏变量
    public static int YZ_tili = 3;
    /// <summary>
    /// Seconds until the next stamina point: 30 * 60 = 1800.
    /// </summary>
    public static float YZ_tili_timer = 30 * 60;// 半小时自动回复1点
    /// <summary>
    /// Update clamps it to 1..2 every frame. It is not saved, so each launch starts at 1.
    /// </summary>
    public static int Road_temp = 1;//副本路线选择  1为左路 2为右路

    public static bool Hell;//地狱模式开启
    /// <summary>
    /// Saved every frame and also written to the log every frame.
    /// </summary>
    public static int Helling;//激发史诗模式

    public static int Map_Mun;//成就中怪物击杀数量
    /// <summary>
    /// Like the counters below, Update clamps this to 0..999 every frame before saving.
    /// </summary>
    public static int WP_chirezhixue; //成就嗜血之杖
    public static int WP_wanglinghujia;//成就亡灵猎装
    public static int WP_gongji;//成就攻击的技艺
    public static int WP_exp1;//身体素质修行成就
    public static int WP_exp2;//技能强化修行成就
    public static int WP_hell;//地狱烈焰成就
    public static int WP_lvup;//升级成就

    public static int WP_zf_DevilMaid1;//驱逐的成就
    public static int WP_zf_DragonLady1;
    public static int WP_zf_DarkSwordsman1;
    public static int WP_zf_Baphomet1;
    public static int WP_zf_Dullahan1;
    public static int WP_zf_LionKing1;

    public static int WP_zf_DevilMaid2;//击退的成就
    public static int WP_zf_DragonLady2;
    public static int WP_zf_DarkSwordsman2;
    public static int WP_zf_Baphomet2;
    public static int WP_zf_Dullahan2;
    public static int WP_zf_LionKing2;

    public static int WP_zf_DevilMaid3;//干掉的成就
    public static int WP_zf_DragonLady3;
    public static int WP_zf_DarkSwordsman3;
    public static int WP_zf_Baphomet3;
    public static int WP_zf_Dullahan3;
    public static int WP_zf_LionKing3;

    //血战-----------
    public static int YZ_Fuben_Mun;//难度调整
    public static int YZ_Fuben_state;

    //斗技场
    public static int CY_winner;//胜利者
    public static int CY_loser;//被淘汰的人
    public static float CY_timer;//计时
    /// <summary>
    /// While true, CY_timer stops counting down. Not saved.
    /// </summary>
    public static bool CY_firing;
    public static int CY_WPtemp;//当时玩家挑选的武器
    public static int CY_MUNtemp;//当时玩家挑选的出生地

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so this is 0 on a first run. Update sets it
    /// to 1 and saves it.
    /// </summary>
    private int GameStart;
    public static int Language_Num;

    void Start()
    {
        // Gold and Language_Num are read even on a first run, when they come back as 0.
        GameStart = PlayerPrefs.GetInt("GameStart");
        Gold = PlayerPrefs.GetInt("Gold");
        Language_Num = PlayerPrefs.GetInt("Language_Num");

        // Refill every stage first so a first run starts at full values. The branch below
        // overwrites them when a save exists.
        Hero_1 = HeroMax_1;
        Hero_2 = HeroMax_2;
        Hero_3 = HeroMax_3;
        Hero_4 = HeroMax_4;
        Hero_5 = HeroMax_5;
        Hero_6 = HeroMax_6;
        Hero_7 = HeroMax_7;
        Hero_8 = HeroMax_8;
        Hero_9 = HeroMax_9;
        Hero_10 = HeroMax_10;
        Hero_11 = HeroMax_11;
        Hero_12 = HeroMax_12;
        Hero_13 = HeroMax_13;

        // Without the flag, none of these keys is read, and Fuben keeps its initializer 1.
        if (GameStart == 1)
        {
            Fuben = PlayerPrefs.GetInt("Fuben");

            Hero_1 = PlayerPrefs.GetInt("Hero_1");
            Hero_2 = PlayerPrefs.GetInt("Hero_2");
            Hero_3 = PlayerPrefs.GetInt("Hero_3");
            Hero_4 = PlayerPrefs.GetInt("Hero_4");
            Hero_5 = PlayerPrefs.GetInt("Hero_5");
            Hero_6 = PlayerPrefs.GetInt("Hero_6");
            Hero_7 = PlayerPrefs.GetInt("Hero_7");
            Hero_8 = PlayerPrefs.GetInt("Hero_8");
            Hero_9 = PlayerPrefs.GetInt("Hero_9");
            Hero_10 = PlayerPrefs.GetInt("Hero_10");
            Hero_11 = PlayerPrefs.GetInt("Hero_11");
            Hero_12 = PlayerPrefs.GetInt("Hero_12");
            Hero_13 = PlayerPrefs.GetInt("Hero_13");

            Hero_QT = PlayerPrefs.GetInt("Hero_QT");
            Hero_BY = PlayerPrefs.GetInt("Hero_BY");
            Hero_HJ = PlayerPrefs.GetInt("Hero_HJ");
            Hero_CS = PlayerPrefs.GetInt("Hero_CS");

            WP_chirezhixue = PlayerPrefs.GetInt("WP_chirezhixue");
            WP_wanglinghujia = PlayerPrefs.GetInt("WP_wanglinghujia");
            WP_gongji = PlayerPrefs.GetInt("WP_gongji");
            WP_exp1 = PlayerPrefs.GetInt("WP_exp1");
            WP_exp2 = PlayerPrefs.GetInt("WP_exp2");
            WP_hell = PlayerPrefs.GetInt("WP_hell");
            WP_lvup = PlayerPrefs.GetInt("WP_lvup");

            WP_zf_DevilMaid1 = PlayerPrefs.GetInt("WP_zf_DevilMaid1");
            WP_zf_DragonLady1 = PlayerPrefs.GetInt("WP_zf_DragonLady1");
            WP_zf_DarkSwordsman1 = PlayerPrefs.GetInt("WP_zf_DarkSwordsman1");
            WP_zf_Baphomet1 = PlayerPrefs.GetInt("WP_zf_Baphomet1");
            WP_zf_Dullahan1 = PlayerPrefs.GetInt("WP_zf_Dullahan1");
            WP_zf_LionKing1 = PlayerPrefs.GetInt("WP_zf_LionKing1");
            WP_zf_DevilMaid2 = PlayerPrefs.GetInt("WP_zf_DevilMaid2");
            WP_zf_DragonLady2 = PlayerPrefs.GetInt("WP_zf_DragonLady2");
            WP_zf_DarkSwordsman2 = PlayerPrefs.GetInt("WP_zf_DarkSwordsman2");
            WP_zf_Baphomet2 = PlayerPrefs.GetInt("WP_zf_Baphomet2");
            WP_zf_Dullahan2 = PlayerPrefs.GetInt("WP_zf_Dullahan2");
            WP_zf_LionKing2 = PlayerPrefs.GetInt("WP_zf_LionKing2");
            WP_zf_DevilMaid3 = PlayerPrefs.GetInt("WP_zf_DevilMaid3");
            WP_zf_DragonLady3 = PlayerPrefs.GetInt("WP_zf_DragonLady3");
            WP_zf_DarkSwordsman3 = PlayerPrefs.GetInt("WP_zf_DarkSwordsman3");
            WP_zf_Baphomet3 = PlayerPrefs.GetInt("WP_zf_Baphomet3");
            WP_zf_Dullahan3 = PlayerPrefs.GetInt("WP_zf_Dullahan3");
            WP_zf_LionKing3 = PlayerPrefs.GetInt("WP_zf_LionKing3");

            Helling = PlayerPrefs.GetInt("Helling");

            YZ_tili = PlayerPrefs.GetInt("YZ_tili");
            // The countdown resumes from its saved value. Only Update's deltaTime subtraction
            // lowers it, so time with the game closed does not count toward stamina.
            YZ_tili_timer = PlayerPrefs.GetFloat("YZ_tili_timer");

            YZ_Warrior1_Lv = PlayerPrefs.GetInt("YZ_Warrior1_Lv");
            YZ_Warrior2_Lv = PlayerPrefs.GetInt("YZ_Warrior2_Lv");
            YZ_Warrior3_Lv = PlayerPrefs.GetInt("YZ_Warrior3_Lv");
            YZ_Warrior4_Lv = PlayerPrefs.GetInt("YZ_Warrior4_Lv");
            YZ_Warrior5_Lv = PlayerPrefs.GetInt("YZ_Warrior5_Lv");

            YZ_Base_lv = PlayerPrefs.GetInt("YZ_Base_lv");

            YZ_Fuben_Mun = PlayerPrefs.GetInt("YZ_Fuben_Mun");
            YZ_Fuben_state = PlayerPrefs.GetInt("YZ_Fuben_state");

            // The attack temporaries are zeroed on load instead of read from storage.
            Warrior_Attack_temp = 0;
            Npc_Attack_temp = 0;

            CY_winner = PlayerPrefs.GetInt("CY_winner");
            CY_loser = PlayerPrefs.GetInt("CY_loser");
            CY_timer = PlayerPrefs.GetFloat("CY_timer");
            CY_WPtemp = PlayerPrefs.GetInt("CY_WPtemp");
            CY_MUNtemp = PlayerPrefs.GetInt("CY_MUNtemp");

            Gold_Max = PlayerPrefs.GetInt("Gold_Max");
            Soul_Max = PlayerPrefs.GetInt("Soul_Max");
            GameTime = PlayerPrefs.GetFloat("GameTime");
        }
    }

    /// <summary>
    /// Order matters here: the multipliers are set first, Gold is clamped before the Gold_Max
    /// check, and every clamp runs before the PlayerPrefs writes at the end.
    /// </summary>
    void Update()
    {
        if (GameStart == 0)
        {
            // The flag is saved later in this same frame, so the next Start takes the load branch.
            GameStart = 1;
        }
        // Counts down by frame time and never drops below 0. For example, 5 seconds left at a 0.02
        // s frame becomes 4.98.
        AppStore.VIPtimer = Mathf.Clamp(AppStore.VIPtimer - Time.deltaTime, 0, 999999999);
        if (AppStore.VIPtimer > 0)
        {
            // Exactly one of the two VIP branches runs each frame, because the conditions are > 0
            // and <= 0.
            AppStore.VIP = true;
            EXP_JC = 1.5f;
            GOLD_JC = 1.5f;
            TIQU_JC = 2;
            WUPIN_JC = 0.75f;
        }
        if (AppStore.VIPtimer <= 0)
        {
            AppStore.VIP = false;
            EXP_JC = 1;
            GOLD_JC = 1;
            TIQU_JC = 1;
            WUPIN_JC = 1;
        }
        // The clamp comes before the record check below, so Gold_Max can never exceed 999999999
        // through this path.
        Gold = Mathf.Clamp(Gold, 0, 999999999);

        //进入下一副本---------------
        if (Fuben == 1 && Hero_1 <= 0)
        {
            // The checks run in sequence within one frame, so several stages can pass at once. If
            // Fuben is 1 and both Hero_1 and Hero_2 are 0, Fuben becomes 3 in this frame, and the
            // conquered panel flag is set each time.
            Fuben = 2;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 2 && Hero_2 <= 0)
        {
            Fuben = 3;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 3 && Hero_3 <= 0)
        {
            Fuben = 4;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 4 && Hero_4 <= 0)
        {
            Fuben = 5;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 5 && Hero_5 <= 0)
        {
            Fuben = 6;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 6 && Hero_6 <= 0)
        {
            Fuben = 7;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 7 && Hero_7 <= 0)
        {
            Fuben = 8;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 8 && Hero_8 <= 0)
        {
            Fuben = 9;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 9 && Hero_9 <= 0)
        {
            Fuben = 10;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 10 && Hero_10 <= 0)
        {
            Fuben = 11;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 11 && Hero_11 <= 0)
        {
            Fuben = 12;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 12 && Hero_12 <= 0)
        {
            Fuben = 13;
            UI_Tip_Conquered.Panel_Conquered_on = true;
        }
        if (Fuben == 13 && Hero_13 <= 0)
        {
            // Clearing stage 13 raises Player.SLv by one, returns to stage 1 and refills every
            // Hero_n from its maximum.
            Player.SLv += 1;
            Fuben = 1;
            Hero_1 = HeroMax_1;
            Hero_2 = HeroMax_2;
            Hero_3 = HeroMax_3;
            Hero_4 = HeroMax_4;
            Hero_5 = HeroMax_5;
            Hero_6 = HeroMax_6;
            Hero_7 = HeroMax_7;
            Hero_8 = HeroMax_8;
            Hero_9 = HeroMax_9;
            Hero_10 = HeroMax_10;
            Hero_11 = HeroMax_11;
            Hero_12 = HeroMax_12;
            Hero_13 = HeroMax_13;
        }
        //进入下一副本-----------------


        //如果血战回合失败
        if (Player.Gameover)//血战回合失败
        {
            // Lowers Player.SLv and applies the same full reset. Player.Gameover is only read
            // here, so this block repeats on every frame the flag stays true.
            Player.SLv -= 1;
            Fuben = 1;
            Hero_1 = HeroMax_1;
            Hero_2 = HeroMax_2;
            Hero_3 = HeroMax_3;
            Hero_4 = HeroMax_4;
            Hero_5 = HeroMax_5;
            Hero_6 = HeroMax_6;
            Hero_7 = HeroMax_7;
            Hero_8 = HeroMax_8;
            Hero_9 = HeroMax_9;
            Hero_10 = HeroMax_10;
            Hero_11 = HeroMax_11;
            Hero_12 = HeroMax_12;
            Hero_13 = HeroMax_13;
        }

        // All achievement counters are held to 0..999 before they are saved.
        WP_chirezhixue = Mathf.Clamp(WP_chirezhixue, 0, 999);//成就
        WP_wanglinghujia = Mathf.Clamp(WP_wanglinghujia, 0, 999);//成就
        WP_gongji = Mathf.Clamp(WP_gongji, 0, 999);//成就
        WP_exp1 = Mathf.Clamp(WP_exp1, 0, 999);//成就
        WP_exp2 = Mathf.Clamp(WP_exp2, 0, 999);//成就
        WP_hell = Mathf.Clamp(WP_hell, 0, 999);//成就
        WP_lvup = Mathf.Clamp(WP_lvup, 0, 999);//成就

        WP_zf_DevilMaid1 = Mathf.Clamp(WP_zf_DevilMaid1, 0, 999);//驱逐成就
        WP_zf_DragonLady1 = Mathf.Clamp(WP_zf_DragonLady1, 0, 999);//驱逐成就
        WP_zf_DarkSwordsman1 = Mathf.Clamp(WP_zf_DarkSwordsman1, 0, 999);//驱逐成就
        WP_zf_Baphomet1 = Mathf.Clamp(WP_zf_Baphomet1, 0, 999);//驱逐成就
        WP_zf_Dullahan1 = Mathf.Clamp(WP_zf_Dullahan1, 0, 999);//驱逐成就
        WP_zf_LionKing1 = Mathf.Clamp(WP_zf_LionKing1, 0, 999);//驱逐成就

        WP_zf_DevilMaid2 = Mathf.Clamp(WP_zf_DevilMaid2, 0, 999);//击退成就
        WP_zf_DragonLady2 = Mathf.Clamp(WP_zf_DragonLady2, 0, 999);//击退成就
        WP_zf_DarkSwordsman2 = Mathf.Clamp(WP_zf_DarkSwordsman2, 0, 999);//击退成就
        WP_zf_Baphomet2 = Mathf.Clamp(WP_zf_Baphomet2, 0, 999);//击退成就
        WP_zf_Dullahan2 = Mathf.Clamp(WP_zf_Dullahan2, 0, 999);//击退成就
        WP_zf_LionKing2 = Mathf.Clamp(WP_zf_LionKing2, 0, 999);//击退成就

        WP_zf_DevilMaid3 = Mathf.Clamp(WP_zf_DevilMaid3, 0, 999);//干掉成就
        WP_zf_DragonLady3 = Mathf.Clamp(WP_zf_DragonLady3, 0, 999);//干掉成就
        WP_zf_DarkSwordsman3 = Mathf.Clamp(WP_zf_DarkSwordsman3, 0, 999);//干掉成就
        WP_zf_Baphomet3 = Mathf.Clamp(WP_zf_Baphomet3, 0, 999);//干掉成就
        WP_zf_Dullahan3 = Mathf.Clamp(WP_zf_Dullahan3, 0, 999);//干掉成就
        WP_zf_LionKing3 = Mathf.Clamp(WP_zf_LionKing3, 0, 999);//干掉成就

        //血战体力恢复
        if (YZ_tili < 3)
        {
            // The countdown runs only while stamina is below 3. At 3 the timer stays where it is,
            // so after stamina next drops, the first point comes after that leftover time, not a
            // full 1800 s. From 1 point and a full timer, 30 minutes gives 2.
            YZ_tili_timer -= Time.deltaTime;
            if (YZ_tili_timer <= 0)
            {
                YZ_tili += 1;
                // Resets to a full 1800 s. Any overshoot below 0 from the last frame is discarded.
                YZ_tili_timer = 30 * 60;
            }
        }
        // Keeps stamina in 0..3 even when other code pushes it outside that range.
        YZ_tili = Mathf.Clamp(YZ_tili, 0, 3);
        Road_temp = Mathf.Clamp(Road_temp, 1, 2);

        //竞技场--------------------
        CY_winner = Mathf.Clamp(CY_winner, 0, CY_winner);
        CY_loser = Mathf.Clamp(CY_loser, 0, CY_loser);

        if (CY_timer > 0 && !CY_firing)
        {
            // Counts down only while positive and not firing. The clamp below then holds it in
            // 0..1800.
            CY_timer -= Time.deltaTime;
        }
        CY_timer = Mathf.Clamp(CY_timer, 0, 30 * 60);

        //记录游戏数据
        if (Gold_Max < Gold)
        {
            Gold_Max = Gold;
        }
        if (Soul_Max < AppStore.Soul)
        {
            Soul_Max = AppStore.Soul;
        }
        // Added after the records are updated, every frame, including frames spent in menus.
        GameTime += Time.deltaTime;

        // Every key is written on every frame. The key strings must match the ones Start reads, so
        // a new persisted field needs both a read in the load branch and a write here.
        PlayerPrefs.SetInt("GameStart", GameStart);
        PlayerPrefs.SetInt("Language_Num", Language_Num);
        PlayerPrefs.SetInt("Gold", Gold);
        PlayerPrefs.SetInt("Fuben", Fuben);
        PlayerPrefs.SetInt("Hero_1", Hero_1);
        PlayerPrefs.SetInt("Hero_2", Hero_2);
        PlayerPrefs.SetInt("Hero_3", Hero_3);
        PlayerPrefs.SetInt("Hero_4", Hero_4);
        PlayerPrefs.SetInt("Hero_5", Hero_5);
        PlayerPrefs.SetInt("Hero_6", Hero_6);
        PlayerPrefs.SetInt("Hero_7", Hero_7);
        PlayerPrefs.SetInt("Hero_8", Hero_8);
        PlayerPrefs.SetInt("Hero_9", Hero_9);
        PlayerPrefs.SetInt("Hero_10", Hero_10);
        PlayerPrefs.SetInt("Hero_11", Hero_11);
        PlayerPrefs.SetInt("Hero_12", Hero_12);
        PlayerPrefs.SetInt("Hero_13", Hero_13);
        PlayerPrefs.SetInt("Hero_QT", Hero_QT);
        PlayerPrefs.SetInt("Hero_BY", Hero_BY);
        PlayerPrefs.SetInt("Hero_HJ", Hero_HJ);
        PlayerPrefs.SetInt("Hero_CS", Hero_CS);

        PlayerPrefs.SetInt("WP_chirezhixue", WP_chirezhixue);
        PlayerPrefs.SetInt("WP_wanglinghujia", WP_wanglinghujia);
        PlayerPrefs.SetInt("WP_gongji", WP_gongji);
        PlayerPrefs.SetInt("WP_exp1", WP_exp1);
        PlayerPrefs.SetInt("WP_exp2", WP_exp2);
        PlayerPrefs.SetInt("WP_hell", WP_hell);
        PlayerPrefs.SetInt("WP_lvup", WP_lvup);

        PlayerPrefs.SetInt("WP_zf_DevilMaid1", WP_zf_DevilMaid1);
        PlayerPrefs.SetInt("WP_zf_DragonLady1", WP_zf_DragonLady1);
        PlayerPrefs.SetInt("WP_zf_DarkSwordsman1", WP_zf_DarkSwordsman1);
        PlayerPrefs.SetInt("WP_zf_Baphomet1", WP_zf_Baphomet1);
        PlayerPrefs.SetInt("WP_zf_Dullahan1", WP_zf_Dullahan1);
        PlayerPrefs.SetInt("WP_zf_LionKing1", WP_zf_LionKing1);

        PlayerPrefs.SetInt("WP_zf_DevilMaid2", WP_zf_DevilMaid2);
        PlayerPrefs.SetInt("WP_zf_DragonLady2", WP_zf_DragonLady2);
        PlayerPrefs.SetInt("WP_zf_DarkSwordsman2", WP_zf_DarkSwordsman2);
        PlayerPrefs.SetInt("WP_zf_Baphomet2", WP_zf_Baphomet2);
        PlayerPrefs.SetInt("WP_zf_Dullahan2", WP_zf_Dullahan2);
        PlayerPrefs.SetInt("WP_zf_LionKing2", WP_zf_LionKing2);

        PlayerPrefs.SetInt("WP_zf_DevilMaid3", WP_zf_DevilMaid3);
        PlayerPrefs.SetInt("WP_zf_DragonLady3", WP_zf_DragonLady3);
        PlayerPrefs.SetInt("WP_zf_DarkSwordsman3", WP_zf_DarkSwordsman3);
        PlayerPrefs.SetInt("WP_zf_Baphomet3", WP_zf_Baphomet3);
        PlayerPrefs.SetInt("WP_zf_Dullahan3", WP_zf_Dullahan3);
        PlayerPrefs.SetInt("WP_zf_LionKing3", WP_zf_LionKing3);

        PlayerPrefs.SetInt("Helling", Helling);
        // Logs the current Helling value on every frame.
        Debug.Log("史诗模式" + Helling);
        PlayerPrefs.SetInt("YZ_Warrior1_Lv", YZ_Warrior1_Lv);
        PlayerPrefs.SetInt("YZ_Warrior2_Lv", YZ_Warrior2_Lv);
        PlayerPrefs.SetInt("YZ_Warrior3_Lv", YZ_Warrior3_Lv);
        PlayerPrefs.SetInt("YZ_Warrior4_Lv", YZ_Warrior4_Lv);
        PlayerPrefs.SetInt("YZ_Warrior5_Lv", YZ_Warrior5_Lv);
        PlayerPrefs.SetInt("YZ_Base_lv", YZ_Base_lv);
        PlayerPrefs.SetInt("YZ_tili", YZ_tili);
        // The stamina timer is stored as a float, matching the GetFloat in Start.
        PlayerPrefs.SetFloat("YZ_tili_timer", YZ_tili_timer);
        PlayerPrefs.SetInt("YZ_Fuben_Mun", YZ_Fuben_Mun);
        PlayerPrefs.SetInt("YZ_Fuben_state", YZ_Fuben_state);
        PlayerPrefs.SetInt("CY_winner", CY_winner);
        PlayerPrefs.SetInt("CY_loser", CY_loser);
        PlayerPrefs.SetFloat("CY_timer", CY_timer);
        PlayerPrefs.SetInt("CY_WPtemp", CY_WPtemp);
        PlayerPrefs.SetInt("CY_MUNtemp", CY_MUNtemp);
        // The record values are written after they were raised above, so the saved record includes
        // this frame's Gold and Soul.
        PlayerPrefs.SetInt("Gold_Max", Gold_Max);
        PlayerPrefs.SetInt("Soul_Max", Soul_Max);
        PlayerPrefs.SetFloat("GameTime", GameTime);
    }
}

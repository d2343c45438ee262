/*
 * Runs a duel in which the player and a randomly chosen opponent each start with 5 HP. A skill
 * button starts a round by setting the static Hitting flag and Player_Skill_temp. Update then
 * plays both hit animations and skill effects once, rolls the opponent's skill, and 0.2 seconds
 * later compares the two in a cycle where 1 beats 2, 2 beats 3 and 3 beats 1, taking one HP from
 * the loser and none on a tie; Hitting clears after 3 seconds so another round can start. The
 * public statics Hitting, Npc_Skilling, over and Player_Skill_temp are also written or read by the
 * skill buttons and the taunt script. When a side reaches 0 HP, over is set, explosions spawn on
 * the fallen side, the loss or victory panel slides in, a win adds gold, soul and one item to the
 * shared Game and AppStore totals, and the main scene loads ten seconds later.
 */
using UnityEngine;

public class UI_Ciyuan_Fire : MonoBehaviour
{
    //我的数据
    public GameObject player_name_label;
    public GameObject player_Hp_bar;
    private float player_Hp_Ui_bar;
    private int player_hp;
    /// <summary>
    /// Opponent index from 1 to 13, rolled in Start to choose npc_name.
    /// </summary>
    private int NPC_temp;

    //Npc数据
    public GameObject npc_name_label;
    public GameObject npc_Hp_bar;
    private float npc_Hp_Ui_bar;
    private int npc_hp;
    string npc_name;
    public Animator Player_an;
    public Animator Npc_an;
    /// <summary>
    /// The Csys objects mark where the hit number and hit effect spawn on the side that loses HP;
    /// the Hitdian objects mark where each side's skill effect spawns.
    /// </summary>
    public GameObject Player_Csys;
    public GameObject Npc_Csys;
    public GameObject Hp_Behit;
    public GameObject Player_Hitdian;
    public GameObject Npc_Hitdian;
    public GameObject Effect_Player_fire1;
    public GameObject Effect_Player_fire2;
    public GameObject Effect_Player_fire3;
    public GameObject Effect_Npc_fire1;
    public GameObject Effect_Npc_fire2;
    public GameObject Effect_Npc_fire3;
    public GameObject Effect_hit1;
    public GameObject Effect_hit2;
    public GameObject Effect_hit3;
    public GameObject Effect_didang;
    public GameObject Effect_duizhuang;
    /// <summary>
    /// Opponent's skill for the current round, 1 to 3, rolled once at the start of each round.
    /// </summary>
    public static int Npc_Skill_temp = 0;
    /// <summary>
    /// Set true once the current round's animations and effects have played, so the round-start
    /// block runs only once per round; the skill buttons clear it on each click.
    /// </summary>
    public static bool Npc_Skilling = false;
    /// <summary>
    /// True while the current round's damage is queued and waiting for the 0.2 second delay.
    /// </summary>
    bool BeHitting = false;
    /// <summary>
    /// Seconds since damage was queued; reset each time damage is resolved.
    /// </summary>
    float BeHit_timer = 0;

    //游戏部分
    public static bool over = false;
    /// <summary>
    /// Skill picked by the player's last button press, 1 to 3.
    /// </summary>
    public static int Player_Skill_temp = 0;
    /// <summary>
    /// Set by a skill button to start a round and cleared by Update after 3 seconds.
    /// </summary>
    public static bool Hitting = false;
    /// <summary>
    /// Seconds the current round has run; reset when Hitting clears.
    /// </summary>
    float Hit_timer = 0;
    /// <summary>
    /// Both end panels are slid in through their TweenPosition components.
    /// </summary>
    public UIPanel Panel_over, Panel_victory;
    public UISprite lan1,lan2,lan3,lan4;
    public UILabel label_time;
    public UILabel label_gold;
    public UILabel label_soul;
    public UILabel label_wupin;
    /// <summary>
    /// Counts rounds fought; it is shown on the victory panel.
    /// </summary>
    int Huihe_timer = 0;
    int gold_temp, soul_temp;
    public UISprite[] wupin_icon;
    /// <summary>
    /// Panel_timer delays the end panel by one second and Panel_on latches so the delayed tween
    /// starts only once.
    /// </summary>
    float Panel_timer=0;
    bool Panel_on=false;
    public GameObject Effect_Dead;
    /// <summary>
    /// Explosion spawn points on the player (baozha_dian1) and the opponent (baozha_dian2); each
    /// array needs at least four entries because the index is rolled from 0 to 3.
    /// </summary>
    public GameObject[] baozha_dian1;
    public GameObject[] baozha_dian2;
    /// <summary>
    /// Seconds since the last death explosion; shared by both sides' explosion loops.
    /// </summary>
    float baozha_timer = 0;
    int baozha_temp;
    /// <summary>
    /// Seconds since the fight ended, used to time the scene change.
    /// </summary>
    float Over_timer = 0;
    /// <summary>
    /// Static fields keep their values across scene loads, so every shared round flag is reset here
    /// before a new fight begins.
    /// </summary>
    void Start()
    {  
        Huihe_timer = 0;
        over = false;
        Game.CY_firing = true;
        BeHitting = false;
        Npc_Skilling = false;
        Hit_timer = 0;
        Panel_on = false;

        player_hp = 5;
        npc_hp = 5;
        // Integer Random.Range excludes its maximum, so NPC_temp is 1 to 13 and the default case
        // never runs.
        NPC_temp = Random.Range(1, 14);
        Player.Name = PlayerPrefs.GetString("Name");
        switch (NPC_temp)
        {
            case 1: npc_name = ("安兹·乌尔·恭"); break;
            case 2: npc_name = ("弗拉德·则别斯·塔古拉"); break;
            case 3: npc_name = ("路西法"); break;
            case 4: npc_name = ("塔纳托斯"); break;
            case 5: npc_name = ("红玉之瞳"); break;
            case 6: npc_name = ("撒旦"); break;
            case 7: npc_name = ("俄塞里斯"); break;
            case 8: npc_name = ("黑暗精灵王"); break;
            case 9: npc_name = ("卡罗索"); break;
            case 10: npc_name = ("路过的骑士皇"); break;
            case 11: npc_name = ("混沌与终结"); break;
            case 12: npc_name = ("哈迪斯"); break;
            // The last opponent reuses the player's stored name with a prefix.
            case 13: npc_name = ("(伪)" + Player.Name); break;
            default: break;
        }
    }
    void Update()
    {
        //数值计算
        player_name_label.GetComponent<TextMesh>().text = "Lv.??? " + Player.Name;
        npc_name_label.GetComponent<TextMesh>().text = "Lv.??? "+npc_name;
        // HP maps to bar width as hp / 5, e.g. 3 HP gives 0.6; the clamp keeps the scale within 0
        // to 1 if HP ever goes below zero.
        player_Hp_Ui_bar = (float)player_hp / 5;
        player_Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(player_Hp_Ui_bar, 0f, 1f), 0.8f, 1f);
        npc_Hp_Ui_bar = (float)npc_hp / 5;
        npc_Hp_bar.transform.localScale = new Vector3(Mathf.Clamp(npc_Hp_Ui_bar, 0f, 1f), 0.8f, 1f);
        // While the player is dead, an explosion spawns every half second at a random one of the
        // four baozha_dian1 points.
        if (player_hp<=0)
        {
            if ((baozha_timer += Time.deltaTime) >= 0.5)
            {                
                baozha_temp = Random.Range(0, 4);
                Instantiate(Effect_Dead, baozha_dian1[baozha_temp].transform.position, baozha_dian1[baozha_temp].transform.rotation);
                baozha_timer = 0;
            }
        }
        // Same loop for the opponent with baozha_dian2, sharing baozha_timer.
        if (npc_hp <= 0)
        {
            if ((baozha_timer += Time.deltaTime) >= 0.5)
            {
                baozha_temp = Random.Range(0, 4);
                Instantiate(Effect_Dead, baozha_dian2[baozha_temp].transform.position, baozha_dian2[baozha_temp].transform.rotation);
                baozha_timer = 0;
            }
        }

        //输了
        if (player_hp <=0&&over==false)
        {
            // Runs once on defeat: setting over blocks re-entry, the loss tween starts at once and
            // Game.CY_loser rises by one.
            over = true;
            Player_an.Play("Dead");
            Panel_over.GetComponent<TweenPosition>().PlayForward();
            Game.CY_loser = Game.CY_loser + 1;
        }
        // One second after defeat the loss panel tween is started again and Panel_on latches so
        // this happens once.
        if (player_hp <= 0 && over == true && Panel_on == false)
        {
            if ((Panel_timer += Time.deltaTime) >= 1)
            {
                Panel_on = true;
                Panel_timer = 0;                
                Panel_over.GetComponent<TweenPosition>().PlayForward();
            }
        }

        // This check runs before the victory block below, so on the frame the opponent falls over
        // is still false and the one-second wait starts on the next frame.
        if (npc_hp <= 0 &&over==true && Panel_on == false)
        {
            if ((Panel_timer += Time.deltaTime) >= 1)
            {
                Panel_on = true;
                Panel_timer = 0;
                // The four lan sprites tween in together with the victory panel.
                Panel_victory.GetComponent<TweenPosition>().PlayForward();
                lan1.GetComponent<TweenPosition>().PlayForward();
                lan2.GetComponent<TweenPosition>().PlayForward();
                lan3.GetComponent<TweenPosition>().PlayForward();
                lan4.GetComponent<TweenPosition>().PlayForward();
            }
        }

        //赢了
        if (npc_hp <= 0 && over== false)
        {
            // Runs once on victory: over blocks re-entry, then rewards are rolled and added to the
            // shared totals before the panel appears.
            over = true;
            Npc_an.Play("Dead");
            Game.CY_winner = Game.CY_winner + 1;
            // Integer Random.Range excludes its maximum, so gold is 0 to 29999 and soul 0 to 999.
            gold_temp = (int)Random.Range(0, 30000);
            soul_temp = (int)Random.Range(0, 1000);            
            // The round count from Huihe_timer is written into the time label.
            label_time.text = Huihe_timer.ToString();
            label_gold.text = gold_temp.ToString();            
            label_soul.text = soul_temp.ToString();
            Game.Gold = Game.Gold + gold_temp;
            AppStore.Soul = AppStore.Soul + soul_temp;
            // Game.CY_WPtemp picks which item kind is awarded and Game.CY_MUNtemp how many; the
            // icon at the same index in wupin_icon is made opaque, so the array needs at least 26
            // entries for case 25, and any value outside 1 to 25 awards no item.
            switch (Game.CY_WPtemp)
            {
                case 1:
                    Game.WP_lvup = Game.WP_lvup + Game.CY_MUNtemp;
                    wupin_icon[1].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "转生之魂 ×" + Game.CY_MUNtemp;
                    break;
                case 2:
                    Game.WP_hell = Game.WP_hell + Game.CY_MUNtemp;
                    wupin_icon[2].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "史诗碎片 ×" + Game.CY_MUNtemp;
                    break;
                case 3:
                    Game.WP_chirezhixue = Game.WP_chirezhixue + Game.CY_MUNtemp;
                    wupin_icon[3].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "炽热之血 ×" + Game.CY_MUNtemp;
                    break;
                case 4:
                    Game.WP_wanglinghujia = Game.WP_wanglinghujia + Game.CY_MUNtemp;
                    wupin_icon[4].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "亡灵护甲 ×" + Game.CY_MUNtemp;
                    break;
                case 5:
                    Game.WP_gongji = Game.WP_gongji + Game.CY_MUNtemp;
                    wupin_icon[5].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "攻击之印 ×" + Game.CY_MUNtemp;
                    break;
                case 6:
                    Game.WP_zf_DevilMaid1 = Game.WP_zf_DevilMaid1 + Game.CY_MUNtemp;
                    wupin_icon[6].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小蓝晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 7:
                    Game.WP_zf_DragonLady1 = Game.WP_zf_DragonLady1 + Game.CY_MUNtemp;
                    wupin_icon[7].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小金晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 8:
                    Game.WP_zf_DarkSwordsman1 = Game.WP_zf_DarkSwordsman1 + Game.CY_MUNtemp;
                    wupin_icon[8].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小黑晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 9:
                    Game.WP_zf_Baphomet1 = Game.WP_zf_Baphomet1 + Game.CY_MUNtemp;
                    wupin_icon[9].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小红晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 10:
                    Game.WP_zf_Dullahan1 = Game.WP_zf_Dullahan1 + Game.CY_MUNtemp;
                    wupin_icon[10].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小绿晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 11:
                    Game.WP_zf_LionKing1 = Game.WP_zf_LionKing1 + Game.CY_MUNtemp;
                    wupin_icon[11].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小灰晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 12:
                    Game.WP_zf_DevilMaid2 = Game.WP_zf_DevilMaid2 + Game.CY_MUNtemp;
                    wupin_icon[12].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大蓝晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 13:
                    Game.WP_zf_DragonLady2 = Game.WP_zf_DragonLady2 + Game.CY_MUNtemp;
                    wupin_icon[13].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大金晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 14:
                    Game.WP_zf_DarkSwordsman2 = Game.WP_zf_DarkSwordsman2 + Game.CY_MUNtemp;
                    wupin_icon[14].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大黑晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 15:
                    Game.WP_zf_Baphomet2 = Game.WP_zf_Baphomet2 + Game.CY_MUNtemp;
                    wupin_icon[15].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大红晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 16:
                    Game.WP_zf_Dullahan2 = Game.WP_zf_Dullahan2 + Game.CY_MUNtemp;
                    wupin_icon[16].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大绿晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 17:
                    Game.WP_zf_LionKing2 = Game.WP_zf_LionKing2 + Game.CY_MUNtemp;
                    wupin_icon[17].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大灰晶石 ×" + Game.CY_MUNtemp;
                    break;
                case 18:
                    Game.WP_zf_DevilMaid3 = Game.WP_zf_DevilMaid3 + Game.CY_MUNtemp;
                    wupin_icon[18].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "纯洁宝石 ×" + Game.CY_MUNtemp;
                    break;
                case 19:
                    Game.WP_zf_DragonLady3 = Game.WP_zf_DragonLady3 + Game.CY_MUNtemp;
                    wupin_icon[19].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "灿烂宝石 ×" + Game.CY_MUNtemp;
                    break;
                case 20:
                    Game.WP_zf_DarkSwordsman3 = Game.WP_zf_DarkSwordsman3 + Game.CY_MUNtemp;
                    wupin_icon[20].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "混沌宝石 ×" + Game.CY_MUNtemp;
                    break;
                case 21:
                    Game.WP_zf_Baphomet3 = Game.WP_zf_Baphomet3 + Game.CY_MUNtemp;
                    wupin_icon[21].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "深红宝石 ×" + Game.CY_MUNtemp;
                    break;
                case 22:
                    Game.WP_zf_Dullahan3 = Game.WP_zf_Dullahan3 + Game.CY_MUNtemp;
                    wupin_icon[22].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "翠绿宝石 ×" + Game.CY_MUNtemp;
                    break;
                case 23:
                    Game.WP_zf_LionKing3 = Game.WP_zf_LionKing3 + Game.CY_MUNtemp;
                    wupin_icon[23].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "深空宝石 ×" + Game.CY_MUNtemp;
                    break;
                case 24:
                    Game.WP_exp1 = Game.WP_exp1 + Game.CY_MUNtemp;
                    wupin_icon[24].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "小经验卡 ×" + Game.CY_MUNtemp;
                    break;
                case 25:
                    Game.WP_exp2 = Game.WP_exp2 + Game.CY_MUNtemp;
                    wupin_icon[25].color = new Color(1, 1, 1, 1);
                    label_wupin.text = "大经验卡 ×" + Game.CY_MUNtemp;
                    break;
                default:
                    break;
            }
            Game.CY_timer = 0;
        }

        //战斗中计时器
        if (Hitting==true)
        {
            // A round lasts 3 seconds: Hitting stays true that long, keeping the skill buttons
            // disabled, then clears so the next press can start another round.
            if ((Hit_timer += UnityEngine.Time.deltaTime) >= 3)
            {
                Hitting = false;
                Hit_timer = 0;
            }
        }

        //战斗部分
        if (Hitting==true&&Npc_Skilling==false)
        {
            // Because Npc_Skilling is set at the end of this block, it runs only on the first
            // frame of a round, so Huihe_timer counts rounds rather than frames.
            Huihe_timer = Huihe_timer + 1;
            Player_an.Play("Hit");
            Npc_an.Play("Hit");
            // Integer range 1 to 3, so exactly one opponent effect below always spawns.
            Npc_Skill_temp = Random.Range(1, 4);
            // The clash effect spawns at the prefab's own stored position, not at either fighter.
            Instantiate(Effect_duizhuang, Effect_duizhuang.transform.position, Effect_duizhuang.transform.rotation);
            // A Player_Skill_temp outside 1 to 3 spawns no player effect and later deals no
            // damage.
            switch (Player_Skill_temp)
            {
                case 1:
                    Instantiate(Effect_Player_fire1, Player_Hitdian.transform.position, Player_Hitdian.transform.rotation);
                    break;
                case 2:
                    Instantiate(Effect_Player_fire2, Player_Hitdian.transform.position, Player_Hitdian.transform.rotation);
                    break;
                case 3:
                    Instantiate(Effect_Player_fire3, Player_Hitdian.transform.position, Player_Hitdian.transform.rotation);
                    break;
            }
            switch (Npc_Skill_temp)
            {
                case 1:
                    Instantiate(Effect_Npc_fire1, Npc_Hitdian.transform.position, Npc_Hitdian.transform.rotation);
                    break;
                case 2:
                    Instantiate(Effect_Npc_fire2, Npc_Hitdian.transform.position, Npc_Hitdian.transform.rotation);
                    break;
                case 3:
                    Instantiate(Effect_Npc_fire3, Npc_Hitdian.transform.position, Npc_Hitdian.transform.rotation);
                    break;
            }

            // Without setting Npc_Skilling this block would repeat every frame while Hitting is
            // true; BeHitting queues the damage step below.
            Npc_Skilling = true;
            BeHitting = true;
        }
        if (BeHitting == true)
        {
            // Damage lands 0.2 seconds after the round starts so the skill effects play first.
            if ((BeHit_timer += Time.deltaTime) >= 0.2)
            {
                BeHit_timer = 0;
                // The outer switch is the player's skill and the inner one the opponent's; e.g.
                // player 2 against opponent 3 takes one HP from the opponent, player 2 against
                // opponent 1 takes one from the player, and equal skills deal nothing.
                switch (Player_Skill_temp)
                {
                    case 1:
                        switch (Npc_Skill_temp)
                        {
                            case 1:
                               
                                break;
                            case 2:
                                // The static HP_BeHit fields are set before the Hp_Behit prefab is
                                // spawned at the losing side's Csys point.
                                HP_BeHit.BeHit = "-99999999";
                                HP_BeHit.temp = 0;
                                Instantiate(Hp_Behit, Npc_Csys.transform.position, Hp_Behit.transform.rotation);
                                Instantiate(Effect_hit1, Npc_Csys.transform.position, Effect_hit1.transform.rotation);
                                npc_hp = npc_hp - 1;                               
                                break;
                            case 3:
                                HP_BeHit.BeHit = "-99999999";
                                HP_BeHit.temp = 0;
                                Instantiate(Hp_Behit, Player_Csys.transform.position, Hp_Behit.transform.rotation);
                                Instantiate(Effect_hit3, Player_Csys.transform.position, Effect_hit3.transform.rotation);
                                player_hp = player_hp - 1;
                                break;
                        }
                        break;
                    case 2:
                        switch (Npc_Skill_temp)
                        {
                            case 1:
                                HP_BeHit.BeHit = "-99999999";
                                HP_BeHit.temp = 0;
                                Instantiate(Hp_Behit, Player_Csys.transform.position, Hp_Behit.transform.rotation);
                                Instantiate(Effect_hit1, Player_Csys.transform.position, Effect_hit1.transform.rotation);
                                player_hp = player_hp - 1;
                                break;
                            case 2:
                                break;
                            case 3:
                                HP_BeHit.BeHit = "-99999999";
                                HP_BeHit.temp = 0;
                                Instantiate(Hp_Behit, Npc_Csys.transform.position, Hp_Behit.transform.rotation);
                                Instantiate(Effect_hit2, Npc_Csys.transform.position, Effect_hit2.transform.rotation);
                                npc_hp = npc_hp - 1;                               
                                break;
                        }
                        break;
                    case 3:
                        switch (Npc_Skill_temp)
                        {
                            case 1:
                                HP_BeHit.BeHit = "-99999999";
                                HP_BeHit.temp = 0;
                                Instantiate(Hp_Behit, Npc_Csys.transform.position, Hp_Behit.transform.rotation);
                                Instantiate(Effect_hit3, Npc_Csys.transform.position, Effect_hit3.transform.rotation);
                                npc_hp = npc_hp - 1;                                
                                break;
                            case 2:
                                HP_BeHit.BeHit = "-99999999";
                                HP_BeHit.temp = 0;
                                Instantiate(Hp_Behit, Player_Csys.transform.position, Hp_Behit.transform.rotation);
                                Instantiate(Effect_hit2, Player_Csys.transform.position, Effect_hit2.transform.rotation);
                                player_hp = player_hp - 1;
                                break;
                            case 3:

                                break;
                        }
                        break;
                }
                // Clearing BeHitting limits damage to one HP per round; BeHit_timer was already
                // reset for the next round.
                BeHitting = false;               
            }
        }
        //退出
        if (over == true)
        {                     
            // Ten seconds after the fight ends, whichever side won, the main scene loads.
            if ((Over_timer += UnityEngine.Time.deltaTime) >= 10)
            {
                Application.LoadLevel("main");
                Over_timer = 0;
            }
        }
    }
}

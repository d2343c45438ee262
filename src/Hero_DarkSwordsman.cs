/*
 * Seven Unity button scripts run the DarkSwordsman skill buttons. In each one, Update counts down
 * a private cooldown, shows it on a filled sprite and a label, and switches the UIButton on or
 * off. OnClick casts the skill. The classes share no fields with each other, only static state:
 * UI_Pointer_playing.Pointer picks the target slot, Warrior_DarkSwordsman.Hiting is set by every
 * cast and disables all these buttons while true, and damage casts write their rolled value into
 * Game.Warrior_Attack_temp. Skill_4 spends 100 AppStore.Soul to add 60 to
 * Warrior_DarkSwordsman.BS_timer. While that timer is positive, Skill_1's Update plays the other
 * six buttons' position tweens forward.
 */
using UnityEngine;

/// <summary>
/// Besides its own cooldown and cast, this component drives two shared displays every frame: the
/// position tweens of buttons 1, 2, 3, 5, 6 and 7, and the ZF_timer countdown label.
/// </summary>
public class DarkSwordsman_Skill_1 : MonoBehaviour
{

    public GameObject Skill_Fire_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Fire_Effect_Csys;

    /// <summary>
    /// Indexed by UI_Pointer_playing.Pointer in OnClick, so it needs an entry for every Pointer
    /// value other than 5 that can reach a cast.
    /// </summary>
    public GameObject[] Npc_Csys; //选点当前NPC

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    /// <summary>
    /// Seconds of cooldown left. Update subtracts every frame with no floor, so after expiry it
    /// keeps going negative; any value at or below zero means ready.
    /// </summary>
    private float CD;
    public UILabel CD_label;//技能CD显示

    public UILabel DarkSwordsman_ZF;

    public UIButton Skill_1;//技能按钮显示
    public UIButton Skill_2;
    public UIButton Skill_3;
    public UIButton Skill_5;
    public UIButton Skill_6;
    public UIButton Skill_7;


    public GameObject GongJi_Effect;//恶魔镰刀攻击特效

    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        // The button starts on cooldown. Each Skill_1 level takes 0.3 s off 3.1 s, floored at 0.5
        // s: level 0 gives 3.1, level 3 gives 2.2, and level 9 would give 0.4, which is raised to
        // 0.5.
        CD = Mathf.Clamp((3.1f - 0.30f * Warrior_DarkSwordsman.Skill_1_lv), 0.50f, 3.10f);
    }


	
	// Update is called once per frame
	void Update ()
    {
        //战姬赐福技能按钮
        if (Warrior_DarkSwordsman.BS_timer <= 0)
        {
            // Both tween branches run on every frame, not only when BS_timer crosses zero, so the
            // six buttons are pushed to the reverse end whenever the timer is zero or below.
            // Skill_4's button is not in this list.
            this.Skill_1.GetComponent<TweenPosition>().PlayReverse();
            this.Skill_2.GetComponent<TweenPosition>().PlayReverse();
            this.Skill_3.GetComponent<TweenPosition>().PlayReverse();
            this.Skill_5.GetComponent<TweenPosition>().PlayReverse();
            this.Skill_6.GetComponent<TweenPosition>().PlayReverse();
            this.Skill_7.GetComponent<TweenPosition>().PlayReverse();

         }


        if (Warrior_DarkSwordsman.BS_timer > 0)
        {
            this.Skill_1.GetComponent<TweenPosition>().PlayForward();
            this.Skill_2.GetComponent<TweenPosition>().PlayForward();
            this.Skill_3.GetComponent<TweenPosition>().PlayForward();
            this.Skill_5.GetComponent<TweenPosition>().PlayForward();
            this.Skill_6.GetComponent<TweenPosition>().PlayForward();
            this.Skill_7.GetComponent<TweenPosition>().PlayForward(); 
        }

        // Shows whole minutes and leftover seconds, each clamped to 0..59. With ZF_timer 125 the
        // label reads 02:05. With 3700 the minutes come to 61, are clamped to 59, and it reads
        // 59:40.
        this.DarkSwordsman_ZF.text = Mathf.Clamp( (int)(Warrior_DarkSwordsman.ZF_timer / 60), 0, 59).ToString("00") + ":" + Mathf.Clamp((int)(Warrior_DarkSwordsman.ZF_timer % 60), 0, 59).ToString("00") + " 赐予增幅时间";


        // The subtraction sits inside the test, so it runs every frame. The fill is the share of
        // the full cooldown left, using the current level: with Skill_1_lv 3 (full cooldown 2.2 s)
        // and 1.1 s left, fillAmount is 0.5.
        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / Mathf.Clamp((3.1f - 0.30f * Warrior_DarkSwordsman.Skill_1_lv), 0.5f, 3.10f);
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            // Whole seconds, truncated: 2.7 s left shows "2". Below one second the next block
            // blanks the label.
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            // This runs every frame once the cooldown is over. The check below can still turn the
            // button off again in the same frame.
            GetComponent<UIButton>().isEnabled = true;
        }

        // It must run after the cooldown block so it wins over that re-enable: no cast while
        // Pointer is 5, while Hiting is true, after death, or while the auto toggle is on.
        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    /// <summary>
    /// OnClick itself never tests CD. The cooldown holds back casts only through the isEnabled
    /// value that Update sets on the button.
    /// </summary>
    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false)
        {
            DarkSwordsman_Animator.Play("Hit");//播放攻击动作
            // These classes only ever set Hiting to true. Every damage button stays disabled and
            // refuses casts until it is cleared elsewhere.
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术

            // The base is Attack × (1 + 0.2 × Skill_1_lv), rolled from 90% to 110%. With Attack
            // 100 and level 2 the base is 140, the bounds are 126 and 154, and because the int
            // overload of Random.Range excludes its max the result is 126..153.
            Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_1_lv) * 0.90), (int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_1_lv) * 1.10));//基础攻击
            Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);//技能特效
            
            // Only the slot chosen by Pointer gets the hit effect. Pointer 5 never gets here
            // because of the guard above.
            Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation); //(Onlyone)
 
            // Restarts the cooldown with the same level formula as Start, so a level change takes
            // effect from the next cast.
            CD = Mathf.Clamp((3.1f - 0.30f * Warrior_DarkSwordsman.Skill_1_lv), 0.50f, 3.10f);

        }

        //无限挥刀
        if (Warrior_DarkSwordsman.Wp_gongji > 0)
        {
            // This block is outside the cast guard. Any click while Wp_gongji is positive uses up
            // one charge and spawns the extra attack effect, whether or not the skill itself
            // fired.
            Warrior_DarkSwordsman.Wp_gongji -= 1;
            Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
        }

    }


}

/// <summary>
/// Same cooldown and cast flow as Skill_1, with a longer cooldown scaled by Skill_2_lv and an
/// optional second target.
/// </summary>
public class DarkSwordsman_Skill_2 : MonoBehaviour
{

    public GameObject Skill_Fire_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Fire_Effect_Csys;

    public GameObject[] Npc_Csys; //选点当前NPC

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    private float CD;
    public UILabel CD_label;//技能CD显示


    public GameObject GongJi_Effect;//恶魔镰刀攻击特效

    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        // Each Skill_2 level takes 1.2 s off 12.1 s, floored at 0.5 s: level 5 gives 6.1, and
        // level 10 would give 0.1, which is raised to 0.5.
        CD = Mathf.Clamp((12.1f - 1.20f * Warrior_DarkSwordsman.Skill_2_lv), 0.50f, 12.10f);
    }


    // Update is called once per frame
    void Update()
    {

        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / Mathf.Clamp((12.1f - 1.20f * Warrior_DarkSwordsman.Skill_2_lv), 0.5f, 12.10f);
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            GetComponent<UIButton>().isEnabled = true;
        }

        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false)
        {
            DarkSwordsman_Animator.Play("Hit");//播放攻击动作
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术

            Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_2_lv) * 0.90), (int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_2_lv) * 1.10));//基础攻击
            Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);//技能特效

            Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation); //(Onlyone)
            // A second hit effect is spawned at tag2_Hit unless it equals 5. There is still only
            // one damage roll, stored in Warrior_Attack_temp.
            if (UI_Pointer_playing.tag2_Hit != 5)
            {
                Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.tag2_Hit].transform.position, Skill_BeHit_Effect.transform.rotation); //(Onlyone)
            }

            CD = Mathf.Clamp((12.1f - 1.20f * Warrior_DarkSwordsman.Skill_2_lv), 0.50f, 12.10f);

        }


        //无限挥刀
        if (Warrior_DarkSwordsman.Wp_gongji > 0)
        {
            Warrior_DarkSwordsman.Wp_gongji -= 1;
            Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
        }

    }


}

/// <summary>
/// Same flow again, scaled by Skill_3_lv. Instead of following Pointer, it puts a hit effect on
/// each of five fixed slots that holds an NPC.
/// </summary>
public class DarkSwordsman_Skill_3 : MonoBehaviour 
{

    public GameObject Skill_Fire_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Fire_Effect_Csys;

    public GameObject[] Npc_Csys; //选点当前NPC

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    private float CD;
    public UILabel CD_label;//技能CD显示


    public GameObject GongJi_Effect;//恶魔镰刀攻击特效

    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        // Each Skill_3 level takes 2 s off 20.1 s, floored at 0.5 s: level 4 gives 12.1, and level
        // 10 would give 0.1, which is raised to 0.5.
        CD = Mathf.Clamp((20.1f - 2.00f * Warrior_DarkSwordsman.Skill_3_lv), 0.50f, 20.10f);
    }


    // Update is called once per frame
    void Update()
    {

        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / Mathf.Clamp((20.1f - 2.00f * Warrior_DarkSwordsman.Skill_3_lv), 0.5f, 20.10f);
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            GetComponent<UIButton>().isEnabled = true;
        }

        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false)
        {
            DarkSwordsman_Animator.Play("Hit");//播放攻击动作
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术

            Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_3_lv) * 0.90), (int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_3_lv) * 1.10));//基础攻击
            // Unlike the other skills, the launch effect takes the prefab's own rotation, not
            // Fire_Effect_Csys's.
            Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Skill_Fire_Effect.transform.rotation);//技能特效

            // The slots are fixed: Pointer_1..Pointer_5 map to Npc_Csys[0]..[4], so the array
            // needs at least five entries. One damage roll covers every slot that spawns an
            // effect.
            if (Pointer_1.HaveNpc)
            {
                Instantiate(Skill_BeHit_Effect, Npc_Csys[0].transform.position, Skill_BeHit_Effect.transform.rotation); //(Group)
            }

            if (Pointer_2.HaveNpc)
            {
                Instantiate(Skill_BeHit_Effect, Npc_Csys[1].transform.position, Skill_BeHit_Effect.transform.rotation); //(Group)
            }

            if (Pointer_3.HaveNpc)
            {
                Instantiate(Skill_BeHit_Effect, Npc_Csys[2].transform.position, Skill_BeHit_Effect.transform.rotation); //(Group)
            }

            if (Pointer_4.HaveNpc)
            {
                Instantiate(Skill_BeHit_Effect, Npc_Csys[3].transform.position, Skill_BeHit_Effect.transform.rotation); //(Group)
            }

            if (Pointer_5.HaveNpc)
            {
                Instantiate(Skill_BeHit_Effect, Npc_Csys[4].transform.position, Skill_BeHit_Effect.transform.rotation); //(Group)
            }

            CD = Mathf.Clamp((20.1f - 2.00f * Warrior_DarkSwordsman.Skill_3_lv), 0.50f, 20.10f);

        }



        //无限挥刀
        if (Warrior_DarkSwordsman.Wp_gongji > 0)
        {
            Warrior_DarkSwordsman.Wp_gongji -= 1;
            Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
        }
    }


}

/// <summary>
/// This button spends Soul instead of rolling damage. It has no Wp_gongji charge, and its cast is
/// what makes BS_timer positive, which moves the other buttons.
/// </summary>
public class DarkSwordsman_Skill_4 : MonoBehaviour
{

    public GameObject Skill_Fire_Effect;

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    private float CD;
    public UILabel CD_label;//技能CD显示


    private GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        // A short 5.1 s lockout at start, separate from the 180.1 s cooldown set by a cast.
        CD = 5.1f;

        // Found by name once at Start, so an object with this exact name must already exist in the
        // scene. Otherwise the later Instantiate has no position to read.
        Hit_WarriorFuBen_Dian = GameObject.Find("Hit_WarriorFuBen_Dian");
    }


    // Update is called once per frame
    void Update()
    {

        if ((CD -= Time.deltaTime) > 0)
        {
            // The fill divides by the full 180.1 s cooldown even during the starting 5.1 s, so the
            // icon starts only about 0.028 full.
            CD_icon.GetComponent<UISprite>().fillAmount = CD / 180.1f;
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            GetComponent<UIButton>().isEnabled = true;
        }

        // Also stays off while BS_timer is positive or Soul is under 100, so it cannot be pressed
        // again while its own effect is running.
        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || Warrior_DarkSwordsman.BS_timer > 0 || AppStore.Soul < 100 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    void OnClick()
    {
        //进行大招攻击
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false && AppStore.Soul >= 100)
        {
            // The cost check sits in the OnClick guard as well as in Update, so Soul below 100
            // never casts even if the button somehow receives a click.
            DarkSwordsman_Animator.Play("State_Wait");//播放动作
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术
            Instantiate(Skill_Fire_Effect, Hit_WarriorFuBen_Dian.transform.position, Skill_Fire_Effect.transform.rotation);//技能特效

            // Adds rather than sets: any time still left on BS_timer is kept and 60 is added on
            // top. A positive value makes Skill_1's Update play the button tweens forward.
            Warrior_DarkSwordsman.BS_timer = Warrior_DarkSwordsman.BS_timer + 60;

            CD = 180.1f;

            // The cost is taken last, after the guard above has made sure at least 100 is
            // available, so Soul does not drop below zero here.
            AppStore.Soul -= 100;
        }


    }


}


/// <summary>
/// A quick attack with a fixed 0.2 s cooldown. Its damage scales with Skill_1_lv but at a lower
/// share than Skill_1.
/// </summary>
public class DarkSwordsman_Skill_5 : MonoBehaviour
{

    public GameObject Skill_Fire_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Fire_Effect_Csys;

    public GameObject[] Npc_Csys; //选点当前NPC

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    private float CD;
    public UILabel CD_label;//技能CD显示


    public GameObject GongJi_Effect;//恶魔镰刀攻击特效

    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        CD = 0.2f;
    }


    // Update is called once per frame
    void Update()
    {

        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / 0.20f;
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            // CD never goes above 0.2, so this branch never runs and the label is always blank for
            // this button.
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            GetComponent<UIButton>().isEnabled = true;
        }

        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false)
        {
            DarkSwordsman_Animator.Play("State_Hit1");//播放攻击动作
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术

            // Same base as Skill_1, rolled from 50% to 80%. With Attack 100 and Skill_1_lv 2 the
            // base is 140, the bounds are 70 and 112, and the result is 70..111.
            Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_1_lv) * 0.50), (int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_1_lv) * 0.80));//基础攻击
            Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);//技能特效

            Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation); //(Onlyone)
            
            CD = 0.20f;

        }

        //无限挥刀
        if (Warrior_DarkSwordsman.Wp_gongji > 0)
        {
            Warrior_DarkSwordsman.Wp_gongji -= 1;
            Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
        }

    }


}

/// <summary>
/// A quick attack like Skill_5, but with damage tied to Skill_2_lv and its own animation state.
/// </summary>
public class DarkSwordsman_Skill_6 : MonoBehaviour
{

    public GameObject Skill_Fire_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Fire_Effect_Csys;

    public GameObject[] Npc_Csys; //选点当前NPC

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    private float CD;
    public UILabel CD_label;//技能CD显示


    public GameObject GongJi_Effect;//恶魔镰刀攻击特效

    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        CD = 0.2f;
    }


    // Update is called once per frame
    void Update()
    {

        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / 0.20f;
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            GetComponent<UIButton>().isEnabled = true;
        }

        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false)
        {
            DarkSwordsman_Animator.Play("State_Hit2");//播放攻击动作
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术

            // The base is Attack × (1 + 0.2 × Skill_2_lv), rolled from 60% to 100%. With Attack
            // 100 and level 1 the base is 120, and the result is 72..119.
            Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_2_lv) * 0.60), (int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.2 * Warrior_DarkSwordsman.Skill_2_lv) * 1.00));//基础攻击
            Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);//技能特效

            Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation); //(Onlyone)
           
            CD = 0.20f;

        }

        //无限挥刀
        if (Warrior_DarkSwordsman.Wp_gongji > 0)
        {
            Warrior_DarkSwordsman.Wp_gongji -= 1;
            Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
        }

    }


}

/// <summary>
/// A quick attack like Skill_5, but with damage tied to Skill_3_lv at a higher 0.3 share per level.
/// </summary>
public class DarkSwordsman_Skill_7 : MonoBehaviour
{

    public GameObject Skill_Fire_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Fire_Effect_Csys;

    public GameObject[] Npc_Csys; //选点当前NPC

    public UISprite CD_icon;//技能CD      
    public Animator DarkSwordsman_Animator;

    private float CD;
    public UILabel CD_label;//技能CD显示


    public GameObject GongJi_Effect;//恶魔镰刀攻击特效

    public GameObject Hit_WarriorFuBen_Dian;

    public GameObject Say_Hit;

    void Start()
    {
        CD = 0.2f;
    }


    // Update is called once per frame
    void Update()
    {

        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / 0.20f;
            GetComponent<UIButton>().isEnabled = false;
        }

        if (CD >= 1)
        {
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();//技能CD显示
        }

        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = string.Empty;//技能CD显示
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0f;
            GetComponent<UIButton>().isEnabled = true;
        }

        if (UI_Pointer_playing.Pointer == 5 || Warrior_DarkSwordsman.Hiting || Warrior_DarkSwordsman.Dead == 1 || UI_button_auto.state == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }

    }

    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Warrior_DarkSwordsman.Hiting == false)
        {
            DarkSwordsman_Animator.Play("State_Hit3");//播放攻击动作
            Warrior_DarkSwordsman.Hiting = true;

            Instantiate(Say_Hit, transform.position, transform.rotation);//念法术

            // The base is Attack × (1 + 0.3 × Skill_3_lv), rolled from 80% to 120%. With Attack
            // 100 and level 2 the base is 160, the bounds are 128 and 192, and the result is
            // 128..191.
            Game.Warrior_Attack_temp = Random.Range((int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.3 * Warrior_DarkSwordsman.Skill_3_lv) * 0.80), (int)((Warrior_DarkSwordsman.Attack + Warrior_DarkSwordsman.Attack * 0.3 * Warrior_DarkSwordsman.Skill_3_lv) * 1.20));//基础攻击
            Instantiate(Skill_Fire_Effect, Fire_Effect_Csys.transform.position, Fire_Effect_Csys.transform.rotation);//技能特效

            Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation); //(Onlyone)

            CD = 0.20f;

        }

        //无限挥刀
        if (Warrior_DarkSwordsman.Wp_gongji > 0)
        {
            // As in the other damage buttons, this charge is used up on any click, independent of
            // the cast guard above.
            Warrior_DarkSwordsman.Wp_gongji -= 1;
            Instantiate(GongJi_Effect, Hit_WarriorFuBen_Dian.transform.position, GongJi_Effect.transform.rotation);
        }

    }


}

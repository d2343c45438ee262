/*
 * Drives the map button that opens the fuben3 scene. The static Fuben3_timer counts down, and the
 * button is enabled only when that timer is at 0 and Warrior_DarkSwordsman.Have is 1 and Dead is
 * 0. Selection is shared through the static on_xuanzhong flags of the map buttons. A first tap
 * picks this one, and a second tap shows the loading panel and loads the scene two seconds later.
 * The timer, WP_hell and Helling are restored in Start and saved in Update on every frame.
 */
using UnityEngine;
using System;
using Random = System.Random;

public class Map_button_DarkSwordsman : MonoBehaviour {
    public GameObject Button_Boss;
    public GameObject Button_DevilMaid;
    public GameObject Button_DragonLady;
    public GameObject Button_Baphomet;
    public GameObject Button_Dullahan;
    public GameObject Button_LionKing;
    private float timer;
    /// <summary>
    /// This flag is static and shared. Picking any other shown map button sets it back to false.
    /// </summary>
    public static bool on_xuanzhong = false;
    private bool on_jinru;
    public GameObject state3_label;
    public GameObject state2_label;
    public UISprite Over;
    public UIPanel loading;
    /// <summary>
    /// Holds the seconds left, up to 1800. Start overwrites this value with the saved one, which is
    /// 0 when no key exists, so a fresh install begins with the timer already run out.
    /// </summary>
    public static float Fuben3_timer = 1800f;
    // Use this for initialization
    void Start () {
        Fuben3_timer = PlayerPrefs.GetFloat("Fuben3_timer");
        Warrior_DarkSwordsman.Have = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Have");
        Warrior_DarkSwordsman.Dead = PlayerPrefs.GetInt("Warrior_DarkSwordsman_Dead");
        Game.WP_hell = PlayerPrefs.GetInt("WP_hell");
        Game.Helling = PlayerPrefs.GetInt("Helling");
    }
    void Update()
    {
        // The clamp keeps the timer between 0 and 1800 as frame time is taken off.
        Fuben3_timer = Mathf.Clamp(Fuben3_timer - Time.deltaTime, 0f, 1800f);
        if (Warrior_DarkSwordsman.Have == 0 || Warrior_DarkSwordsman.Dead == 1)
        {
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
            Over.color = new Color(1f, 1f, 1f, 1f);
            GetComponent<UIButton>().isEnabled = false;
        }
        // Because this block comes after the Have/Dead block, the countdown label wins while time
        // remains. The button is disabled either way.
        if (Fuben3_timer > 0)
        {
            // Both parts are truncated to int: 59.7 seconds shows 00:59 and 1800 shows 30:00.
            state2_label.GetComponent<UILabel>().text = ((int)Mathf.Clamp(Fuben3_timer / 60, 0, 59)).ToString("00") + ":" + ((int)Mathf.Clamp(Fuben3_timer % 60, 0, 59)).ToString("00");
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            Over.color = new Color(1f, 1f, 1f, 1f);
            GetComponent<UIButton>().isEnabled = false; 
        }
        // The button is enabled only here, when all three conditions hold. This case excludes both
        // blocks above.
        if (Fuben3_timer <= 0 && Warrior_DarkSwordsman.Have == 1 && Warrior_DarkSwordsman.Dead == 0)
        {
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            GetComponent<UIButton>().isEnabled = true;
            Over.color = new Color(1f, 1f, 1f, 0f);
        }
        if (on_jinru)
        {
            loading.transform.position = new Vector3(0, 0, 0);
            // Gathers frame time in timer, and at two seconds asks for the scene load and resets
            // timer to 0.
            if ((timer += Time.deltaTime) >= 2.0f)
            {
                Application.LoadLevel("fuben3");
                if (Game.Hell)
                {
                    Game.WP_hell -= 1;
                    Game.Helling = 1;
                }
                // This still runs in the frame that called LoadLevel, so the timer restarts at
                // 1800 and is saved by the write just below.
                Fuben3_timer = 1800f;
                timer = 0;
            }
        }
        PlayerPrefs.SetFloat("Fuben3_timer", Fuben3_timer);
        PlayerPrefs.SetInt("Helling", Game.Helling);
        PlayerPrefs.SetInt("WP_hell", Game.WP_hell);
    }
    /// <summary>
    /// The first if only sets on_jinru, and only the second changes the static flag, so one tap
    /// does a single step: select, or start loading.
    /// </summary>
    void OnClick()
    {
        if (on_xuanzhong)
        {
            on_jinru = true;
        }
        if (!on_xuanzhong)
        {
            
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            Button_Boss.transform.localScale = new Vector3(1.0f, 1.0f, 1f);
            Button_DevilMaid.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_Dullahan.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_Baphomet.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_DragonLady.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_LionKing.transform.localScale = new Vector3(1f, 1f, 1f);
            on_xuanzhong = true;
            Map_button_Boss.on_xuanzhong = false;
            Map_button_DevilMaid.on_xuanzhong = false;
            Map_button_Dullahan.on_xuanzhong = false;
            Map_button_Baphomet.on_xuanzhong = false;
            Map_button_DragonLady.on_xuanzhong = false;
            Map_button_LionKing.on_xuanzhong = false;
        }
    }

}

/*
 * Drives the map button that opens the fuben1 scene. It counts the static Fuben1_timer down to 0
 * and disables the button while that timer runs, or while Warrior_DevilMaid.Have is 0 or Dead is
 * 1. A first tap makes this the selected map button by clearing the other buttons' static
 * on_xuanzhong flags. A later tap shows the loading panel and loads the scene after two seconds.
 * Start reads the timer and counters from PlayerPrefs, and Update saves them on every frame.
 */
using UnityEngine;
using System;
using Random = System.Random;

public class Map_button_DevilMaid : MonoBehaviour {
    public GameObject Button_Boss;
    public GameObject Button_DragonLady;
    public GameObject Button_DarkSwordsman;
    public GameObject Button_Baphomet;
    public GameObject Button_Dullahan;
    public GameObject Button_LionKing;
    private float timer;
    /// <summary>
    /// This flag is static and shared. Each shown map button sets the others' flags to false when
    /// it is tapped.
    /// </summary>
    public static bool on_xuanzhong = false;
    private bool on_jinru;
    public GameObject state3_label;
    public GameObject state2_label;
    public UISprite Over;
    public UIPanel loading;
    /// <summary>
    /// Holds the seconds left, up to 1800. Start loads the saved value instead, and that value is 0
    /// if nothing was stored, so on a first run the timer has already reached 0.
    /// </summary>
    public static float Fuben1_timer = 1800f;
    // Use this for initialization
    void Start () {
        Fuben1_timer = PlayerPrefs.GetFloat("Fuben1_timer");
        Warrior_DevilMaid.Have = PlayerPrefs.GetInt("Warrior_DevilMaid_Have");
        Warrior_DevilMaid.Dead = PlayerPrefs.GetInt("Warrior_DevilMaid_Dead");
        Game.WP_hell = PlayerPrefs.GetInt("WP_hell");
        Game.Helling = PlayerPrefs.GetInt("Helling");
    }
    void Update()
    {

        // Takes off the frame's time and clamps the result to 0–1800, so the timer rests at 0.
        Fuben1_timer = Mathf.Clamp(Fuben1_timer - Time.deltaTime, 0f, 1800f);
        if (Warrior_DevilMaid.Have == 0 || Warrior_DevilMaid.Dead == 1)
        {
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
            Over.color = new Color(1f, 1f, 1f, 1f);
            GetComponent<UIButton>().isEnabled = false;
        }
        // This block is later than the Have/Dead block, so while the timer is above 0 the
        // countdown label and the disabled button are what remain.
        if (Fuben1_timer > 0)
        {
            // Minutes come from t / 60 and seconds from t % 60, both truncated. For example, 61.9
            // shows 01:01.
            state2_label.GetComponent<UILabel>().text = ((int)Mathf.Clamp(Fuben1_timer / 60, 0, 59)).ToString("00") + ":" + ((int)Mathf.Clamp(Fuben1_timer % 60, 0, 59)).ToString("00");
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            Over.color = new Color(1f, 1f, 1f, 1f);
            GetComponent<UIButton>().isEnabled = false;
        }
        // This is the only path that enables the button; it is reached only when the timer is at 0
        // and the warrior is held and alive.
        if (Fuben1_timer <= 0 && Warrior_DevilMaid.Have == 1 && Warrior_DevilMaid.Dead == 0)
        {
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            GetComponent<UIButton>().isEnabled = true;
            Over.color = new Color(1f, 1f, 1f, 0f);
        }
        if (on_jinru)
        {
            loading.transform.position = new Vector3(0, 0, 0);
            // Sums frame time until two seconds have passed, then loads the scene and clears
            // timer.
            if ((timer += Time.deltaTime) >= 2.0f)
            {
                Application.LoadLevel("fuben1");
                if (Game.Hell)
                {
                    Game.WP_hell -= 1;
                    Game.Helling = 1;
                }
                // Code after LoadLevel still runs this frame, so the restarted 1800 and the Hell
                // counters are saved just below.
                Fuben1_timer = 1800f;
                timer = 0;
            }
        }
        PlayerPrefs.SetFloat("Fuben1_timer", Fuben1_timer);
        PlayerPrefs.SetInt("Helling", Game.Helling);
        PlayerPrefs.SetInt("WP_hell", Game.WP_hell);
    }
    /// <summary>
    /// The first tap only selects the button, because the second if sets the flag after the first
    /// if has already been checked. Entry waits for a further tap.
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
            Button_DragonLady.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_DarkSwordsman.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_Baphomet.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_Dullahan.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_LionKing.transform.localScale = new Vector3(1f, 1f, 1f);
            on_xuanzhong = true;
            Map_button_Boss.on_xuanzhong = false;
            Map_button_DragonLady.on_xuanzhong = false;
            Map_button_DarkSwordsman.on_xuanzhong = false;
            Map_button_Baphomet.on_xuanzhong = false;
            Map_button_Dullahan.on_xuanzhong = false;
            Map_button_LionKing.on_xuanzhong = false;
        }
    }

}

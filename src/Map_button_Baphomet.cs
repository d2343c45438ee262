/*
 * Drives the map button that opens the fuben4 scene. The button stays disabled while the static
 * Fuben4_timer counts down, or while Warrior_Baphomet.Have is 0 or Dead is 1, and it is enabled
 * only when none of these holds. A first tap selects the button and clears the static on_xuanzhong
 * flags of the other map buttons. A second tap shows the loading panel and loads the scene two
 * seconds later. Start reads the timer and counters from PlayerPrefs, and Update writes them back
 * on every frame.
 */
using UnityEngine;
using System;
using Random = System.Random;

public class Map_button_Baphomet : MonoBehaviour {
    public GameObject Button_Boss;
    public GameObject Button_DevilMaid;
    public GameObject Button_DragonLady;
    public GameObject Button_DarkSwordsman;
    public GameObject Button_Dullahan;
    public GameObject Button_LionKing;
    private float timer;
    /// <summary>
    /// This flag is static, so one value is shared by every instance. A tap on any other shown map
    /// button sets it back to false.
    /// </summary>
    public static bool on_xuanzhong = false;
    private bool on_jinru;
    public GameObject state3_label;
    public GameObject state2_label;
    public UISprite Over;
    public UIPanel loading;
    /// <summary>
    /// Holds the seconds left, up to 1800. Start replaces this initializer with the stored value,
    /// which is 0 when no key was saved, so a fresh install begins with the timer already at zero.
    /// </summary>
    public static float Fuben4_timer = 1800f;
    // Use this for initialization
    void Start () {
        Fuben4_timer = PlayerPrefs.GetFloat("Fuben4_timer");
        Warrior_Baphomet.Have = PlayerPrefs.GetInt("Warrior_Baphomet_Have");
        Warrior_Baphomet.Dead = PlayerPrefs.GetInt("Warrior_Baphomet_Dead");
        Game.WP_hell = PlayerPrefs.GetInt("WP_hell");
        Game.Helling = PlayerPrefs.GetInt("Helling");
    }
    void Update()
    {

        // Counts the timer down by the frame time, and the clamp stops it at 0 instead of letting
        // it go negative.
        Fuben4_timer = Mathf.Clamp(Fuben4_timer - Time.deltaTime, 0f, 1800f);
        if (Warrior_Baphomet.Have == 0 || Warrior_Baphomet.Dead == 1)
        {
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
            Over.color = new Color(1f, 1f, 1f, 1f);
            GetComponent<UIButton>().isEnabled = false;
        }
        // This block runs after the Have/Dead check, so while time remains the countdown label
        // replaces the other label even when the warrior is missing or dead. Both blocks keep the
        // button disabled.
        if (Fuben4_timer > 0)
        {
            // Minutes are t / 60 and seconds are t % 60, each truncated to int. For example, 125.4
            // shows 02:05 and 1800 shows 30:00.
            state2_label.GetComponent<UILabel>().text = ((int)Mathf.Clamp(Fuben4_timer / 60, 0, 59)).ToString("00") + ":" + ((int)Mathf.Clamp(Fuben4_timer % 60, 0, 59)).ToString("00");
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            Over.color = new Color(1f, 1f, 1f, 1f);
            GetComponent<UIButton>().isEnabled = false;
        }
        // This is the only block that enables the button. It needs all three conditions, so it
        // never runs in the same frame as either block above.
        if (Fuben4_timer <= 0 && Warrior_Baphomet.Have == 1 && Warrior_Baphomet.Dead == 0)
        {
            state2_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            state3_label.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
            GetComponent<UIButton>().isEnabled = true;
            Over.color = new Color(1f, 1f, 1f, 0f);
        }
        if (on_jinru)
        {
            loading.transform.position = new Vector3(0, 0, 0);
            // Adds the frame time to timer until it reaches two seconds, then asks for the load
            // and sets timer back to 0.
            if ((timer += Time.deltaTime) >= 2.0f)
            {
                Application.LoadLevel("fuben4");
                if (Game.Hell)
                {
                    Game.WP_hell -= 1;
                    Game.Helling = 1;
                }
                // The code after LoadLevel still runs in this frame, so the new 1800 and the Hell
                // counters reach the PlayerPrefs writes below.
                Fuben4_timer = 1800f;
                timer = 0;
            }
        }
        PlayerPrefs.SetFloat("Fuben4_timer", Fuben4_timer);
        PlayerPrefs.SetInt("Helling", Game.Helling);
        PlayerPrefs.SetInt("WP_hell", Game.WP_hell);
    }
    /// <summary>
    /// Both ifs test the same static flag, and only the second one changes it, so a single tap
    /// either selects the button or starts loading, never both.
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
            Button_DarkSwordsman.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_DragonLady.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_LionKing.transform.localScale = new Vector3(1f, 1f, 1f);
            on_xuanzhong = true;
            Map_button_Boss.on_xuanzhong = false;
            Map_button_DevilMaid.on_xuanzhong = false;
            Map_button_Dullahan.on_xuanzhong = false;
            Map_button_DarkSwordsman.on_xuanzhong = false;
            Map_button_DragonLady.on_xuanzhong = false;
            Map_button_LionKing.on_xuanzhong = false;
        }
    }

}

/*
 * Drives the boss map button, which loads the "playing" scene through the same two-tap, two-second
 * flow as the other map buttons but has no countdown of its own. Its Update also counts down the
 * six Warrior_* ZF_timer values and writes them to PlayerPrefs on every frame, so they tick while
 * this component runs. Start restores those timers and the WP_hell and Helling counters before the
 * first Update reads them.
 */
using UnityEngine;
using System;
using Random = System.Random;

public class Map_button_Boss : MonoBehaviour {
    public GameObject Button_DevilMaid;
    public GameObject Button_DragonLady;
    public GameObject Button_DarkSwordsman;
    public GameObject Button_Baphomet;
    public GameObject Button_Dullahan;
    public GameObject Button_LionKing;
    private float timer;
    /// <summary>
    /// This flag is static and shared. Start sets it to true, and the other map buttons set it to
    /// false when one of them is picked.
    /// </summary>
    public static bool on_xuanzhong=false;
    private bool on_jinru;
    public UIPanel loading;
	// Use this for initialization
	void Start () {
        // Start makes this button the selected one: it takes the 1.2 scale and its flag, and the
        // six other flags are cleared. The first tap on it therefore goes straight to loading.
        transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        Button_DevilMaid.transform.localScale = new Vector3(1f, 1f, 1f);
        Button_DragonLady.transform.localScale = new Vector3(1f, 1f, 1f);
        Button_DarkSwordsman.transform.localScale = new Vector3(1f, 1f, 1f);
        Button_Baphomet.transform.localScale = new Vector3(1f, 1f, 1f);
        Button_Dullahan.transform.localScale = new Vector3(1f, 1f, 1f);
        Button_LionKing.transform.localScale = new Vector3(1f, 1f, 1f);
        on_xuanzhong = true;
        Map_button_DevilMaid.on_xuanzhong = false;
        Map_button_DragonLady.on_xuanzhong = false;
        Map_button_DarkSwordsman.on_xuanzhong = false;
        Map_button_Baphomet.on_xuanzhong = false;
        Map_button_Dullahan.on_xuanzhong = false;
        Map_button_LionKing.on_xuanzhong = false;
        Game.WP_hell = PlayerPrefs.GetInt("WP_hell");
        Game.Helling = PlayerPrefs.GetInt("Helling");
        // Keys that were never saved read as 0, so on a first run all six timers begin at 0.
        Warrior_DevilMaid.ZF_timer = PlayerPrefs.GetFloat("Warrior_DevilMaid_ZF_timer");
        Warrior_DragonLady.ZF_timer = PlayerPrefs.GetFloat("Warrior_DragonLady_ZF_timer");
        Warrior_DarkSwordsman.ZF_timer = PlayerPrefs.GetFloat("Warrior_DarkSwordsman_ZF_timer");
        Warrior_Baphomet.ZF_timer = PlayerPrefs.GetFloat("Warrior_Baphomet_ZF_timer");
        Warrior_Dullahan.ZF_timer = PlayerPrefs.GetFloat("Warrior_Dullahan_ZF_timer");
        Warrior_LionKing.ZF_timer = PlayerPrefs.GetFloat("Warrior_LionKing_ZF_timer");
    }
    void Update()
    {
        if (on_jinru)
        {
            loading.transform.position = new Vector3(0, 0, 0);
            // Adds the frame time to timer; after two seconds the scene load is requested and
            // timer returns to 0.
            if ((timer += Time.deltaTime) >= 2.0f)
            {
                Application.LoadLevel("playing");
                // In Hell mode, each entry lowers WP_hell by one and sets Helling to 1. The writes
                // just below save both values in the same frame.
                if (Game.Hell)
                {
                    Game.WP_hell -= 1;
                    Game.Helling = 1;
                }
                // Unlike the other map buttons, nothing here resets a countdown when the scene is
                // entered.
                timer = 0;
            }
        }
        PlayerPrefs.SetInt("Helling", Game.Helling);
        PlayerPrefs.SetInt("WP_hell", Game.WP_hell);
        // Each timer loses the frame's time and is clamped to 0–3600. It therefore stops at 0 and
        // stays at or below 3600 even if a larger value was stored.
        Warrior_DevilMaid.ZF_timer = Mathf.Clamp(Warrior_DevilMaid.ZF_timer - Time.deltaTime, 0f, 3600f);
        Warrior_DragonLady.ZF_timer = Mathf.Clamp(Warrior_DragonLady.ZF_timer - Time.deltaTime, 0f, 3600f);
        Warrior_DarkSwordsman.ZF_timer = Mathf.Clamp(Warrior_DarkSwordsman.ZF_timer - Time.deltaTime, 0f, 3600f);
        Warrior_Baphomet.ZF_timer = Mathf.Clamp(Warrior_Baphomet.ZF_timer - Time.deltaTime, 0f, 3600f);
        Warrior_Dullahan.ZF_timer = Mathf.Clamp(Warrior_Dullahan.ZF_timer - Time.deltaTime, 0f, 3600f);
        Warrior_LionKing.ZF_timer = Mathf.Clamp(Warrior_LionKing.ZF_timer - Time.deltaTime, 0f, 3600f);
        // Saving on every frame lets Start pick up each timer where it stopped the next time this
        // component starts.
        PlayerPrefs.SetFloat("Warrior_DevilMaid_ZF_timer", Warrior_DevilMaid.ZF_timer);
        PlayerPrefs.SetFloat("Warrior_DragonLady_ZF_timer", Warrior_DragonLady.ZF_timer);
        PlayerPrefs.SetFloat("Warrior_DarkSwordsman_ZF_timer", Warrior_DarkSwordsman.ZF_timer);
        PlayerPrefs.SetFloat("Warrior_Baphomet_ZF_timer", Warrior_Baphomet.ZF_timer);
        PlayerPrefs.SetFloat("Warrior_Dullahan_ZF_timer", Warrior_Dullahan.ZF_timer);
        PlayerPrefs.SetFloat("Warrior_LionKing_ZF_timer", Warrior_LionKing.ZF_timer);
    }
    /// <summary>
    /// Right after Start the flag is already true, so a tap starts loading at once. If another map
    /// button was picked since, the first tap only selects this one again.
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
            Button_DevilMaid.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_DragonLady.transform.localScale =new Vector3(1f, 1f, 1f);
            Button_DarkSwordsman.transform.localScale =new Vector3(1f, 1f, 1f);
            Button_Baphomet.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_Dullahan.transform.localScale = new Vector3(1f, 1f, 1f);
            Button_LionKing.transform.localScale = new Vector3(1f, 1f, 1f);
            on_xuanzhong = true;
            Map_button_DevilMaid.on_xuanzhong = false;
            Map_button_DragonLady.on_xuanzhong = false;
            Map_button_DarkSwordsman.on_xuanzhong = false;
            Map_button_Baphomet.on_xuanzhong = false;
            Map_button_Dullahan.on_xuanzhong = false;
            Map_button_LionKing.on_xuanzhong = false;
        }
    }

}

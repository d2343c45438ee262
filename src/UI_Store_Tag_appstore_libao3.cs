/*
 * Runs a repeatable gift button on a 600-second cooldown that PlayerPrefs keeps across restarts.
 * Start loads the remaining time, and Update counts it down, shows it as mm:ss, enables or
 * disables the button, and saves it every frame. A click restarts the cooldown and grants one of
 * six items at random, then posts the tip text through UI_Tip's static fields for UI_Tip to
 * display.
 */
using UnityEngine;

public class UI_Store_Tag_appstore_libao3 : MonoBehaviour {

    private float vip1_timer;
    private int temp;
    public UILabel label_timer;
    void Start() {

        vip1_timer = PlayerPrefs.GetFloat("vip1_timer");

    }

    void Update() {
        // Clamping keeps the countdown between 0 and 600, so an oversized saved value is capped
        // and the countdown never goes negative.
        vip1_timer = Mathf.Clamp(vip1_timer - Time.deltaTime, 0, 600f);
        // For example, 125.7 s gives minutes (int)2 → "02", and 5.7 s rounds to "06" under "00"
        // formatting, so the label shows "02:06".
        label_timer.GetComponent<UILabel>().text =  ((int)(vip1_timer / 60)).ToString("00") + ":" + Mathf.Clamp(vip1_timer %60, 0, 59).ToString("00");
        
        // This test and the next are exact opposites, so the button is enabled only when this
        // cooldown is 0 and AppStore.VIPtimer is positive.
        if (vip1_timer > 0 || AppStore.VIPtimer <= 0)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (vip1_timer <= 0 && AppStore.VIPtimer > 0)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        PlayerPrefs.SetFloat("vip1_timer", vip1_timer);
    }
    void OnClick()
    {
        vip1_timer = 600;

        // The integer Random.Range excludes its upper bound, so temp is 1 to 6, and each value
        // matches one case below.
        temp = Random.Range(1, 7);

        switch (temp)
        {
            case 1:
                 UI_Tip .Tip_label_text =  "获得  大蓝晶石 1个";
                 Game.WP_zf_DevilMaid2 += 1;
                 UI_Tip.Tip = true;
                break;
            case 2:
                UI_Tip .Tip_label_text =  "获得  大金晶石 1个";
                Game.WP_zf_DragonLady2 += 1;
                UI_Tip.Tip = true;
                break;
            case 3:
				UI_Tip .Tip_label_text =  "获得  大黑晶石 1个";
                Game.WP_zf_DarkSwordsman2 += 1;
                UI_Tip.Tip = true;
                break;
            case 4:
				UI_Tip .Tip_label_text =  "获得  大红晶石 1个";
                Game.WP_zf_Baphomet2 += 1;
                UI_Tip.Tip = true;
                break;
            case 5:
				UI_Tip .Tip_label_text =  "获得  大绿晶石 1个";
                Game.WP_zf_Dullahan2 += 1;
                UI_Tip.Tip = true;
                break;
            case 6:
				UI_Tip .Tip_label_text =  "获得  大灰晶石 1个";
                Game.WP_zf_LionKing2 += 1;
                UI_Tip.Tip = true;
                break;
        }
    }
}

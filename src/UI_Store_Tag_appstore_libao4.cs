/*
 * Works the same way as the other timed gift button, but with a 1200-second cooldown saved under
 * "vip2_timer" and a fixed reward. Each click adds one Game.WP_exp2 and raises a UI_Tip message.
 */
using UnityEngine;

public class UI_Store_Tag_appstore_libao4 : MonoBehaviour {

    private float vip2_timer;
    public UILabel label_timer;
    void Start()
    {

        vip2_timer = PlayerPrefs.GetFloat("vip2_timer");

    }

    void Update()
    {
        vip2_timer = Mathf.Clamp(vip2_timer - Time.deltaTime, 0, 1200f);
        label_timer.GetComponent<UILabel>().text = ((int)(vip2_timer / 60)).ToString("00") + ":" + Mathf.Clamp(vip2_timer % 60, 0, 59).ToString("00");
        
        // The button stays disabled while this timer is running or AppStore.VIPtimer is not
        // positive, and is re-enabled only when both conditions clear.
        if (vip2_timer > 0 || AppStore.VIPtimer <= 0)
		{
            GetComponent<UIButton>().isEnabled = false;
        }
        if (vip2_timer <= 0 && AppStore.VIPtimer > 0)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        PlayerPrefs.SetFloat("vip2_timer", vip2_timer);
    }
    void OnClick()
    {
        vip2_timer = 1200;

        UI_Tip .Tip_label_text =  "获得  大经验卡 1个";
        Game.WP_exp2 += 1;
        UI_Tip.Tip = true;

    }
}

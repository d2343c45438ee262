/*
 * Runs a 10000-Soul mystery box that pays out either gold or Soul. It relies on the static
 * cooldown timer and tip fields of UI_Store_Tag_box_button_box_500, which advances the timer and
 * draws the tip. As a result, opening any box locks every box for 3 seconds.
 */
using UnityEngine;

public class UI_Store_Tag_box_button_box_10000 : MonoBehaviour {

    private bool on = false;
    private int GorS_temp;
    private int gold_temp;
    private int soul_temp;
    void Update()
    {

        if (AppStore.Soul >= 10000 && UI_Store_Tag_box_button_box_500.timer >=3)
        {
            GetComponent<UIButton>().isEnabled =  true ;
        }
        // This check runs after the enable test, so low Soul, a running cooldown or a pending
        // payout (on) always leaves the button disabled.
        if (AppStore.Soul < 10000|| UI_Store_Tag_box_button_box_500.timer < 3 || on)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (on)
        {             
            // The roll yields 1 or 2 with even odds. A 1 pays 200000–800000 gold and a 2 pays
            // 5000–20000 Soul, with both ends inclusive.
            GorS_temp = Random.Range ( 1, 3);

            switch (GorS_temp)
            {
                case 1:
                    gold_temp = Random.Range (200000, 800001);
                    Game.Gold += gold_temp;
                    on = false;
                    print("Gold" + gold_temp);
                    UI_Store_Tag_box_button_box_500.Tip_label = "获得  " + gold_temp  + " 金币";
                    UI_Store_Tag_box_button_box_500.tip = true;
                    break;
                case 2:
                    soul_temp = Random.Range(5000, 20001);
                    AppStore.Soul += soul_temp;
                    on = false;
                    print("Soul" + soul_temp);
                    UI_Store_Tag_box_button_box_500.Tip_label = "获得  " + soul_temp + " 灵魂";
                    UI_Store_Tag_box_button_box_500.tip = true;
                    break;

                default:
                    break;

            }
        }
    }

    void OnClick()
    {
        // The cost is deducted immediately, while the reward is rolled on the next Update, which
        // also clears on.
        AppStore.Soul -= 10000;
        on = true;
        UI_Store_Tag_box_button_box_500.timer = 0;
    }
}

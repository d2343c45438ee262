/*
 * Runs the 30000-Soul mystery box. Clicking it deducts the cost and starts the shared 3-second
 * cooldown, and the next Update rolls either gold or Soul, then shows the result through the
 * static tip of UI_Store_Tag_box_button_box_500.
 */
using UnityEngine;

public class UI_Store_Tag_box_button_box_30000 : MonoBehaviour {

    private bool on = false;
    private int GorS_temp;
    private int gold_temp;
    private int soul_temp;
    void Update()
    {

        if (AppStore.Soul >= 30000 && UI_Store_Tag_box_button_box_500.timer >= 3)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        // Because this runs after the enable check, a pending roll (on) keeps the button disabled
        // for the frame in which it pays out.
        if (AppStore.Soul < 30000 || UI_Store_Tag_box_button_box_500.timer < 3 || on)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (on)
        {
            // The roll picks 1 or 2. A 1 pays 600000–2400000 gold and a 2 pays 15000–60000 Soul,
            // each range inclusive because the integer upper bound is exclusive.
            GorS_temp = Random.Range(1, 3);

            switch (GorS_temp)
            {
                case 1:
                    gold_temp = Random.Range(600000, 2400001);
                    Game.Gold += gold_temp;
                    on = false;
                    print("Gold" + gold_temp);
                    UI_Store_Tag_box_button_box_500.Tip_label = "获得  " + gold_temp + " 金币";
                    UI_Store_Tag_box_button_box_500.tip = true;
                    break;
                case 2:
                    soul_temp = Random.Range(15000, 60001);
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
        AppStore.Soul -= 30000;
        on = true;
        UI_Store_Tag_box_button_box_500.timer = 0;
    }
}

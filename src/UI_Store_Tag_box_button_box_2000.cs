/*
 * Runs the 2000-Soul mystery box, which pays gold or Soul. Its cooldown is gated on the static
 * timer of UI_Store_Tag_box_button_box_500, and it reports its result through that class's static
 * tip fields, which that class draws on screen.
 */
using UnityEngine;

public class UI_Store_Tag_box_button_box_2000 : MonoBehaviour {

    private bool on = false;
    private int GorS_temp;
    private int gold_temp;
    private int soul_temp;
    void Update()
    {

        if (AppStore.Soul >= 2000 && UI_Store_Tag_box_button_box_500.timer >= 3)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        // This check comes after the enable test, so it overrides it whenever Soul is short, the
        // shared cooldown is under 3 seconds, or a payout is still pending.
        if (AppStore.Soul < 2000 || UI_Store_Tag_box_button_box_500.timer <3 || on)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (on)
        {
            // Integer Random.Range gives 1 or 2. A 1 pays 40000–160000 gold and a 2 pays 1000–4000
            // Soul.
            GorS_temp = Random.Range(1, 3);

            switch (GorS_temp)
            {
                case 1:
                    gold_temp = Random.Range(40000, 160001);
                    Game.Gold += gold_temp;
                    on = false;
                    print("Gold" + gold_temp);
                    UI_Store_Tag_box_button_box_500.Tip_label = "获得  " + gold_temp + " 金币";
                    UI_Store_Tag_box_button_box_500.tip = true;
                    break;
                case 2:
                    soul_temp = Random.Range(1000, 4001);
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
        // Resetting the shared timer locks all four box buttons until
        // UI_Store_Tag_box_button_box_500 has counted it back up to 3.
        AppStore.Soul -= 2000;
        on = true;
        UI_Store_Tag_box_button_box_500.timer = 0;
    }
}

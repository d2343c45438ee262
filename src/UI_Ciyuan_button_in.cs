/*
 * Entry button for the fight scene: a click spends one Game.WP_hell, slides in the loading panel
 * and loads ciyuan1 two seconds later; with none left it shows a tip instead.
 */
using UnityEngine;

public class UI_Ciyuan_button_in : MonoBehaviour 
{
    public UIPanel loading;
    float timer;
    private bool on;
    void Start () 
    { 
        on = false;
    }

    void Update()
    {
        if (on==true)
        {
            if ((timer += UnityEngine.Time.deltaTime) >= 2)
            {
                timer = 0;
                Application.LoadLevel("ciyuan1");
                on = false;
            }
        }
    }

    void OnClick ()
    {
        if (Game.WP_hell<=0)
        {
            UI_Tip.Tip = true;
            UI_Tip.Tip_label_text = "史诗碎片不足";
            UI_Tip.Tip_timer = 0;
        }
        // The on flag stops repeated clicks from spending more items while the load is pending.
        if (Game.WP_hell >= 1 && !on)
        {
            Game.WP_hell = Game.WP_hell - 1;
            on = true;
            loading.GetComponent<TweenPosition>().PlayForward();
            Game.CY_firing = true;
        }
    }
}

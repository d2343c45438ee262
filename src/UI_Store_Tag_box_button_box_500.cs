/*
 * Runs the 500-Soul mystery box and holds the state that all box buttons share. Its Update alone
 * advances the static cooldown timer and draws the static tip that every box writes to. The button
 * is enabled once Soul is at least 500 and 3 seconds have passed since any box was opened. A click
 * deducts the cost, and the next frame rolls the gold or Soul reward.
 */
using UnityEngine		;

public class UI_Store_Tag_box_button_box_500 : MonoBehaviour {
    /// <summary>
    /// The timer starts at 2, so the boxes become usable one second after load.
    /// </summary>
    public static float timer = 2;

    public GameObject Tip_di;
    public GameObject Tip_text;

    public static string Tip_label = null;
    public static float tipTimer;
    public static bool tip = false;
    private float tip_color;
    private bool on = false;
    private int GorS_temp;
    private int gold_temp;
    private int soul_temp;
    void Update()
    {
        timer += Time.deltaTime;

        if (AppStore.Soul >= 500 && timer >=3)
        {

            GetComponent<UIButton>().isEnabled =  true ;

        }
        if (AppStore.Soul <500 || timer < 3 || on)
        {


            GetComponent<UIButton>().isEnabled = false;

        }
        if (on)
        {
             

            // This yields 1 or 2 with even odds. A 1 pays 8000–40000 gold and a 2 pays 200–1000
            // Soul.
            GorS_temp = Random.Range ( 1, 3);

            switch (GorS_temp)
            {
                case 1:
                    gold_temp = Random.Range (8000, 40001);
                    Game.Gold += gold_temp;
                    on = false;
                    print("Gold" + gold_temp);
                    Tip_label = "获得  " + gold_temp + " 金币";
                    tip = true;
                    break;
                case 2:
                    soul_temp = Random.Range(200, 1001);
                    AppStore.Soul += soul_temp;
                    on = false;
                    print("Soul" + soul_temp);
                    Tip_label = "获得  " + soul_temp + " 灵魂";
                    tip = true;
                    break;

                default:
                    break;

            }
        }

        // The label text is copied every frame, even while the tip is faded out, so it keeps
        // showing the last result.
        Tip_text.GetComponent<TextMesh>().text = Tip_label;
   
        // Alpha changes by 1 per second. It fades in over 1 s after tip is set, holds for the
        // remainder of 2 s, then fades out over 1 s once tip clears.
        if (!tip)
        {
            tip_color = Mathf.Clamp(tip_color - Time.deltaTime * 1, 0, 1);
            Tip_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, tip_color);
            Tip_text.GetComponent<TextMesh>().color = new Color(1, 1, 1, tip_color);
        }
        
        if (tip)
        {
            
            tip_color = Mathf.Clamp(tip_color + Time.deltaTime * 1, 0, 1);
            Tip_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, tip_color);
            Tip_text.GetComponent<TextMesh>().color = new Color(1, 1, 1, tip_color);
            //处理2秒结束
            if ((tipTimer += Time.deltaTime) >= 2)
            {
                tip = false;
                tipTimer = 0;
                
            }
            
        }


    }

    void OnClick()
    {
        AppStore.Soul -= 500;
        on = true;
        timer = 0;
    }
}

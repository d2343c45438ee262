/*
 * Runs a store tab that pays passive Soul income. Kill counts for four hero types, loaded from
 * PlayerPrefs in Start, are weighted into an extraction amount and scaled by Game.TIQU_JC. That
 * amount is added to AppStore.Soul each time a 60-second countdown runs out, and the countdown is
 * saved every frame. Clicking the tab shows its panel and parks the other three panels at x =
 * 10000.
 */
using UnityEngine;

public class UI_Store_Tag_tuteng : MonoBehaviour {

    public UIPanel panel_Store_box;
    public UIPanel panel_Store_appstore;
    public UIPanel panel_Store_tuteng;
    public UIPanel panel_Store_daoju;

    //Tag_Store_TuTeng
    public UILabel QT_tiqu;
    public UILabel QT_max;
    public UILabel BY_tiqu;
    public UILabel BY_max;
    public UILabel HJ_tiqu;
    public UILabel HJ_max;
    public UILabel CS_tiqu;
    public UILabel CS_max;
    public UILabel Tip_tiqu_1;
    public UILabel Tip_tiqu_2;
    private float tiquMax;

    private float TIQUtimer = 60f;
    private bool tiqu;
	// Use this for initialization
	void Start () {
        // PlayerPrefs.GetFloat returns 0 for a missing key, so on a first run the payout fires on
        // the first frame. This load also overrides the 60 initializer.
        TIQUtimer = PlayerPrefs.GetFloat("TIQUtimer");
        Game.Hero_QT = PlayerPrefs.GetInt("Hero_QT");
        Game.Hero_BY = PlayerPrefs.GetInt("Hero_BY");
        Game.Hero_HJ = PlayerPrefs.GetInt("Hero_HJ");
        Game.Hero_CS = PlayerPrefs.GetInt("Hero_CS");
	}
	
	// Update is called once per frame
	void Update () {

        QT_tiqu.GetComponent<UILabel>().text = (Game.Hero_QT  * 0.001).ToString("0.000") + "   提取数量";
        QT_max.GetComponent<UILabel>().text = Game.Hero_QT + "   击败数量";

        BY_tiqu.GetComponent<UILabel>().text = (Game.Hero_BY  * 0.005).ToString("0.000") + "   提取数量";
        BY_max.GetComponent<UILabel>().text = Game.Hero_BY + "   击败数量";

        HJ_tiqu.GetComponent<UILabel>().text = (Game.Hero_HJ  * 0.012).ToString("0.000") + "   提取数量";
        HJ_max.GetComponent<UILabel>().text = Game.Hero_HJ + "   击败数量";

        CS_tiqu.GetComponent<UILabel>().text = (Game.Hero_CS * 0.025).ToString("0.000") + "   提取数量";
        CS_max.GetComponent<UILabel>().text = Game.Hero_CS + "   击败数量";

        // The weights per kill are 0.001, 0.005, 0.012 and 0.025. For example, 1000 QT kills plus
        // 200 BY kills give 1.0 + 1.0 = 2.0.
        tiquMax = (float)(Game.Hero_QT * 0.001 + Game.Hero_BY * 0.005 + Game.Hero_HJ * 0.012 + Game.Hero_CS * 0.025);
        Tip_tiqu_1.GetComponent<UILabel>().text = ((int)(TIQUtimer / 60)).ToString("00") + ":" + Mathf.Clamp(TIQUtimer % 60, 0, 59).ToString("00") + " 后提取 ";
        Tip_tiqu_2.GetComponent<UILabel>().text = (Game.TIQU_JC *tiquMax).ToString("0.000");

        if (!tiqu)
        {
            TIQUtimer = Mathf.Clamp(TIQUtimer - Time.deltaTime, 0, 60f);
        }
        // The countdown is clamped at 0, so this check fires on the frame it runs out, and the
        // payout happens in that same frame.
        if (TIQUtimer <= 0) 
        {
            tiqu = true;
        }
        if (tiqu)
        {
            TIQUtimer = 60f;
            // The product is truncated to an int, so 2.7 pays 2 Soul and any amount under 1 pays
            // nothing.
            AppStore.Soul += (int )(Game.TIQU_JC * tiquMax);
            tiqu = false;
        }
        PlayerPrefs.SetFloat("TIQUtimer", TIQUtimer);

	}
    void OnClick()
    {
        panel_Store_box.transform.position = new Vector3(10000, 0, 0);
        panel_Store_appstore.transform.position = new Vector3(10000, 0, 0);
        panel_Store_tuteng.transform.position = new Vector3(0, 0, 0);
        panel_Store_daoju.transform.position = new Vector3(10000, 0, 0);
        
    }
}

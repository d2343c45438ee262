/*
 * Displays the tip raised by the gift buttons. While the static Tip flag is set, it brings the
 * backdrop to the origin and copies Tip_label_text into the label. After 2 seconds it clears the
 * flag and parks the backdrop at x = 10000.
 */
using UnityEngine		;

public class UI_Tip : MonoBehaviour {

    public UISprite Tip_di;
    public UILabel Tip_label;
    public static string Tip_label_text = null;
    public static float Tip_timer;
    public static bool Tip =false ;

	// Update is called once per frame
	void Update () {
        if (Tip)
        {
            Tip_di.transform.position = new Vector3(0, 0, 0);
            Tip_label.GetComponent<UILabel>().text = Tip_label_text;
           
            if ((Tip_timer += Time.deltaTime) >= 2)
            {
                Tip = false;
                Tip_di.transform.position = new Vector3(10000, 0, 0);
                Tip_timer = 0;
            }
        }
	}
}

/*
 * Acts as the tab that shows the box store. A click moves its panel to the origin and parks the
 * other three store panels at x = 10000, the same pattern the other store tabs use.
 */
using UnityEngine;

public class UI_Store_Tag_box : MonoBehaviour {

    public UIPanel panel_Store_box;
    public UIPanel panel_Store_appstore;
    public UIPanel panel_Store_tuteng;
    public UIPanel panel_Store_daoju;
    // Use this for initialization
    void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {

	}
    void OnClick()
    {
        panel_Store_box.transform.position = new Vector3(0, 0, 0);
        panel_Store_appstore.transform.position = new Vector3(10000, 0, 0);
        panel_Store_tuteng.transform.position = new Vector3(10000, 0, 0);
        panel_Store_daoju.transform.position = new Vector3(10000, 0, 0);
        
    }
}

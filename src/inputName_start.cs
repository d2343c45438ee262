/*
 * Controls the start screen through the static Name_end flag, which is loaded from PlayerPrefs in
 * Start and saved back every frame. While the flag is 0, the name panel sits at the origin and the
 * start panel is moved to x = 10000. At 1, the panels swap and this button is enabled.
 */
using UnityEngine;

public class inputName_start : MonoBehaviour {
    float timer;
    public UISprite baidi;
    bool on;
    public UIPanel input_Name;
    public UIPanel button_start;

    public static int Name_end;
    void Start()
    {
        Name_end = PlayerPrefs.GetInt("Name_end");
    }
    void Update()
    {
        // Refreshed every frame, so Player.Name picks up the name as soon as inputName_input saves
        // it.
        Player.Name = PlayerPrefs.GetString("Name");
        if (Name_end == 0)
        {
            GetComponent<UIButton>().isEnabled = false;

            input_Name.transform.position = new Vector3(0, 0, 0);
            button_start.transform.position = new Vector3(10000, 0, 0);
        }
        if (Name_end == 1)
        {
            GetComponent<UIButton>().isEnabled = true;

            input_Name.transform.position = new Vector3(10000, 0, 0);
            button_start.transform.position = new Vector3(0, 0, 0);
            button_start.GetComponent<TweenAlpha>().PlayForward();
        }
        
        // The timer only runs after a click. The fade is reversed every frame, and the main scene
        // loads once 3 seconds have passed.
        if (on == true)
        {
             baidi.GetComponent<TweenAlpha>().PlayReverse();
           
            timer += Time.deltaTime;
            if (timer >= 3)
            {
                Application.LoadLevel("main");
                timer = 0;
            }
        }
    
        // Because the flag is saved, later launches skip the name step.
        PlayerPrefs.SetInt("Name_end", Name_end);
    }
    void OnClick()
    {
        if (Player.Name != null)
        {
            on = true;
        }
    }
}

/*
 * Runs a one-time claim button. A saved flag of 0 leaves the button enabled and 1 disables it.
 * Clicking grants 10000 AppStore.Soul, sets the flag and disables the button.
 */
using UnityEngine;

public class UI_Store_Tag_appstore_libao5 : MonoBehaviour {

    private int libao5_save;

    void Start()
    {
        libao5_save = PlayerPrefs.GetInt("libao5_save4");
        if (libao5_save == 0)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        if (libao5_save == 1)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
    }

    void Update()
    {
        // Writing the flag every frame is what makes the claim from OnClick persist.
        PlayerPrefs.SetInt("libao5_save4", libao5_save);
    }
    void OnClick()
    {
        libao5_save = 1;
        AppStore.Soul += 10000;

		UI_Tip .Tip_label_text =  "获得  灵魂 10000个";
        UI_Tip.Tip = true;
        GetComponent<UIButton>().isEnabled = false;
    }


}

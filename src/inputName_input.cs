/*
 * Controls the name-entry confirm button. The button stays disabled while the linked UIInput is
 * empty. A click saves the text to PlayerPrefs under "Name" and sets inputName_start.Name_end to
 * 1, so the start screen swaps to its start button.
 */
using UnityEngine;

public class inputName_input : MonoBehaviour {
    public UIInput input_Name;
    string Name_save;

    void Start()
    {
    }
    void Update()
    {
        if (input_Name.GetComponent<UIInput>().value.ToString() == string.Empty)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (input_Name.GetComponent<UIInput>().value.ToString() != string.Empty)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
       
    }
    void OnClick()
    {
        input_Name.GetComponent<UIInput>().savedAs = input_Name.GetComponent<UIInput>().value; //保存name		
        Name_save = input_Name.GetComponent<UIInput>().savedAs;
        PlayerPrefs.SetString("Name", Name_save);
        inputName_start.Name_end = 1;
    }
    
}

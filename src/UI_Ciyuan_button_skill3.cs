/*
 * Skill button 3: a click outside a round and before the fight ends stores skill 3, sets Hitting,
 * clears Npc_Skilling and UI_Ciyuan_fayan.on, and spawns Say_Hit.
 */
using UnityEngine;

public class UI_Ciyuan_button_skill3 : MonoBehaviour 
{
    public GameObject Say_Hit;
    float timer;
    void Start () 
    {

    }
	
    void Update () 
    {
        if (UI_Ciyuan_Fire.Hitting == false && UI_Ciyuan_Fire.over == false)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        // Order matters here: the idle check enables the button, then the 3-second start delay and
        // any running round or finished fight disable it again within the same frame.
        if ((timer += UnityEngine.Time.deltaTime) < 3)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (UI_Ciyuan_Fire.Hitting == true || UI_Ciyuan_Fire.over == true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
    }

    void OnClick ()
    {
        if (UI_Ciyuan_Fire.Hitting == false && UI_Ciyuan_Fire.over == false)
        {
            UI_Ciyuan_Fire.Player_Skill_temp = 3;
            UI_Ciyuan_Fire.Hitting = true;
            UI_Ciyuan_Fire.Npc_Skilling = false;
            UI_Ciyuan_fayan.on = false;
            Instantiate(Say_Hit, Say_Hit.transform.position, Say_Hit.transform.rotation);
        }
    }
}

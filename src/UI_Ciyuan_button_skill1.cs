/*
 * Skill button 1: a click while no round runs and the fight is not over stores skill 1, starts a
 * round in UI_Ciyuan_Fire, re-arms the taunt lines and spawns Say_Hit at its stored position.
 */
using UnityEngine;

public class UI_Ciyuan_button_skill1 : MonoBehaviour
{
    public GameObject Say_Hit;
    float timer;
    void Start()
    {

    }

    void Update()
    {
        if (UI_Ciyuan_Fire.Hitting==false&& UI_Ciyuan_Fire.over==false)
        {
            GetComponent<UIButton>().isEnabled = true;
        }
        // The three writes run in order and the last wins: enabled when idle, but disabled for the
        // first 3 seconds after start and whenever a round runs or the fight is over.
        if ((timer += UnityEngine.Time.deltaTime) < 3)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
        if (UI_Ciyuan_Fire.Hitting == true|| UI_Ciyuan_Fire.over==true)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
    }

    void OnClick()
    {
        if (UI_Ciyuan_Fire.Hitting == false &&UI_Ciyuan_Fire.over==false)
        {
            UI_Ciyuan_Fire.Player_Skill_temp = 1;
            UI_Ciyuan_Fire.Hitting = true;
            UI_Ciyuan_Fire.Npc_Skilling = false;
            UI_Ciyuan_fayan.on = false;
            Instantiate(Say_Hit, Say_Hit.transform.position, Say_Hit.transform.rotation);
        }
    }
}

/*
 * Runs a cooldown-gated attack skill button. Start and each use set the cooldown from
 * Player.Skill_1_lv. Update counts it down into the icon fill and label, and OnClick rolls damage
 * into Player.Attack_temp and spawns effects at the slot UI_Pointer_playing.Pointer targets.
 */
using UnityEngine;

public class UI_Skill_1 : MonoBehaviour
{
    public GameObject Skill_Fire_Effect;
    public GameObject Skill_Hit_Effect;
    public GameObject Skill_BeHit_Effect;
    public GameObject Player_Csys;
    public GameObject[] Npc_Csys;

    public UISprite CD_icon;
    public Animator Player_Animator;

    float CD;

    public UILabel CD_label;

    public GameObject Say_Hit;

    void Start()
    {
        // 3.1 s minus 0.3 s per level, floored at 0.5: level 2 gives 2.5 s, and level 9 gives 0.4,
        // which is raised to 0.5.
        CD = Mathf.Clamp(3.1f - 0.3f * Player.Skill_1_lv, 0.5f, 3.1f);
    }

    void Update()
    {
        if ((CD -= Time.deltaTime) > 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = CD / Mathf.Clamp(3.1f - 0.3f * Player.Skill_1_lv, 0.5f, 3.1f);
            GetComponent<UIButton>().isEnabled = false;
        }
        if (CD >= 1)
        {
            CD_label.GetComponent<UILabel>().text = ((int)CD).ToString();
        }
        if (CD < 1)
        {
            CD_label.GetComponent<UILabel>().text = "";
        }

        if (CD <= 0)
        {
            CD_icon.GetComponent<UISprite>().fillAmount = 0;
            GetComponent<UIButton>().isEnabled = true;
        }

        // Runs last so it overrides the re-enable above while there is no target, a hit is in
        // progress, or auto mode is on.
        if (UI_Pointer_playing.Pointer == 5 || Player.Hiting || UI_button_auto.state)
        {
            GetComponent<UIButton>().isEnabled = false;
        }
    }

    void OnClick()
    {
        if (UI_Pointer_playing.Pointer != 5 && Player.Hiting == false)
        {
            Player_Animator.Play("Skill12");
            Player.Hiting = true;
            Instantiate(Say_Hit, Say_Hit.transform.position, Say_Hit.transform.rotation);
            // Attack scaled by 1 + 0.2 per level, then ±10%. For example, Attack 100 at level 2
            // gives 140, so Range(126, 154) returns 126 to 153.
            Player.Attack_temp = Random.Range((int)((Player.Attack + Player.Attack * 0.2 * Player.Skill_1_lv) * 0.9), (int)((Player.Attack + Player.Attack * 0.2 * Player.Skill_1_lv) * 1.1));
            Instantiate(Skill_Fire_Effect, Player_Csys.transform.position, Player_Csys.transform.rotation);
            Instantiate(Skill_Hit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_Hit_Effect.transform.rotation);
            Instantiate(Skill_BeHit_Effect, Npc_Csys[UI_Pointer_playing.Pointer].transform.position, Skill_BeHit_Effect.transform.rotation);
            CD = Mathf.Clamp(3.1f - 0.3f * Player.Skill_1_lv, 0.5f, 3.1f);
        }
    }
}

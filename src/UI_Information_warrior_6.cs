/*
 * Drives the Lion King's entry of the character information dial. A click sets the static on flag,
 * clears the sibling entries' flags, points the look and fire panels at warrior 6, and shows the
 * rank sprites, effects and portrait for Warrior_LionKing.SLv. Each Update turns the Csys dial
 * toward 300 degrees until it arrives, keeps the button pinned to warrior_Csys, switches portrait
 * 6 between Wait and Dead, and refreshes the name label while warrior 6 is selected.
 */
using UnityEngine;

public class UI_Information_warrior_6 : MonoBehaviour
{
    public UISprite Csys;
    public UIButton warrior;
    public UISprite warrior_Csys;
    /// <summary>
    /// Holds the angle computed for this frame's turn of the dial.
    /// </summary>
    float xz;
    public UIButton Look;
    public UIButton BossLook;
    public UIButton Fire;

    public UILabel Name;

    public GameObject[] warrior_Animator;

    public GameObject BY_effect;
    public GameObject HJ_effect;
    public GameObject CS_effect;

    public UISprite xiaji;
    public UISprite zhongji;
    public UISprite shangji;
    public UISprite zuishang;
    public UISprite king;

    public UISprite world1;
    public UISprite world2;
    // Update is called once per frame
    public static bool on = false;
    void Update()
    {
        // Repositioned each frame so the button tracks warrior_Csys as that sprite moves.
        warrior.transform.position = warrior_Csys.transform.position;

        if (on)
        {
            if (Csys.transform.eulerAngles.z != 300)
            {
                // Turns at 300 degrees per second along the shorter arc and snaps to 300 once
                // within a step. From 240 the turn is +60 degrees, about 12 frames at 60 fps.
                xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 300, Time.deltaTime * 300);
                Csys.transform.eulerAngles = new Vector3(0, 0, xz);
            }
        }
        // Runs even when on is false, so a click while the dial already reads 300 clears the flag
        // at once.
        if (Csys.transform.eulerAngles.z == 300)
        {
            on = false;
        }

        if (Warrior_LionKing.Dead == 0 && Warrior_LionKing.Have == 1)
        {
            // Alive and owned plays Wait on portrait 6.
            warrior_Animator[6].GetComponent<Animator>().Play("Wait");
        }

        if (Warrior_LionKing.Dead == 1 || Warrior_LionKing.Have == 0)
        {
            // A Lion King that is dead or not owned shows the Dead animation.
            warrior_Animator[6].GetComponent<Animator>().Play("Dead");
        }

        if (UI_Information_look.warrior_num == 6)
        {
            // Written only while the look panel has warrior 6 selected, so level changes appear
            // without another click.
            Name.GetComponent<UILabel>().text = "Lv." + Warrior_LionKing.Lv + " " + Warrior_LionKing.Name;
        }
    }


    void OnClick()
    {

        // The other entries' flags are cleared so that only this entry's target angle drives the
        // dial.
        on = true;
        UI_Information.on = false;
        UI_Information_boss.on = false;
        UI_Information_warrior_1.on = false;
        UI_Information_warrior_2.on = false;
        UI_Information_warrior_3.on = false;
        UI_Information_warrior_4.on = false;

        UI_Information_warrior_5.on = false;

        Look.GetComponent<TweenPosition>().PlayReverse();
        Fire.GetComponent<TweenPosition>().PlayReverse();
        BossLook.GetComponent<TweenPosition>().PlayForward();

        // These values tell the look and fire panels which warrior they act on. Update's name
        // check reads the look panel's copy.
        UI_Information_look.warrior_num = 6;
        UI_Information_fire.warrior_num = 6;


        // These sprites are hidden by alpha 0 whenever a warrior entry is chosen.
        king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

        // Ranks map as follows: 0 or 1 gives xiaji with no effect, 2 gives zhongji plus BY, 3
        // gives shangji plus HJ, and 4 gives zuishang plus HJ and CS. An SLv outside 0 to 4
        // changes none of these sprites.
        switch (Warrior_LionKing.SLv)
        {
            case 0:
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 1:
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 2:
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 3:
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            case 4:
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);

                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                break;
        }

        // Portrait 6 alone is made visible, so warrior_Animator must hold seven objects with
        // SpriteRenderers.
        warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
}

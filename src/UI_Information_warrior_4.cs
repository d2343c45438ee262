/*
 * Shows the details for the warrior at index 4 and rotates the Csys dial to 180 degrees. When
 * clicked, it sets its own static on flag, clears the other panels' flags, and points the look and
 * fire panels at index 4. It then reveals only the fifth animator sprite and the grade badge and
 * effects that match Warrior_Baphomet.SLv. Update then turns the dial each frame until it equals
 * 180, keeps the button aligned with its marker, and mirrors the warrior's state and level text.
 */
using UnityEngine;


public class UI_Information_warrior_4: MonoBehaviour
{
	/// <summary>
	/// Static so the other panels' clicks can switch it off. It ends when the dial reaches 180.
	/// </summary>
	public static bool on = false;
	public UISprite Csys;
    public UIButton warrior;
    public UISprite warrior_Csys;
    private float xz;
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

    void Update()
    {

        // Done every frame so the button moves with its marker.
        warrior.transform.position = warrior_Csys.transform.position;
        if (on)
        {

            // The step is 300 degrees per second times the frame time, and MoveTowardsAngle clamps
            // onto 180 once close enough. From 120 the 60-degree turn takes about 0.2 s, or 12
            // frames at 60 fps.
            if (Csys.transform.eulerAngles.z != 180)
            {

                xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 180, Time.deltaTime * 300);
                Csys.transform.eulerAngles = new Vector3(0, 0, xz);

            }
        }
        // Outside the on block, so resting at 180 clears the flag even if nothing is turning.
        if (Csys.transform.eulerAngles.z == 180)
        {
            on = false;
        }
        // Checked every frame. Dead 0 with Have 1 plays Wait, and Dead 1 or Have 0 plays Dead.
        // Values outside those leave the current state.
        if (Warrior_Baphomet.Dead == 0 && Warrior_Baphomet.Have == 1)
        {
            warrior_Animator[4].GetComponent<Animator>().Play("Wait");
        }
        if (Warrior_Baphomet.Dead == 1 || Warrior_Baphomet.Have == 0)
        {
            warrior_Animator[4].GetComponent<Animator>().Play("Dead");
        }

        // Writes the label only while the look panel holds index 4, so another selection is not
        // overwritten.
        if (UI_Information_look.warrior_num == 4)
        {
            Name.GetComponent<UILabel>().text = "Lv." + Warrior_Baphomet.Lv + " " + Warrior_Baphomet.Name;
        }
    }


    void OnClick()
    {
        // Only one of the listed panels keeps its flag after a click, so only one dial animation
        // runs.
        on = true;
        UI_Information.on = false;
        UI_Information_boss.on = false;
        UI_Information_warrior_1.on = false;
        UI_Information_warrior_2.on = false;
        UI_Information_warrior_3.on = false;
        UI_Information_warrior_5.on = false;
        UI_Information_warrior_6.on = false;


        Look.GetComponent<TweenPosition>().PlayReverse();
        Fire.GetComponent<TweenPosition>().PlayReverse();
        BossLook.GetComponent<TweenPosition>().PlayForward();

        // The look and fire panels use this index to know which warrior to act on.
        UI_Information_look.warrior_num = 4;
        UI_Information_fire.warrior_num = 4;

        // Alpha 0 hides these three sprites on every warrior click.
        king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

        // The cast drops any fraction, so 1.5 falls into case 1. Grades 0 and 1 share the lowest
        // badge with no effects. Grade 2 shows BY, grade 3 shows HJ, and grade 4 shows HJ and CS.
        // Any other value matches no case and leaves the earlier colours in place.
        switch ((int)Warrior_Baphomet.SLv)
        {
            case 0:
            {
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            }
            case 1:
            {
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            }
            case 2:
            {
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            }
            case 3:
            {
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                break;
            }
            case 4:
            {
                xiaji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zhongji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                shangji.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
                zuishang.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                BY_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                HJ_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                CS_effect.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                break;
            }
        }

        // Shows index 4 and hides the rest. The array must hold seven entries, each with a
        // SpriteRenderer.
        warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }

}

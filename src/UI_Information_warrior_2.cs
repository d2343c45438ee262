/*
 * Shows the details for the warrior at index 2 and turns the Csys dial toward 60 degrees. A click
 * raises this entry's static on flag and lowers the flags of the other listed panels. It then
 * points the look and fire panels at index 2, shows only this warrior's sprite, and shows the
 * grade badge and effects that match Warrior_DragonLady.SLv. Each frame Update rotates the dial
 * until it reaches 60 exactly, keeps the button on its marker, and syncs the animation and name
 * label from Warrior_DragonLady's static fields.
 */
using UnityEngine;


public class UI_Information_warrior_2 : MonoBehaviour
{
	/// <summary>
	/// Static so the other panel classes can clear it. While it is true, Update keeps turning this
	/// entry's dial.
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

        // Runs every frame whether or not this entry is selected, so the button stays on its
        // marker while the dial turns.
        warrior.transform.position = warrior_Csys.transform.position;
        if (on)
        {

            // MoveTowardsAngle returns the target exactly once it is within one step, so the
            // equality check below can be met. At 300 degrees per second and 60 fps, each step is
            // 5 degrees, so a turn from 0 to 60 takes 12 frames, about 0.2 s.
            if (Csys.transform.eulerAngles.z != 60)
            {

                xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 60, Time.deltaTime * 300);
                Csys.transform.eulerAngles = new Vector3(0, 0, xz);

            }
        }
        // This sits outside the on block, so the flag drops as soon as the dial rests at 60. That
        // includes a click made while the dial is already there.
        if (Csys.transform.eulerAngles.z == 60)
        {
            on = false;
        }
        // Dead 0 with Have 1 plays Wait, and Dead 1 or Have 0 plays Dead. Any other combination
        // plays neither.
        if (Warrior_DragonLady.Dead == 0 && Warrior_DragonLady.Have == 1)
        {
            warrior_Animator[2].GetComponent<Animator>().Play("Wait");
        }
        if (Warrior_DragonLady.Dead == 1 || Warrior_DragonLady.Have == 0)
        {
            warrior_Animator[2].GetComponent<Animator>().Play("Dead");
        }

        // Only the entry selected in the look panel writes the label, so unselected entries leave
        // it alone.
        if (UI_Information_look.warrior_num == 2)
        {
            Name.GetComponent<UILabel>().text = "Lv." + Warrior_DragonLady.Lv + " " + Warrior_DragonLady.Name;
        }
    }


    void OnClick()
    {
        // Raising this flag and lowering the others means that, of the listed panels, only this
        // one keeps its rotation running.
        on = true;
        UI_Information.on = false;
        UI_Information_boss.on = false;
        UI_Information_warrior_1.on = false;
        UI_Information_warrior_3.on = false;
        UI_Information_warrior_4.on = false;
        UI_Information_warrior_5.on = false;
        UI_Information_warrior_6.on = false;

        Look.GetComponent<TweenPosition>().PlayReverse();
        Fire.GetComponent<TweenPosition>().PlayReverse();
        BossLook.GetComponent<TweenPosition>().PlayForward();

        // The look and fire panels both read warrior_num to choose their warrior, and the name
        // update in Update above checks it too.
        UI_Information_look.warrior_num = 2;
        UI_Information_fire.warrior_num = 2;

        // Alpha 0 hides a sprite and alpha 1 shows it. These three are hidden on every click,
        // whatever the grade.
        king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

        // If SLv holds a fraction, the int cast drops it, so 2.7 picks case 2. Grades 0 and 1 look
        // the same. Grade 2 shows BY, grade 3 shows HJ, and grade 4 shows HJ and CS together. Any
        // value outside 0 to 4 matches no case and keeps what the previous click set.
        switch ((int)Warrior_DragonLady.SLv)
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

        // Only index 2 is shown. The array needs seven entries, each with a SpriteRenderer.
        warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }

}

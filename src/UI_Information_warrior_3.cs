/*
 * Shows the details for the warrior at index 3 and turns the Csys dial toward 120 degrees. A click
 * takes the shared selection: it raises this entry's static flag, lowers the other panels' flags,
 * and sets the look and fire panels to index 3. It then shows only the fourth animator sprite and
 * the grade badge and effects that match Warrior_DarkSwordsman.SLv. Each frame Update turns the
 * dial until it lands on 120, keeps the button on its marker, and copies the warrior's dead or
 * waiting state and its level and name into the view.
 */
using UnityEngine;


public class UI_Information_warrior_3 : MonoBehaviour
{
	/// <summary>
	/// Shared through the class so sibling panels can lower it. It stays true until the dial
	/// reaches 120.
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

        // Copied every frame so the button tracks its marker as the dial rotates.
        warrior.transform.position = warrior_Csys.transform.position;
        if (on)
        {

            // MoveTowardsAngle moves along the shorter arc and lands exactly on 120, which lets
            // the check below pass. Moving from 60 to 120 at 300 degrees per second takes 0.2 s.
            if (Csys.transform.eulerAngles.z != 120)
            {

                xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 120, Time.deltaTime * 300);
                Csys.transform.eulerAngles = new Vector3(0, 0, xz);

            }
        }
        // Checked even when on is false, so the flag clears whenever the dial already rests at
        // 120.
        if (Csys.transform.eulerAngles.z == 120)
        {
            on = false;
        }
        // Re-evaluated every frame from static state. Dead 0 and Have 1 give Wait, and Dead 1 or
        // Have 0 gives Dead. Other values leave the animator as it was.
        if (Warrior_DarkSwordsman.Dead == 0 && Warrior_DarkSwordsman.Have == 1)
        {
            warrior_Animator[3].GetComponent<Animator>().Play("Wait");
        }
        if (Warrior_DarkSwordsman.Dead == 1 || Warrior_DarkSwordsman.Have == 0)
        {
            warrior_Animator[3].GetComponent<Animator>().Play("Dead");
        }

        // Guarded by the look panel's index, so the label only shows this warrior while it is the
        // selected one.
        if (UI_Information_look.warrior_num == 3)
        {
            Name.GetComponent<UILabel>().text = "Lv." + Warrior_DarkSwordsman.Lv + " " + Warrior_DarkSwordsman.Name;
        }
    }


    void OnClick()
    {
        // Lowering every sibling flag in the same click stops their Update from fighting this one
        // over the rotation.
        on = true;
        UI_Information.on = false;
        UI_Information_boss.on = false;
        UI_Information_warrior_1.on = false;
        UI_Information_warrior_2.on = false;
        UI_Information_warrior_4.on = false;
        UI_Information_warrior_5.on = false;
        UI_Information_warrior_6.on = false;

        Look.GetComponent<TweenPosition>().PlayReverse();
        Fire.GetComponent<TweenPosition>().PlayReverse();
        BossLook.GetComponent<TweenPosition>().PlayForward();

        // Read by the look and fire panels to pick their target. The label guard in Update above
        // also reads it.
        UI_Information_look.warrior_num = 3;
        UI_Information_fire.warrior_num = 3;

        // A colour with alpha 0 hides the sprite. These three are hidden on every warrior click.
        king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

        // Any fractional SLv is truncated by the cast, so 3.9 picks case 3. Cases 0 and 1 both
        // show only xiaji. Case 2 adds BY, case 3 shows HJ, and case 4 shows HJ plus CS. Values
        // outside 0 to 4 skip every case and keep the previous visibility.
        switch ((int)Warrior_DarkSwordsman.SLv)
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

        // Only index 3 is made opaque. This needs at least seven array entries, each with a
        // SpriteRenderer.
        warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }

}

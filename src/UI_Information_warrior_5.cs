/*
 * Drives one entry of a character information dial. Clicking it marks the Dullahan warrior as the
 * subject of the look and fire panels and shows its rank sprites, rank effects and portrait. It
 * also sets the static on flag. Update then does the frame-by-frame work: it turns the shared Csys
 * dial to 240 degrees while on is set, keeps the button on its anchor, picks the portrait
 * animation from Warrior_Dullahan's Dead and Have values, and writes the name label while the look
 * panel points at warrior 5. Clicking this entry clears the sibling entries' on flags.
 */
using UnityEngine;

public class UI_Information_warrior_5 : MonoBehaviour
{
    public UISprite Csys;
    public UIButton warrior;
    public UISprite warrior_Csys;
    /// <summary>
    /// Holds the dial angle for the current frame's step. It is rewritten before each use.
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
        // Set again every frame so the button stays on warrior_Csys wherever that sprite moves.
        warrior.transform.position = warrior_Csys.transform.position;

        if (on)
        {
            if (Csys.transform.eulerAngles.z != 240)
            {
                // MoveTowardsAngle takes the shorter way round at 300 degrees per second and
                // returns exactly 240 once it is within one step. From z = 0 the dial turns -120
                // degrees, which is 5 degrees per frame at 60 fps, about 24 frames.
                xz = Mathf.MoveTowardsAngle(Csys.transform.eulerAngles.z, 240, Time.deltaTime * 300);
                Csys.transform.eulerAngles = new Vector3(0, 0, xz);
            }
        }
        // This check sits outside the on branch, so the flag also clears if the dial already reads
        // 240 when clicked.
        if (Csys.transform.eulerAngles.z == 240)
        {
            on = false;
        }

        if (Warrior_Dullahan.Dead == 0 && Warrior_Dullahan.Have == 1)
        {
            // Wait plays only when the warrior is alive and owned.
            warrior_Animator[5].GetComponent<Animator>().Play("Wait");
        }

        // Either dead or not owned gives the Dead pose, so an unowned warrior also shows as dead.
        if (Warrior_Dullahan.Dead == 1 || Warrior_Dullahan.Have == 0)
        {
            warrior_Animator[5].GetComponent<Animator>().Play("Dead");
        }

        // Only the entry the look panel currently selects writes the label, so the text follows
        // the last click and picks up level changes every frame.
        if (UI_Information_look.warrior_num == 5)
        {
            Name.GetComponent<UILabel>().text = "Lv." + Warrior_Dullahan.Lv + " " + Warrior_Dullahan.Name;
        }
    }


    void OnClick()
    {

        // Clearing the other flags stops the other entries from steering the dial toward their own
        // angles on the same frames.
        on = true;
        UI_Information.on = false;
        UI_Information_boss.on = false;
        UI_Information_warrior_1.on = false;
        UI_Information_warrior_2.on = false;
        UI_Information_warrior_3.on = false;
        UI_Information_warrior_4.on = false;

        UI_Information_warrior_6.on = false;

        Look.GetComponent<TweenPosition>().PlayReverse();
        Fire.GetComponent<TweenPosition>().PlayReverse();
        BossLook.GetComponent<TweenPosition>().PlayForward();

        // Both panels read warrior_num to decide which warrior they act on, and the name check in
        // Update keys off the look panel's copy.
        UI_Information_look.warrior_num = 5;
        UI_Information_fire.warrior_num = 5;

        // Alpha 0 hides these sprites while a warrior is shown. The colour stays white, so only
        // visibility changes.
        king.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world1.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);
        world2.GetComponent<UISprite>().color = new Color(1, 1, 1, 0);

        // SLv chooses one rank sprite and its effects. 0 and 1 both show xiaji with no effects, 2
        // shows zhongji with BY, 3 shows shangji with HJ, and 4 shows zuishang with HJ and CS. Any
        // other value matches no case and leaves the sprites and effects from the previous
        // selection as they were.
        switch (Warrior_Dullahan.SLv)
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

        // Only portrait 5 becomes opaque. The array needs at least seven objects, each with a
        // SpriteRenderer, for these lookups to succeed.
        warrior_Animator[0].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[1].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[2].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[3].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[4].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        warrior_Animator[5].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        warrior_Animator[6].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

    }
}

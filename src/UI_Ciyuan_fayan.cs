/*
 * Shows two speech labels in the fight scene, picking lines at three moments: opening lines in
 * Start, battle lines when a round begins, and closing lines once the fight is over. Each label
 * rolls 0 to 9 on its own, and only 0 to 4 pick a line and make the label opaque, so each label
 * speaks in half of the rolls. The static on flag stops a line set from being rerolled every
 * frame; the skill buttons clear it on each click so the next round picks again.
 */
using UnityEngine;

public class UI_Ciyuan_fayan : MonoBehaviour 
{
    public UILabel label_fayan1;
    public UILabel label_fayan2;
    private int temp1, temp2;
    private string fayan1, fayan2;
    /// <summary>
    /// Cleared by the skill buttons and set here once a new line set has been picked.
    /// </summary>
    public static bool on = false;
    void Start () 
    {
        // Static fields persist across scene loads, so on is reset for the new fight.
        on = false;
        // Integer Random.Range excludes 10, so each roll is 0 to 9 and values 5 to 9 match no
        // case.
        temp1 = Random.Range(0, 10);
        temp2 = Random.Range(0, 10);
        // Both labels start transparent and only become visible if their roll picks a line; on 5
        // to 9 the text stays unset.
        label_fayan1.color = new Color(1, 1, 1, 0);
        label_fayan2.color = new Color(1, 1, 1, 0);
        switch (temp1)
        {
            case 0:
                fayan1 = ("来吧，感受一下其他世界的自己");
                label_fayan1.color = new Color(1, 1, 1, 1);
                break;
            case 1:
                fayan1 = ("你的世界也是那么空虚啊");
                label_fayan1.color = new Color(1, 1, 1, 1);
                break;
            case 2:
                fayan1 = ("强大的尽头只能是毁灭");
                label_fayan1.color = new Color(1, 1, 1, 1);
                break;
            case 3:
                fayan1 = ("造物可不适合你我");
                label_fayan1.color = new Color(1, 1, 1, 1);
                break;
            case 4:
                fayan1 = ("哈哈哈……");
                label_fayan1.color = new Color(1, 1, 1, 1);
                break;
        }
        // The second label rolls independently, so both labels can show the same line.
        switch (temp2)
        {
            case 0:
                fayan2 = ("来吧，感受一下其他世界的自己");
                label_fayan2.color = new Color(1, 1, 1, 1);
                break;
            case 1:
                fayan2 = ("你的世界也是那么空虚啊");
                label_fayan2.color = new Color(1, 1, 1, 1);
                break;
            case 2:
                fayan2 = ("强大的尽头只能是毁灭");
                label_fayan2.color = new Color(1, 1, 1, 1);
                break;
            case 3:
                fayan2 = ("造物可不适合你我");
                label_fayan2.color = new Color(1, 1, 1, 1);
                break;
            case 4:
                fayan2 = ("哈哈哈……");
                label_fayan2.color = new Color(1, 1, 1, 1);
                break;
        }
    }

    void Update()
    {
        // Text is copied before any new pick below, so a line chosen this frame appears on the
        // next frame.
        label_fayan1.text = fayan1;
        label_fayan2.text = fayan2;
        // Runs once per round: Hitting marks the round and setting on blocks rerolls on its later
        // frames.
        if (UI_Ciyuan_Fire.Hitting == true && on == false && UI_Ciyuan_Fire.over == false)
        {
            on = true;
            // Lines and alpha are cleared first so a roll of 5 to 9 leaves that label blank and
            // hidden instead of keeping the previous line.
            fayan1 = string.Empty;
            fayan2 = string.Empty;
            label_fayan1.color = new Color(1, 1, 1, 0);
            label_fayan2.color = new Color(1, 1, 1, 0);
            temp1 = Random.Range(0, 10);
            temp2 = Random.Range(0, 10);
            switch (temp1)
            {
                case 0:
                    fayan1 = ("力量！全力以赴吧！");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 1:
                    fayan1 = ("啊啊啊……");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 2:
                    fayan1 = ("毁灭一切吧！");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 3:
                    fayan1 = ("能接下我这一击吗");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 4:
                    fayan1 = ("果然只有你");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
            }
            switch (temp2)
            {
                case 0:
                    fayan2 = ("力量！全力以赴吧！");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 1:
                    fayan2 = ("啊啊啊……");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 2:
                    fayan2 = ("毁灭一切吧！");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 3:
                    fayan2 = ("能接下我这一击吗");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 4:
                    fayan2 = ("果然只有你");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
            }
        }
        // on is shared with the round block above, so closing lines are picked only if no line set
        // has claimed on since the last reset.
        if (UI_Ciyuan_Fire.over == true && on == false)
        {
            on = true;
            // As above, clearing first means a roll of 5 to 9 hides that label for the rest of the
            // fight.
            fayan1 = string.Empty;
            fayan2 = string.Empty;
            label_fayan1.color = new Color(1, 1, 1, 0);
            label_fayan2.color = new Color(1, 1, 1, 0);
            temp1 = Random.Range(0, 10);
            temp2 = Random.Range(0, 10);
            switch (temp1)
            {
                case 0:
                    fayan1 = ("你果然很强啊");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 1:
                    fayan1 = ("这就是痛楚吗……");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 2:
                    fayan1 = ("真实的感觉");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 3:
                    fayan1 = ("不错，期待下次的战斗");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
                case 4:
                    fayan1 = ("你的名字，我已记住");
                    label_fayan1.color = new Color(1, 1, 1, 1);
                    break;
            }
            switch (temp2)
            {
                case 0:
                    fayan2 = ("你果然很强啊");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 1:
                    fayan2 = ("这就是痛楚吗……");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 2:
                    fayan2 = ("真实的感觉");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 3:
                    fayan2 = ("不错，期待下次的战斗");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
                case 4:
                    fayan2 = ("你的名字，我已记住");
                    label_fayan2.color = new Color(1, 1, 1, 1);
                    break;
            }
        }
        
    }
}

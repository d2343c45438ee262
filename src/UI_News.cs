/*
 * Fills a news ticker label with one of 41 fixed lines, chosen at random while the label sits at
 * or beyond world x 4 and held at other positions. Update rebuilds the text every frame, so lines
 * that splice in Player.Name reflect that name as it stands on each frame. This class never moves
 * the label; it only reads its x position.
 */
using UnityEngine;

public class UI_News : MonoBehaviour
{
    public UILabel label_News;
    /// <summary>
    /// Holds the line built this frame, which is written to the label at the end of Update.
    /// </summary>
    string News;
    /// <summary>
    /// Index of the current line, 1 to 41. It starts at 1 so the first line shows before any random
    /// draw.
    /// </summary>
    int temp = 1;
    // Update is called once per frame
    void Update()
    {
        // The draw repeats on every frame the label is at x 4 or more, not just once, so the line
        // that stays is the one drawn on the last such frame.
        if (label_News.transform.position.x >= 4)
        {
            // The int overload of Random.Range excludes its upper bound, so this yields 1 to 41,
            // one value per case below. Adding a case means raising 42 as well.
            temp = Random.Range(1, 42);
        }
        // Ten cases (3, 6 to 12, 20 and 25) concatenate Player.Name into the text; the others are
        // constant strings.
        switch (temp)
        {
            case 1:
                News = "多国勇者联手讨伐大魔王，目前战况不明……";
                break;
            case 2:
                News = "萨伊纳斯王国公主，正在大神殿为勇者们祈祷……";
                break;
            case 3:
                News = "大魔王(" + Player.Name + ")，实在太可怕了，勇者们根本无法对它造成伤害！";
                break;
            case 4:
                News = "米德加兹帝国，派出强大的帝国佣兵团，正前往那个充满黑暗气息之地。";
                break;
            case 5:
                News = "传说勇者-巨剑德罗，被击败！！！加鲁卡共和国人们已陷入恐慌……";
                break;
            case 6:
                News = "大魔王(" + Player.Name + ")的手下-雷霆之恶魔女仆，其美丽的外表下，隐藏着强劲暗黑魔法的力量，不容小看！";
                break;
            case 7:
                News = "大魔王(" + Player.Name + ")的手下-火焰之极龙魔女，是巨龙米德加德的血裔，拥有控制火焰的能力！";
                break;
            case 8:
                News = "大魔王(" + Player.Name + ")的手下-屠戮之暗黑剑士，曾砍下无数勇士头颅，强大的剑术简直无人能敌！";
                break;
            case 9:
                News = "大魔王(" + Player.Name + ")的手下-泯灭之绯红地狱，手持传说恶魔巴风特的巨大镰刀，这是数百年前曾毁灭多个国家的恶魔所使用的武器";
                break;
            case 10:
                News = "大魔王(" + Player.Name + ")的手下-混沌之无头骑士，一直守卫在魔界大门，其拥有不死之身！";
                break;
            case 11:
                News = "大魔王(" + Player.Name + ")的手下-咆哮之白银狮王，百兽化身，连传说勇者也难承受其一击！";
                break;
            case 12:
                News = "米德加兹帝国国王，在国会上宣言，全力攻击大魔王（" + Player.Name + ")。";
                break;
            case 13:
                News = "米德加兹帝国女王：“勇士们啊，为了国家人们的未来，请战胜它吧。”";
                break;
            case 14:
                News = "加鲁卡共和国国王：“………………”";
                break;
            case 15:
                News = "萨伊纳斯王国，目前已沦陷，盟国米德加兹施出援手，确保其国内安定。";
                break;
            case 16:
                News = "萨伊纳斯护卫军团，已被击败……";
                break;
            case 17:
                News = "米德加兹帝国顶级火枪团出击！迎战大魔王。";
                break;
            case 18:
                News = "米德加兹帝国第一公主，带领帝国佣兵团出战！";
                break;
            case 19:
                News = "米德加兹帝国第二王子，研制出更强力的火药，火枪团战斗力将大大提升！";
                break;
            case 20:
                News = "黑暗的远方依然传来了大魔王(" + Player.Name + ")可怕的笑声。";
                break;
            case 21:
                News = "萨伊纳斯王国公主昏迷了……";
                break;
            case 22:
                News = "达纳托斯王国，趁机出兵攻打加鲁卡共和国。";
                break;
            case 23:
                News = "巴哈斯帝国，趁机对米德加兹帝国边境城镇发动攻击。";
                break;
            case 24:
                News = "巴哈斯帝国国王：“愚蠢的克洛伊！”";
                break;
            case 25:
                News = "洛德立克王国，准备召唤传说巨龙迎战大魔王（" + Player.Name + ")。";
                break;
            case 26:
                News = "艾恩葛朗特王国，传说黑衣剑士的国家，要迎战了吗？";
                break;
            case 27:
                News = "耶斯提杰王国旗下“赤皇骑士团”，正前往那个充满黑暗气息之地。";
                break;
            case 28:
                News = "耶斯提杰王国又和巴哈斯帝国发生冲突。";
                break;
            case 29:
                News = "米德加兹帝国骑兵团正与巴哈斯帝国骑兵团战斗中。";
                break;
            case 30:
                News = "达纳托斯王国，歼灭了西边的恶魔军团。";
                break;
            case 31:
                News = "达纳托斯第一王子：“全军出击！”";
                break;
            case 32:
                News = "威斯兰迪王国，进入戒备状态，断绝了和周边国家的往来。";
                break;
            case 33:
                News = "阿瑟加德王国，仅派出数名勇者前来迎战……";
                break;
            case 34:
                News = "艾恩葛朗特公主，打算跟随国王出战，被国民阻止了。";
                break;
            case 35:
                News = "耶斯提杰王国旗下“蔷薇骑士团”，正前往那个充满黑暗气息之地。";
                break;
            case 36:
                News = "耶斯提杰国王：“讨伐大魔王乃我们共同的战争，诸国应该停下战火，共同迎战！”";
                break;
            case 37:
                News = "加鲁卡共和国国民正开始逃亡至他国……";
                break;
            case 38:
                News = "巴哈斯帝国，正在撤退与大魔王战斗的军团。";
                break;
            case 39:
                News = "传说的黑衣剑士，目前依然毫无消息……";
                break;
            case 40:
                News = "战场处于地震中，前方发生了什么事？";
                break;
            case 41:
                News = "阿瑟加德帝国，依然处于观望，这么强大却为何迟迟不肯出手讨伐大魔王呢。";
                break;
        }
        // The label is assigned every frame, even when temp has not changed.
        label_News.GetComponent<UILabel>().text = News;
    }
}

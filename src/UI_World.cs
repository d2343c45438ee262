/*
 * Keeps a world-map panel in step with the current stage number `Game.Fuben`, and opens that panel
 * when clicked. Every frame, `Update` reads `Game.Fuben`, which is handled when it is 1 to 13. It
 * puts a `tip_dead` sprite on each earlier slot and parks the other `tip_dead` sprites at one
 * fixed far point. It also puts the `zhizhen2` sprite on the current slot and fills four labels
 * with that stage's fixed name, hero counts and description. A slot is the world position of the
 * matching `Csys_zhizhen` sprite, so the two arrays must be ordered alike. `OnClick` shares only
 * `panel_World` with the rest and needs nothing from `Update`.
 */
using UnityEngine;

/// <summary>
/// Each stage n reads its own pair of static counters, `Game.Hero_n` and `Game.HeroMax_n`, from the
/// `Game` class. Adding a stage therefore means a new case here and a new counter pair there.
/// </summary>
public class UI_World : MonoBehaviour
{
    /// <summary>
    /// Panel that `OnClick` moves to the origin and then fades and scales in with its tween
    /// components.
    /// </summary>
    public UIPanel panel_World;
    /// <summary>
    /// Marker that each case places exactly on the current stage's slot.
    /// </summary>
    public UISprite zhizhen2;
    /// <summary>
    /// Needs at least 13 elements, since every case writes index 12. Element i is always paired
    /// with slot `Csys_zhizhen[i]`, never with another index.
    /// </summary>
    public UISprite[] tip_dead;
    /// <summary>
    /// Read for position only, never moved here. For stage n, indexes 0 to n−1 are read, so stage
    /// 13 needs all 13 elements.
    /// </summary>
    public UISprite[] Csys_zhizhen;
    /// <summary>
    /// Shows the stage name; each case reaches it through `GetComponent&lt;UILabel&gt;()` rather
    /// than the field itself.
    /// </summary>
    public UILabel label_name;
    /// <summary>
    /// Shows the current stage's hero count over its maximum.
    /// </summary>
    public UILabel label_heroMax;
    /// <summary>
    /// Shows the longer fixed description text for the current stage.
    /// </summary>
    public UILabel label_tip;
    /// <summary>
    /// Shows the stage name with the hero count only, without the maximum; it is written through
    /// the field directly.
    /// </summary>
    public UILabel label_world;

    /// <summary>
    /// Runs once per frame and rewrites every position and label from scratch, so a change to
    /// `Game.Fuben` shows on the next frame. If `Game.Fuben` is 0, negative or above 13, no case
    /// matches. In that case nothing is touched and the display keeps whatever it last showed, or
    /// its scene state if no case has run yet.
    /// </summary>
    void Update()
    {
        // Every case follows one pattern for stage n. It places `tip_dead[0..n−2]` on
        // `Csys_zhizhen[0..n−2]`, parks `tip_dead[n−1..12]` at (10000, 0, 0), puts `zhizhen2` on
        // `Csys_zhizhen[n−1]`, and sets the four labels.
        switch (Game.Fuben)
        {
            // Stage 1 has no earlier slot, so all 13 `tip_dead` sprites are parked and none is
            // shown on the map.
            case 1:
                // Hiding is done only by position: the sprite stays active and is moved to the
                // fixed point (10000, 0, 0). The next case that needs it just moves it back onto a
                // slot.
                tip_dead[0].transform.position = new Vector3(10000, 0, 0);
                tip_dead[1].transform.position = new Vector3(10000, 0, 0);
                tip_dead[2].transform.position = new Vector3(10000, 0, 0);
                tip_dead[3].transform.position = new Vector3(10000, 0, 0);
                tip_dead[4].transform.position = new Vector3(10000, 0, 0);
                tip_dead[5].transform.position = new Vector3(10000, 0, 0);
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                // The current stage's slot is index n−1, so stage 1 uses slot 0.
                zhizhen2.transform.position = Csys_zhizhen[0].transform.position;
                // Looks up a `UILabel` on `label_name`'s own GameObject. With only one `UILabel`
                // there, this is `label_name` itself.
                label_name.GetComponent<UILabel>().text = "国家： 萨伊纳斯";
                // Builds count slash maximum, then two spaces and a fixed suffix. For example,
                // `Hero_1` = 3 and `HeroMax_1` = 10 give "3/10" followed by the suffix.
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_1 + "/" + Game.HeroMax_1 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "位于沿海的富饶之都，经济繁华，是闻名世界的小国，盛产热带水果和加工海产，多国商人都在此地经商。军事力量很弱，但国王深得民心，若王国受到侵袭，人们会立刻为迎战。";
                // Name, a space, the count and the suffix with no space before it. For example,
                // `Hero_1` = 3 gives the name followed by " 3" and the suffix.
                label_world.text = "萨伊纳斯 " + Game.Hero_1 + "勇者";
                break;
            // Stage 2: slot 0 now counts as an earlier slot, so `tip_dead[0]` sits on it, while
            // `zhizhen2` moves to slot 1.
            case 2:
                // A `tip_dead` sprite always sits on the slot with its own index, so `tip_dead[0]`
                // only ever appears on `Csys_zhizhen[0]`.
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = new Vector3(10000, 0, 0);
                tip_dead[2].transform.position = new Vector3(10000, 0, 0);
                tip_dead[3].transform.position = new Vector3(10000, 0, 0);
                tip_dead[4].transform.position = new Vector3(10000, 0, 0);
                tip_dead[5].transform.position = new Vector3(10000, 0, 0);
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                // The marker and the shown `tip_dead` sprites never share a slot, because the
                // marker's index n−1 is one past the last shown sprite.
                zhizhen2.transform.position = Csys_zhizhen[1].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 加鲁卡共和国";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_2 + "/" + Game.HeroMax_2 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "位于一座被大量森林覆盖的热带岛屿，是充满了原始野性风味的冒险天堂，由多个小部落组成，人们崇尚力量，一直是周边国家的心腹大患。";
                label_world.text = "加鲁卡共和国 " + Game.Hero_2 + "勇者";
                break;
            // Stage 3: slots 0 and 1 get `tip_dead`, `tip_dead[2..12]` are parked, and `zhizhen2`
            // moves to slot 2.
            case 3:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = new Vector3(10000, 0, 0);
                tip_dead[3].transform.position = new Vector3(10000, 0, 0);
                tip_dead[4].transform.position = new Vector3(10000, 0, 0);
                tip_dead[5].transform.position = new Vector3(10000, 0, 0);
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                // From here on, each case reads one more `Csys_zhizhen` element than the last, so
                // a short array fails only once a high enough stage is reached.
                zhizhen2.transform.position = Csys_zhizhen[2].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 米德加兹";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_3 + "/" + Game.HeroMax_3 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "世界的经济大国，同时也是世界的军事大国，攻守并重，在其国王（克洛伊三世）带领下的军团威震一片，拥有先进火器。";
                label_world.text = "米德加兹 " + Game.Hero_3 + "勇者";
                break;
            // Stage 4 traced: `tip_dead[0]`, `[1]` and `[2]` land on slots 0, 1 and 2.
            // `tip_dead[3]` through `[12]`, ten sprites, go to (10000, 0, 0), and `zhizhen2` lands
            // on slot 3.
            case 4:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = new Vector3(10000, 0, 0);
                tip_dead[4].transform.position = new Vector3(10000, 0, 0);
                tip_dead[5].transform.position = new Vector3(10000, 0, 0);
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[3].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 巴哈斯";
                // Like every case, this reads only the counter pair with the same number as the
                // case, here `Hero_4` and `HeroMax_4`.
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_4 + "/" + Game.HeroMax_4 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "中央集权式国家,大量剥夺了无能贵族的爵位，大大加强了皇帝的权威，常年侵略周边王国。对世界已形成巨大威胁，一直以来依靠米德加兹帝国克制。";
                label_world.text = "巴哈斯 " + Game.Hero_4 + "勇者";
                break;
            // Stage 5: four sprites are shown on slots 0 to 3 and nine are parked, always 13 in
            // total, matching the fixed length the cases assume.
            case 5:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = new Vector3(10000, 0, 0);
                tip_dead[5].transform.position = new Vector3(10000, 0, 0);
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                // Marker on slot 4, the fifth slot, for the fifth stage.
                zhizhen2.transform.position = Csys_zhizhen[4].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 耶斯提杰";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_5 + "/" + Game.HeroMax_5 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "国境辽阔，物资丰富，一直是众多战争国家的掠夺对象，其军事力量较弱，仅依靠传说的“十三大骑士团”，尽管其强大却无法保护王国。";
                label_world.text = "耶斯提杰 " + Game.Hero_5 + "勇者";
                break;
            // Stage 6: slots 0 to 4 are marked, slots 5 to 12 are parked, and the marker is on
            // slot 5.
            case 6:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = new Vector3(10000, 0, 0);
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[5].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 艾恩葛朗特";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_6 + "/" + Game.HeroMax_6 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "处于高地的王国，人们皆精通剑术，更有传说级的黑衣剑士，国王(恩菲雷亚)年轻时曾击败无数恶魔。";
                label_world.text = "艾恩葛朗特 " + Game.Hero_6 + "勇者";
                break;
            // Stage 7: six shown and seven parked; the marker is on slot 6.
            case 7:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = new Vector3(10000, 0, 0);
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[6].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 威斯兰迪";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_7 + "/" + Game.HeroMax_7 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "历史古老的国家，拥有其独特的文化，以华丽服饰和建筑著称，旗下“四圣者”，各拥有相符相克的魔法力量。";
                label_world.text = "威斯兰迪 " + Game.Hero_7 + "勇者";
                break;
            // Stage 8: seven shown and six parked; the marker is on slot 7.
            case 8:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = Csys_zhizhen[6].transform.position;
                tip_dead[7].transform.position = new Vector3(10000, 0, 0);
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[7].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 达纳托斯";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_8 + "/" + Game.HeroMax_8 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "亡者国度之称，是个贫瘠的国家，却拥有与之不符的强大战斗力，其国王（佩修梅尔）是人类与魔族的结晶，拥有强大的恶魔力量，本性暴戾却也有人类的情感。";
                // Same format as the other cases: the name, a space, then the count and suffix
                // joined with no space.
                label_world.text = "达纳托斯 " + Game.Hero_8+"勇者";
                break;
            // Stage 9: eight shown and five parked; the marker is on slot 8.
            case 9:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = Csys_zhizhen[6].transform.position;
                tip_dead[7].transform.position = Csys_zhizhen[7].transform.position;
                tip_dead[8].transform.position = new Vector3(10000, 0, 0);
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[8].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 阿瑟加德";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_9 + "/" + Game.HeroMax_9 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "与传说众神的居住地同名，但其实力已值得拥有此名字，这是一个由勇者组成的国家，严格上说甚至不能被称为国家，但其人口众多且由大勇者（洛克布鲁斯）带领下，有条理地发展中……";
                label_world.text = "阿瑟加德 " + Game.Hero_9+"勇者";
                break;
            // Stage 10: nine shown and four parked; the marker is on slot 9.
            case 10:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = Csys_zhizhen[6].transform.position;
                tip_dead[7].transform.position = Csys_zhizhen[7].transform.position;
                tip_dead[8].transform.position = Csys_zhizhen[8].transform.position;
                tip_dead[9].transform.position = new Vector3(10000, 0, 0);
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[9].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 艾利亚斯";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_10 + "/" + Game.HeroMax_10 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "精灵族的国度，擅长魔法和箭术，更有仙境之称，女王（伊薇露艾）是本国最强的魔法师，更是倾国倾城的美女。";
                label_world.text = "艾利亚斯 " + Game.Hero_10 + "勇者";
                break;
            // Stage 11: ten shown and three parked; the marker is on slot 10.
            case 11:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = Csys_zhizhen[6].transform.position;
                tip_dead[7].transform.position = Csys_zhizhen[7].transform.position;
                tip_dead[8].transform.position = Csys_zhizhen[8].transform.position;
                tip_dead[9].transform.position = Csys_zhizhen[9].transform.position;
                tip_dead[10].transform.position = new Vector3(10000, 0, 0);
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[10].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 布里甘提亚";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_11 + "/" + Game.HeroMax_11 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "巨人族的国度，处于冰雪地区，长年极度严寒，少与外界有交流，人们虽然体型巨大，却是善良可亲，喜爱动物。";
                label_world.text = "布里甘提亚 " + Game.Hero_11 + "勇者";
                break;
            // Stage 12: eleven shown and two parked; the marker is on slot 11.
            case 12:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = Csys_zhizhen[6].transform.position;
                tip_dead[7].transform.position = Csys_zhizhen[7].transform.position;
                tip_dead[8].transform.position = Csys_zhizhen[8].transform.position;
                tip_dead[9].transform.position = Csys_zhizhen[9].transform.position;
                tip_dead[10].transform.position = Csys_zhizhen[10].transform.position;
                tip_dead[11].transform.position = new Vector3(10000, 0, 0);
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                zhizhen2.transform.position = Csys_zhizhen[11].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 洛德立克";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_12 + "/" + Game.HeroMax_12 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "处于火山地带的王国，拥有龙族之称，千百年来由传说光龙（利古里多）守护，人们也拥有几乎接近龙的能力，其上级战士更是无人能敌。";
                label_world.text = "洛德立克 " + Game.Hero_12 + "勇者";
                break;
            // Stage 13 is the highest handled value: twelve sprites on slots 0 to 11, and only
            // `tip_dead[12]` parked.
            case 13:
                tip_dead[0].transform.position = Csys_zhizhen[0].transform.position;
                tip_dead[1].transform.position = Csys_zhizhen[1].transform.position;
                tip_dead[2].transform.position = Csys_zhizhen[2].transform.position;
                tip_dead[3].transform.position = Csys_zhizhen[3].transform.position;
                tip_dead[4].transform.position = Csys_zhizhen[4].transform.position;
                tip_dead[5].transform.position = Csys_zhizhen[5].transform.position;
                tip_dead[6].transform.position = Csys_zhizhen[6].transform.position;
                tip_dead[7].transform.position = Csys_zhizhen[7].transform.position;
                tip_dead[8].transform.position = Csys_zhizhen[8].transform.position;
                tip_dead[9].transform.position = Csys_zhizhen[9].transform.position;
                tip_dead[10].transform.position = Csys_zhizhen[10].transform.position;
                tip_dead[11].transform.position = Csys_zhizhen[11].transform.position;
                // `tip_dead[12]` is parked here as in every case, because slot 12 is where the
                // marker goes for stage 13.
                tip_dead[12].transform.position = new Vector3(10000, 0, 0);
                // Reads index 12, the last element this method ever reads from `Csys_zhizhen`.
                zhizhen2.transform.position = Csys_zhizhen[12].transform.position;
                label_name.GetComponent<UILabel>().text = "国家： 波罗斯";
                label_heroMax.GetComponent<UILabel>().text = Game.Hero_13 + "/" + Game.HeroMax_13 + "  勇者";
                label_tip.GetComponent<UILabel>().text = "神之帝国,处于云端之地，仅少数人获知的传说级国度，其资料稀少，只有极少的文献有提及。";
                label_world.text = "波罗斯 " + Game.Hero_13 + "勇者";
                break;
        }
    }

    /// <summary>
    /// Called by the UI event system when this object is clicked. It does not check `Game.Fuben`,
    /// so the panel opens the same way at any stage.
    /// </summary>
    void OnClick()
    {
        // The panel is moved to the world origin first, so it is already in place when the tweens
        // start and shows there while it fades and grows.
        panel_World.transform.position = new Vector3(0, 0, 0);
        // Plays the panel's alpha tween from its start value toward its end value. The
        // `TweenAlpha` component must be on `panel_World`'s GameObject, or `GetComponent` returns
        // null and this call throws.
        panel_World.GetComponent<TweenAlpha>().PlayForward();
        // Plays the scale tween forward at the same moment as the alpha tween. It also needs a
        // `TweenScale` component on the same GameObject, for the same reason.
        panel_World.GetComponent<TweenScale>().PlayForward();
    }
}

/*
 * The tests set the game's static fields, build the expedition screen or battle with host
 * commands, and check statics, label texts and the "load level" lines the host prints. One-second
 * frames ("frames n 1") let the timed steps pass quickly.
 */
using UnityEngine;
using Xunit;

/// <summary>The expedition's preparation and battle.</summary>
public class ExpeditionTest : HostTest
{
    [Fact]
    public void Preparation_picks_a_kingdom_upgrades_a_unit_and_starts_for_stamina()
    {
        Game.Fuben = 3;
        // 22000 gold is exactly the price the upgrade label shows, so buying the upgrade leaves 0
        // and disables the button.
        Game.Gold = 22000;
        Run("add UI_Tip", "add UI_Yuanzheng", "add UI_Button_YZ_map3", "add UI_YZ_Button_lvup2", "add UI_Button_YZ_xuanze_PT",
            "add UI_Button_YZ_xuanze_SOUL", "click UI_Button_YZ_map3", "frames 1");
        Assert.Equal(3, Game.YZ_Fuben_Mun);
        Assert.Equal("目标： 米德加兹帝国", Part<UILabel>("UI_Yuanzheng.YZ_map_tag").text);
        Assert.Equal("22000", Part<UILabel>("UI_YZ_Button_lvup2.label_Price").text);

        Run("click UI_YZ_Button_lvup2", "frames 1");
        Assert.Equal(2, Game.YZ_Warrior1_Lv);
        Assert.Equal(0, Game.Gold);
        Assert.Contains("button disabled", Run("click UI_YZ_Button_lvup2"));

        Run("click UI_Button_YZ_xuanze_SOUL", "frames 1");
        Assert.Equal("灵魂量不足10000", Part<UILabel>("UI_Tip.Tip_label").text);
        // Three one-second frames after the refused start load no level.
        Assert.DoesNotContain("load level", Run("frames 3 1"));

        Assert.Contains("load level yuanzheng1", Run("click UI_Button_YZ_xuanze_PT", "frames 3 1"));
        Assert.Equal(2, Game.YZ_tili);
        Assert.Equal(0, Game.YZ_Fuben_state);
    }

    /// <summary>
    /// Reward_wp1 to Reward_wp3 get nineteen placeholders each; baozha_dian=4 gives four to both
    /// YZ_Base and YZ_Npc.
    /// </summary>
    const string Battle = "add UI_GameMun_Yuanzheng|add UI_Yuanzheng_fire Reward_wp1=19 Reward_wp2=19 Reward_wp3=19|add YZ_Base baozha_dian=4|add YZ_Npc YZ_Npc_Obj_Lv1=4 YZ_Npc_Obj_Lv2=3 YZ_Npc_Obj_Lv3=2 baozha_dian=4|add Button_YZ_Skill1|add Button_Road";

    [Fact]
    public void Summoned_units_fight_and_the_strongholds_fall_pays_and_returns_to_main()
    {
        Game.YZ_Fuben_Mun = 2;
        Run(Battle.Split('|'));
        // One short frame and then five one-second frames bring PT_timer to 5 while the summon
        // button stays disabled.
        Run("frames 1", "frames 5 1");
        Assert.Equal(5, UI_Yuanzheng_fire.PT_timer);
        Assert.Contains("button disabled", Run("click Button_YZ_Skill1"));
        // The summon point is moved so that the Warrior clone can be checked at (-4, 1, 0).
        Part<Transform>("Button_YZ_Skill1.YZ_Warrior_Csys1").position = new Vector3(-4, 1, 0);
        Run("frames 1 1", "click Button_YZ_Skill1", "frames 1");
        Assert.InRange(UI_Yuanzheng_fire.PT_timer_timer, 0, 1.1f);
        Assert.Equal(new Vector3(-4, 1, 0), GameObject.Find("Warrior(Clone)").transform.position);

        Game.Warrior_Hitrate = 100;
        Game.Warrior_Crit = -1;
        Game.Warrior_Attack_temp = 100000;
        Run("add YZ_Npc_Guard", "frames 1", "touch YZ_Npc_Guard WarriorHit", "frames 1");
        // The guard's kill pays 60 gold; the later range is measured from that amount.
        Assert.Equal(60, Game.Gold);
        Assert.Equal("Dead", Part<Animator>("YZ_Npc_Guard.Animator").state);
        Run("frames 3 1");
        Assert.Null(GameObject.Find("YZ_Npc_Guard"));

        Run("touch YZ_Npc WarriorHit", "frames 2");
        Assert.True(YZ_Npc.Dead);
        Assert.InRange(Game.Gold - 60, 20000, 99998);
        Assert.InRange(AppStore.Soul, 200, 998);
        Assert.Equal(6.7f, Button_Camera_Left.Camera_x);
        // Nine one-second frames after the fall load nothing; the tenth loads main.
        Assert.DoesNotContain("load level", Run("frames 9 1"));
        Assert.Contains("load level main", Run("frames 1 1"));
    }

    [Fact]
    public void The_bases_fall_returns_to_main()
    {
        Game.Npc_Crit = -1;
        Game.Npc_Attack_temp = 100000;
        Run(Battle.Split('|'));
        Run("frames 1", "touch YZ_Base NpcHit", "frames 1");
        Assert.True(YZ_Base.Dead);
        Assert.Contains("load level main", Run("frames 4 1"));
    }
}

/*
 * Walks one servant's information page through summoning, star-ups, a skill upgrade, going to
 * battle and back, revival and closing, then checks two edge cases: a servant sent back after
 * another fought, and the last star-up. Each test sets statics directly, runs host lines, then
 * reads labels, sprites, transforms and statics. Every cost is checked by the exact amount taken
 * from AppStore.Soul or Game.Gold.
 */
using UnityEngine;
using Xunit;

/// <summary>The information screens.</summary>
public class InformationTest : HostTest
{
    [Fact]
    public void A_servants_page_summons_stars_up_upgrades_and_sends_it_to_battle()
    {
        Run("add UI_GameMun_Boss", "add UI_Tip", "add UI_Information warrior_Animator=7", "add UI_Information_warrior_1 warrior_Animator=7",
            "add UI_Information_look warrior_Animator=7 icon=7 sprite_Slv=4", "add UI_Information_look_star",
            "add UI_Information_look_keepup_warriorS1", "add UI_Information_fire Warrior=6", "add UI_Close warrior_Animator=7", "frames 1");
        Run("click UI_Information", "click UI_Information_warrior_1", "click UI_Information_look", "frames 1");
        Assert.Equal(1, UI_Information_look.warrior_num);
        Assert.Equal("Lv.1 恶魔女仆", Part<UILabel>("UI_Information_warrior_1.Name").text);
        Assert.Equal("1", Part<UILabel>("UI_Information_look.label_lv").text);
        Assert.Equal(1f, Part<UISprite>("UI_Information_look.sprite_Slv[0]").color.a);
        Assert.Equal("5000 灵魂", Part<UILabel>("UI_Information_look_star.label_Price").text);
        Assert.Equal("未获得", Part<UILabel>("UI_Information_fire.fire_label").text);
        // With no souls the star button is disabled, so the click prints that instead of buying.
        Assert.Contains("button disabled", Run("click UI_Information_look_star"));

        AppStore.Soul = 5000;
        // The frame before the click lets the page pick up the new soul count. The first star
        // summons the servant for exactly 5000, leaving 0, and the price label moves to 12000.
        Run("frames 1", "click UI_Information_look_star", "frames 1");
        Assert.Equal(1, Warrior_DevilMaid.Have);
        Assert.Equal(0, AppStore.Soul);
        Assert.Equal("12000 灵魂", Part<UILabel>("UI_Information_look_star.label_Price").text);

        AppStore.Soul = 20000;
        // 20000 souls pay the 12000 second star, leaving 8000, and the second star sprite turns
        // fully opaque.
        Run("frames 1", "click UI_Information_look_star", "frames 1");
        Assert.Equal(2, Warrior_DevilMaid.SLv);
        Assert.Equal(8000, AppStore.Soul);
        Assert.Equal(1f, Part<UISprite>("UI_Information_look.sprite_Slv[1]").color.a);

        Game.Gold = 10000;
        // The first skill upgrade takes all 10000 gold, and the next upgrade is priced at 18000.
        Run("frames 1", "click UI_Information_look_keepup_warriorS1", "frames 1");
        Assert.Equal(1, Warrior_DevilMaid.Skill_1_lv);
        Assert.Equal(0, Game.Gold);
        Assert.Equal("18000", Part<UILabel>("UI_Information_look_keepup_warriorS1.label_gold").text);

        // Battle puts the servant at Warrior_start, so a known position is set first and then
        // checked on Warrior[0]. Resting moves it back to x 100.
        Part<Transform>("UI_Information_fire.Warrior_start").position = new Vector3(3, 4, 0);
        Assert.Equal("出战", Part<UILabel>("UI_Information_fire.fire_label").text);
        Run("click UI_Information_fire", "frames 1");
        Assert.Equal(1, Warrior_DevilMaid.Battle);
        Assert.Equal(new Vector3(3, 4, 0), Part<Transform>("UI_Information_fire.Warrior[0]").position);
        Assert.Equal("休息", Part<UILabel>("UI_Information_fire.fire_label").text);
        Run("click UI_Information_fire", "frames 1");
        Assert.Equal(0, Warrior_DevilMaid.Battle);
        Assert.Equal(100, Part<Transform>("UI_Information_fire.Warrior[0]").position.x);

        // A dead servant's fire button turns into a revive for 1000 souls. Reviving spends all
        // 1000 and sets its animator to Wait.
        Warrior_DevilMaid.Dead = 1;
        AppStore.Soul = 1000;
        Run("frames 1");
        Assert.Equal("1000灵魂复活", Part<UILabel>("UI_Information_fire.fire_label").text);
        Run("click UI_Information_fire");
        Assert.Equal(0, Warrior_DevilMaid.Dead);
        Assert.Equal(0, AppStore.Soul);
        Assert.Equal("Wait", Part<Animator>("UI_Information_fire.DevilMaid").state);

        // Closing parks the page at x 1000 after ten frames.
        Run("click UI_Close", "frames 10");
        Assert.Equal(1000, Part<Transform>("UI_Close.UI").position.x);
    }

    [Fact]
    public void A_servant_sent_back_to_battle_after_another_fought_stays_in_battle()
    {
        // Sending the second servant to battle takes the first out. Sending the first back must
        // put it in battle again rather than leave it resting.
        Warrior_DevilMaid.Have = 1;
        Warrior_DragonLady.Have = 1;
        Run("add UI_GameMun_Boss", "add UI_Information_warrior_1 warrior_Animator=7", "add UI_Information_warrior_2 warrior_Animator=7",
            "add UI_Information_fire Warrior=6", "click UI_Information_warrior_1", "frames 1", "click UI_Information_fire", "frames 1");
        Run("click UI_Information_warrior_2", "frames 1", "click UI_Information_fire", "frames 1");
        Assert.Equal(0, Warrior_DevilMaid.Battle);
        Run("click UI_Information_warrior_1", "frames 1", "click UI_Information_fire", "frames 1");
        Assert.Equal(1, Warrior_DevilMaid.Battle);
        Assert.Equal("休息", Part<UILabel>("UI_Information_fire.fire_label").text);
    }

    [Fact]
    public void The_last_star_up_click_does_not_also_rebirth_the_servant()
    {
        // At star level 3 and level 100 the last star costs 64000 souls. The click must raise SLv
        // to 4 and leave Lv and Game.WP_lvup as they were, while the price label switches to the
        // rebirth text.
        Warrior_DevilMaid.Have = 1;
        Warrior_DevilMaid.SLv = 3;
        Warrior_DevilMaid.Lv = 100;
        Game.WP_lvup = 100;
        AppStore.Soul = 64000;
        Run("add UI_Information_warrior_1 warrior_Animator=7", "add UI_Information_look_star", "click UI_Information_warrior_1", "frames 1");
        Assert.Equal("64000 灵魂", Part<UILabel>("UI_Information_look_star.label_Price").text);
        Run("click UI_Information_look_star", "frames 1");
        Assert.Equal(4, Warrior_DevilMaid.SLv);
        Assert.Equal(100, Warrior_DevilMaid.Lv);
        Assert.Equal(100, Game.WP_lvup);
        Assert.Equal("恶魔转生", Part<UILabel>("UI_Information_look_star.label_Price").text);
    }
}

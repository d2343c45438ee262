/*
 * Checks stage progress and the saved game, the main screen's servant dialogue, its map buttons,
 * blessing and experience items, and dungeon entry from the map in hell mode. Each test seeds
 * statics or PlayerPrefs, adds the objects, runs frames and clicks, and asserts on labels,
 * transforms and statics. The saved-game test also quits and calls Restart so the game loads again
 * from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

/// <summary>The saved game and stage progress, the main screen, gifts and the map.</summary>
public class MainScreenTest : HostTest
{
    [Fact]
    public void A_cleared_stage_moves_on_with_its_notice_and_the_saved_game_comes_back()
    {
        // A fresh game starts with 1000 heroes on the first stage and 365000 on the twelfth, both
        // bonus multipliers at 1 and no VIP.
        Run("add Game", "add UI_Tip_Conquered", "add UI_World tip_dead=13 Csys_zhizhen=13", "frames 1");
        Assert.Equal(1000, Game.Hero_1);
        Assert.Equal(365000, Game.Hero_12);
        Assert.Equal(1f, Game.GOLD_JC);
        Assert.Equal(1f, Game.EXP_JC);
        Assert.False(AppStore.VIP);
        Assert.Equal("萨伊纳斯 1000勇者", Part<UILabel>("UI_World.label_world").text);

        // Zeroing the first stage's heroes clears it. The next frame moves Fuben to 2 and brings
        // the conquered notice to x 0, the frame after shows the next stage with 5000, and the
        // notice is parked at x 10000 later.
        Game.Hero_1 = 0;
        Run("frames 1");
        Assert.Equal(2, Game.Fuben);
        Assert.Equal(0, Part<Transform>("UI_Tip_Conquered.Panel_Conquered").position.x);
        Run("frames 1");
        Assert.Equal("加鲁卡共和国 5000勇者", Part<UILabel>("UI_World.label_world").text);
        Run("frames 3 1");
        Assert.Equal(10000, Part<Transform>("UI_Tip_Conquered.Panel_Conquered").position.x);

        AppStore.Soul = 700;
        // Quit saves the game. After Restart, Fuben is set to 9 to show that loading overrides the
        // starting statics with the saved stage 2, 0 heroes and 700 souls.
        Run("quit");
        Restart();
        Game.Fuben = 9;
        Run("add Game", "frames 1");
        Assert.Equal(2, Game.Fuben);
        Assert.Equal(0, Game.Hero_1);
        Assert.Equal(700, AppStore.Soul);
    }

    [Fact]
    public void An_owned_servants_portrait_opens_its_dialogue_with_its_timers()
    {
        // A ZF_timer of 125 seconds reads 02:05, and the saved 600-second reset timer reads 09:59
        // once a frame has run.
        Warrior_DevilMaid.Have = 1;
        Warrior_DevilMaid.ZF_timer = 125;
        PlayerPrefs.SetFloat("Fuben1_timer", 600);
        Run("add UI_Main", "add UI_Main_button_DevilMaid", "add UI_Main_button_DragonLady", "add UI_Main_button_next", "frames 1");
        // DragonLady is not owned, so its portrait button is disabled.
        Assert.Contains("button disabled", Run("click UI_Main_button_DragonLady"));

        Run("click UI_Main_button_DevilMaid", "frames 1");
        Assert.Equal(1, UI_Main.Duihuakuang_Mun);
        Assert.Equal("Lv1 恶魔女仆", Part<UILabel>("UI_Main.label_DevilMaid").text);
        Assert.Equal("赐予增幅时间： 02:05", Part<UILabel>("UI_Main.label_zengfushijian").text);
        Assert.Equal("副本重置时间： 09:59", Part<UILabel>("UI_Main.label_chongzhishijian").text);
        Assert.NotEmpty(Part<UILabel>("UI_Main_button_next.Say_label").text);
        Assert.True(Part<TweenPosition>("UI_Main_button_DevilMaid.Panel_duihuakuang").playedForward);
        Assert.Equal("stand", Part<Animator>("UI_Main.DevilMaid").state);
        Assert.Equal("down1", Part<Animator>("UI_Main.DragonLady").state);
    }

    [Fact]
    public void The_main_screens_map_buttons_load_their_scenes()
    {
        string output = Run("add UI_Main_Say_button_map1", "add UI_Main_Say_button_map2", "add UI_Main_Say_button_map3",
            "click UI_Main_Say_button_map1", "click UI_Main_Say_button_map2", "click UI_Main_Say_button_map3");
        // Line endings are normalised so the three printed loads compare the same on any platform.
        Assert.Equal("load level map\nload level yuanzheng\nload level ciyuan\n", output.Replace("\r", ""));
    }

    [Fact]
    public void A_blessing_item_blesses_the_selected_servant_and_an_experience_item_levels_it()
    {
        Warrior_DevilMaid.Have = 1;
        // One blessing item is saved in PlayerPrefs. Using it gives blessing level 1 with a
        // 3600-second timer and uses the item up, so the button then disables.
        PlayerPrefs.SetInt("WP_zf_DevilMaid1", 1);
        Game.WP_exp1 = 1;
        Run("add UI_Main_button_DevilMaid", "add UI_Main_Say_button_ciyu", "add UI_Main_Say_button_ciyu_wp1",
            "add UI_Main_Say_button_ciyu_wp4", "frames 1", "click UI_Main_button_DevilMaid", "frames 1");
        Assert.True(Part<UIButton>("UI_Main_Say_button_ciyu_wp1").isEnabled);

        Run("click UI_Main_Say_button_ciyu_wp1", "frames 1");
        Assert.Equal(1, Warrior_DevilMaid.ZF_lv);
        Assert.Equal(3600f, Warrior_DevilMaid.ZF_timer);
        Assert.Equal(0, Game.WP_zf_DevilMaid1);
        Assert.Contains("button disabled", Run("click UI_Main_Say_button_ciyu_wp1"));

        // The experience item is spent at once, but the levels come over the following frames: Lv
        // 2 after one frame and Lv 13 after twenty more, with 12920 experience left over.
        Run("click UI_Main_Say_button_ciyu_wp4", "frames 1");
        Assert.Equal(0, Game.WP_exp1);
        Assert.Equal(2, Warrior_DevilMaid.Lv);
        Run("frames 20");
        Assert.Equal(13, Warrior_DevilMaid.Lv);
        Assert.Equal(200000 - 187080, Warrior_DevilMaid.Exp);
    }

    [Fact]
    public void The_map_selects_then_enters_a_dungeon_in_hell_mode_and_puts_it_on_cooldown()
    {
        PlayerPrefs.SetInt("Warrior_DevilMaid_Have", 1);
        PlayerPrefs.SetInt("WP_hell", 2);
        // Ownership and WP_hell at 2 are saved first, and the shishimoshi button switches hell
        // mode on.
        Run("add Map_button_Boss", "add Map_button_DevilMaid", "add Map_button_shishimoshi", "add Map_hell_state", "frames 10");
        Run("click Map_button_shishimoshi", "frames 1");
        Assert.True(Game.Hell);

        // The first click selects the dungeon and enlarges its button to 1.2. The second starts
        // entry, which loads fuben1 only after about 100 frames, then sets the 1800-second
        // cooldown, spends one WP_hell and sets Helling.
        Run("click Map_button_DevilMaid");
        Assert.Equal(1.2f, Part<Transform>("Map_button_DevilMaid").localScale.x);
        Assert.DoesNotContain("load level", Run("click Map_button_DevilMaid", "frames 99"));
        Assert.Contains("load level fuben1", Run("frames 2"));
        Assert.Equal(1800f, Map_button_DevilMaid.Fuben1_timer);
        Assert.Equal(1, Game.WP_hell);
        Assert.Equal(1, Game.Helling);

        // A button added while the cooldown runs comes up disabled.
        Run("add Map_button_DevilMaid", "frames 1");
        Assert.Contains("button disabled", Run("click Map_button_DevilMaid"));
    }
}

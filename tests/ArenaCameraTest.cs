/*
 * Drives the arena lobby, the duel and the camera through host commands, then checks the statics
 * and widget state they leave. Each test starts from HostTest's empty scene and reset statics, so
 * shard counts begin at their initial values until a test sets them.
 */
using UnityEngine;
using Xunit;

/// <summary>The arena and the camera.</summary>
public class ArenaCameraTest : HostTest
{
    [Fact]
    public void The_lobby_draws_a_prize_and_entry_spends_an_epic_shard()
    {
        Run("add Game", "add UI_Tip", "add UI_Ciyuan WP_icon=26", "add UI_Ciyuan_button_in", "frames 1");
        // After one frame the lobby is expected to have set its 1800 timer and drawn a prize: an
        // item index from 1 to 25 and a count from 1 to 5.
        Assert.Equal(1800f, Game.CY_timer, 0.1f);
        Assert.InRange(Game.CY_WPtemp, 1, 25);
        Assert.InRange(Game.CY_MUNtemp, 1, 5);
        // The count ends the prize label (" ×3" for a count of 3), and the drawn index's icon is
        // expected at full alpha.
        Assert.EndsWith(" ×" + Game.CY_MUNtemp, Part<UILabel>("UI_Ciyuan.label_jiangli").text);
        Assert.Equal(1f, Part<UISprite>($"UI_Ciyuan.WP_icon[{Game.CY_WPtemp}]").color.a);

        Run("click UI_Ciyuan_button_in", "frames 1");
        // With no epic shard, the click only shows the tip, and later frames load no level.
        Assert.Equal("史诗碎片不足", Part<UILabel>("UI_Tip.Tip_label").text);
        Assert.DoesNotContain("load level", Run("frames 3 1"));

        Game.WP_hell = 1;
        // With one shard, it is spent, the firing flag is set and ciyuan1 loads.
        Assert.Contains("load level ciyuan1", Run("click UI_Ciyuan_button_in", "frames 3 1"));
        Assert.Equal(0, Game.WP_hell);
        Assert.True(Game.CY_firing);

        Game.WP_hell = 2;
        // The level load empties the scene, so the button is added again. Two clicks before the
        // load still spend one shard, taking the count from 2 to 1.
        Run("add UI_Ciyuan_button_in", "frames 1", "click UI_Ciyuan_button_in", "click UI_Ciyuan_button_in", "frames 3 1");
        Assert.Equal(1, Game.WP_hell);
    }

    [Fact]
    public void A_duel_is_played_to_five_and_pays_a_win_or_counts_a_loss()
    {
        Game.CY_WPtemp = 3;
        Game.CY_MUNtemp = 2;
        Run("add UI_Ciyuan_Fire wupin_icon=26 baozha_dian1=4 baozha_dian2=4", "add UI_Ciyuan_button_skill1", "add UI_Ciyuan_fayan", "frames 4 1");
        // Each round clicks the skill and runs frames. The 200-round cap bounds the loop, and
        // exactly one side is expected to win.
        for (int round = 0; round < 200 && !UI_Ciyuan_Fire.over; round++)
            Run("click UI_Ciyuan_button_skill1", "frames 4 1");
        Assert.True(UI_Ciyuan_Fire.over);
        Assert.Equal(1, Game.CY_winner + Game.CY_loser);
        if (Game.CY_winner == 1)
        {
            Assert.Equal("Dead", Part<Animator>("UI_Ciyuan_Fire.Npc_an").state);
            Assert.Equal(2, Game.WP_chirezhixue);
            Assert.Equal("炽热之血 ×2", Part<UILabel>("UI_Ciyuan_Fire.label_wupin").text);
            Assert.Equal(Part<UILabel>("UI_Ciyuan_Fire.label_gold").text, Game.Gold.ToString());
        }
        else
        {
            Assert.Equal("Dead", Part<Animator>("UI_Ciyuan_Fire.Player_an").state);
            Assert.Equal(0, Game.WP_chirezhixue);
        }
        Assert.Contains("button disabled", Run("click UI_Ciyuan_button_skill1"));
        Assert.Contains("load level main", Run("frames 10 1"));
    }

    [Fact]
    public void The_camera_sizes_to_the_screen_pans_while_pressed_and_shakes()
    {
        Run("add MainCamera", "add Button_Camera_Left", "add Button_Camera_Right", "add ShakeCamera", "frames 1");
        Assert.Equal(5f, Part<Camera>("MainCamera").orthographicSize);
        Run("screen 1024 768", "frames 1");
        Assert.Equal(6.68f, Part<Camera>("MainCamera").orthographicSize);
        Run("screen 1080 2340", "frames 1");
        Assert.Equal(19.75f, Part<Camera>("MainCamera").orthographicSize);

        Assert.Equal(-6.7f, Part<Transform>("Button_Camera_Left.Camera").position.x);
        Run("press Button_Camera_Right", "frames 4", "release Button_Camera_Right", "frames 1");
        Assert.Equal(-4.7f, Button_Camera_Left.Camera_x, 0.001f);
        Run("press Button_Camera_Left", "frames 1");
        Assert.Equal(-5.2f, Button_Camera_Left.Camera_x, 0.001f);
        // The pressed-left frame moved the camera 0.5, so ten more frames would pass -6.7; it is
        // expected to stop there.
        Run("frames 10");
        Assert.Equal(-6.7f, Button_Camera_Left.Camera_x);
        Assert.Equal(-6.7f, Part<Transform>("Button_Camera_Left.Camera").position.x);

        ShakeCamera.Zhendong = true;
        Run("frames 1");
        var moved = Part<Transform>("ShakeCamera").position;
        Assert.NotEqual(new Vector3(0, 0, 0), moved);
        // Shaking moves the camera off the origin and sets the hongping tween's target alpha to 1.
        // Stopping keeps the position and sets it to 0.
        Assert.Equal(1f, Part<TweenAlpha>("ShakeCamera.hongping").to);
        ShakeCamera.Zhendong = false;
        Run("frames 1");
        Assert.Equal(moved, Part<Transform>("ShakeCamera").position);
        Assert.Equal(0f, Part<TweenAlpha>("ShakeCamera.hongping").to);
    }
}

/*
 * Covers the store tabs, the free and VIP gifts, the soul box and totem, the developer link and
 * the item shop. Tests add the store objects, click and step frames, then read panel positions,
 * labels and the gold and soul statics. Random payouts are checked by range and by matching the
 * tip text to the amount paid.
 */
using UnityEngine;
using Xunit;

/// <summary>The store and the item shop.</summary>
public class StoreTest : HostTest
{
    [Fact]
    public void Each_store_tab_shows_its_own_panel_and_parks_the_others()
    {
        // Clicking a tab moves its own panel to x 0 and the others to x 10000, so the last tab
        // clicked wins.
        Run("add UI_Store_Tag_box", "add UI_Store_Tag_tuteng", "click UI_Store_Tag_box", "click UI_Store_Tag_tuteng");
        Assert.Equal(0, Part<Transform>("UI_Store_Tag_box.panel_Store_box").position.x);
        Assert.Equal(10000, Part<Transform>("UI_Store_Tag_box.panel_Store_daoju").position.x);
        Assert.Equal(0, Part<Transform>("UI_Store_Tag_tuteng.panel_Store_tuteng").position.x);
        Assert.Equal(10000, Part<Transform>("UI_Store_Tag_tuteng.panel_Store_box").position.x);
    }

    [Fact]
    public void Free_gifts_pay_out_on_their_timers_and_the_VIP_gifts_stay_locked_unpaid()
    {
        // Without a paid VIP, the timer reads zero, the bonus is +0% and gifts 3 and 4 stay
        // disabled.
        Run("add Game", "add UI_Tip", "add UI_Store_Tag_appstore", "add UI_Store_Tag_appstore_libao1", "add UI_Store_Tag_appstore_libao3",
            "add UI_Store_Tag_appstore_libao4", "add UI_Store_Tag_appstore_libao5", "frames 1");
        Assert.Equal("VIP 剩余时间  0:00:00", Part<UILabel>("UI_Store_Tag_appstore.Vip_timer").text);
        Assert.Equal("+0%", Part<UILabel>("UI_Store_Tag_appstore.Gold_jc").text);
        Assert.Contains("button disabled", Run("click UI_Store_Tag_appstore_libao3"));
        Assert.Contains("button disabled", Run("click UI_Store_Tag_appstore_libao4"));

        // The first free gift gives one item, shows a tip and starts a timer that reads 09:59
        // after a frame, which disables its button.
        Run("click UI_Store_Tag_appstore_libao1", "frames 1");
        Assert.Equal(1, Game.WP_chirezhixue);
        Assert.Equal("获得  炽热之血 1个", Part<UILabel>("UI_Tip.Tip_label").text);
        Assert.Equal("09:59", Part<UILabel>("UI_Store_Tag_appstore_libao1.label_timer").text);
        Assert.Contains("button disabled", Run("click UI_Store_Tag_appstore_libao1"));

        // Gift 5 pays 10000 souls once. Even when added again, its button stays disabled.
        Run("click UI_Store_Tag_appstore_libao5", "frames 1");
        Assert.Equal(10000, AppStore.Soul);
        Assert.Contains("button disabled", Run("click UI_Store_Tag_appstore_libao5"));
        Run("add UI_Store_Tag_appstore_libao5", "frames 1");
        Assert.False(Part<UIButton>("UI_Store_Tag_appstore_libao5").isEnabled);
    }

    [Fact]
    public void A_soul_box_takes_500_souls_and_pays_gold_or_souls_and_the_totem_pays_for_kills()
    {
        // With Hero_QT saved at 2000, the totem pays 2 souls over 60 frames, too few for the
        // 500-soul box.
        PlayerPrefs.SetInt("Hero_QT", 2000);
        Run("add UI_Store_Tag_box_button_box_500", "add UI_Store_Tag_tuteng", "frames 60");
        Assert.Equal(2, AppStore.Soul);
        Assert.Contains("button disabled", Run("click UI_Store_Tag_box_button_box_500"));

        AppStore.Soul = 600;
        // The box takes 500 of the 600 souls at the click. The next frame pays either 8000 to
        // 40000 gold, which is also printed, or 200 to 1000 souls on top of the 100 left.
        Run("frames 1", "click UI_Store_Tag_box_button_box_500");
        Assert.Equal(100, AppStore.Soul);
        string paid = Run("frames 1");
        string tip = Part<TextMesh>("UI_Store_Tag_box_button_box_500.Tip_text").text;
        if (Game.Gold > 0)
        {
            Assert.InRange(Game.Gold, 8000, 40000);
            Assert.Equal($"获得  {Game.Gold} 金币", tip);
            Assert.Contains("Gold" + Game.Gold, paid);
        }
        else
        {
            Assert.InRange(AppStore.Soul, 300, 1100);
            Assert.Equal($"获得  {AppStore.Soul - 100} 灵魂", tip);
        }

        int souls = AppStore.Soul;
        // Another 60 frames of the totem add 2 more souls.
        Run("frames 60 1");
        Assert.Equal(souls + 2, AppStore.Soul);
    }

    [Fact]
    public void The_developer_link_opens_its_page()
    {
        // The click prints the url it opens.
        Assert.StartsWith("open url https://", Run("add UI_Store_GG_OL", "click UI_Store_GG_OL"));
    }

    [Fact]
    public void The_item_shop_shows_the_picked_item_and_sells_it_for_gold_when_affordable()
    {
        // Picking item 3 fills the buy panel with its name, its 5000 price and the owned count,
        // and moves the top icon onto list entry 3. With no gold, the buy button is disabled.
        Run("add UI_Tip", "add UI_Wupin_button_3", "add UI_Wupin_button_buy liebiao=26", "frames 1", "click UI_Wupin_button_3", "frames 1");
        Assert.Equal("炽热之血", Part<UILabel>("UI_Wupin_button_buy.Label_Wp_name").text);
        Assert.Equal("价格：5000 金币", Part<UILabel>("UI_Wupin_button_buy.Label_Wp_jiage").text);
        Assert.Equal("拥有：000/999", Part<UILabel>("UI_Wupin_button_buy.Label_Wp_shuliang").text);
        Assert.Equal(Part<Transform>("UI_Wupin_button_buy.liebiao[3]").position, Part<Transform>("UI_Wupin_button_buy.icon_top").position);
        Assert.Contains("button disabled", Run("click UI_Wupin_button_buy"));

        Game.Gold = 6000;
        // 6000 gold buys one item for 5000, and the 1000 left is too little for another.
        Run("frames 1", "click UI_Wupin_button_buy", "frames 1");
        Assert.Equal(1000, Game.Gold);
        Assert.Equal(1, Game.WP_chirezhixue);
        Assert.Equal("拥有：001/999", Part<UILabel>("UI_Wupin_button_buy.Label_Wp_shuliang").text);
        Assert.Contains("button disabled", Run("click UI_Wupin_button_buy"));
    }
}

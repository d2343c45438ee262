/*
 * Plays a servant through growth, hits, saving, dungeon skills, items and death by host commands,
 * checking the statics and labels after each step. A click on a disabled button is detected from
 * the printed "button disabled" line.
 */
using UnityEngine;
using Xunit;

/// <summary>The servants and their dungeons.</summary>
public class ServantTest : HostTest
{
    [Fact]
    public void A_servant_grows_with_level_and_stars_takes_hits_and_is_saved()
    {
        Game.Map_Mun = 1;
        Warrior_DevilMaid.Lv = 10;
        Warrior_DevilMaid.SLv = 2;
        Warrior_DevilMaid.Exp = 30380 + 40310;
        // Before Have is set, one frame raises Lv only to 11. Once it is set, the next frame
        // reaches 12 with Exp at 0, so the whole sum is expected to be consumed.
        Run("add Warrior_DevilMaid Npc_Csys=6", "frames 1");
        Assert.Equal(11, Warrior_DevilMaid.Lv);
        Warrior_DevilMaid.Have = 1;
        Run("frames 1");
        Assert.Equal(12, Warrior_DevilMaid.Lv);
        Assert.Equal(0, Warrior_DevilMaid.Exp);
        // At level 12 the expected stats are 59599 + 18432 = 78031 HP and 130 + 816 = 946 attack.
        Assert.Equal(59599 + 384 * 12 * 4, Warrior_DevilMaid.HpMax);
        Assert.Equal(130 + 17 * 12 * 4, Warrior_DevilMaid.Attack);
        Assert.Equal("Lv.12 恶魔女仆", Part<TextMesh>("Warrior_DevilMaid.Name_label").text);
        Assert.Equal(new Color(0, 0.8f, 0.2f, 1), Part<TextMesh>("Warrior_DevilMaid.Name_label").color);

        // Hit rate and crit are set before the touch so the expected loss is exactly the 1000
        // attack.
        Game.Npc_Hitrate = 100;
        Game.Npc_Crit = -1;
        Game.Npc_Attack_temp = 1000;
        int hp = Warrior_DevilMaid.Hp;
        Run("touch Warrior_DevilMaid NpcHit", "add HP_BeHit_warrior", "frames 1");
        Assert.Equal(hp - 1000, Warrior_DevilMaid.Hp);
        Assert.Equal("BeHit", Part<Animator>("Warrior_DevilMaid.Npc_Animator").state);
        Assert.NotNull(GameObject.Find("Hp_Behit(Clone)"));
        Assert.Equal("-1000", Part<TextMesh>("HP_BeHit_warrior").text);
        Assert.Equal(new Color(1, 0, 0, 1), Part<TextMesh>("HP_BeHit_warrior").color);

        // Adding the servant again after lowering Lv and Hp checks that it restores the values
        // held before.
        Warrior_DevilMaid.Lv = 1;
        Warrior_DevilMaid.Hp = 5;
        Run("add Warrior_DevilMaid", "frames 1");
        Assert.Equal(12, Warrior_DevilMaid.Lv);
        Assert.Equal(hp - 1000, Warrior_DevilMaid.Hp);
    }

    [Fact]
    public void In_its_dungeon_a_servant_uses_skills_and_items_and_its_death_returns_to_main()
    {
        Run("add UI_GameMun_Fuben1", "add Warrior_DevilMaid Npc_Csys=6", "add Pointer_1", "add UI_Pointer_playing Npc_Csys=6",
            "add DevilMaid_Skill_1 Npc_Csys=6", "add DevilMaid_Skill_4", "add UI_Fuben_WuPin_1", "stay Pointer_1 Npc", "frames 1");
        Assert.Equal(2, Game.Map_Mun);
        // Skill 1 starts disabled and is usable after 160 frames. Its hit then puts 132 to 160 in
        // the attack total and 3 on the cooldown label.
        Assert.Contains("button disabled", Run("click DevilMaid_Skill_1"));
        Run("frames 160");
        Run("click DevilMaid_Skill_1", "frames 1");
        Assert.InRange(Game.Warrior_Attack_temp, 132, 160);
        Assert.Equal("Hit", Part<Animator>("DevilMaid_Skill_1.DevilMaid_Animator").state);
        Assert.Equal("3", Part<UILabel>("DevilMaid_Skill_1.CD_label").text);
        Assert.Contains("button disabled", Run("click DevilMaid_Skill_1"));

        // Skill 4 is expected to cost 100 souls: at 99 it stays disabled, and at 150 the click
        // leaves 50.
        AppStore.Soul = 99;
        Run("frames 2 1");
        Assert.Contains("button disabled", Run("click DevilMaid_Skill_4"));
        AppStore.Soul = 150;
        Run("frames 1", "click DevilMaid_Skill_4");
        Assert.Equal(50, AppStore.Soul);
        Assert.Equal(60f, Warrior_DevilMaid.BS_timer);

        Game.WP_chirezhixue = 1;
        Warrior_DevilMaid.Hp = 1000;
        Run("frames 1", "click UI_Fuben_WuPin_1");
        // The item heals 30% of HpMax, truncated; with its count at 0, the button goes disabled.
        Assert.Equal(1000 + (int)(Warrior_DevilMaid.HpMax * 0.3), Warrior_DevilMaid.Hp);
        Assert.Equal(0, Game.WP_chirezhixue);
        Assert.Contains("button disabled", Run("frames 1", "click UI_Fuben_WuPin_1"));

        Warrior_DevilMaid.Hp = 0;
        // At 0 HP the Dead flag is set, but main loads only within the next five frames, not the
        // first 99.
        Assert.DoesNotContain("load level", Run("frames 99"));
        Assert.Equal(1, Warrior_DevilMaid.Dead);
        Assert.Contains("load level main", Run("frames 5"));
    }

    [Fact]
    public void DevilMaid_skills_2_and_3_scale_with_their_own_levels_by_hand_and_in_auto()
    {
        Warrior_DevilMaid.Skill_2_lv = 5;
        Warrior_DevilMaid.Skill_3_lv = 5;
        Run("add UI_GameMun_Fuben1", "add Warrior_DevilMaid Npc_Csys=6", "add Pointer_1", "add UI_Pointer_playing Npc_Csys=6",
            "add DevilMaid_Skill_2 Npc_Csys=6", "add DevilMaid_Skill_3 Npc_Csys=6", "stay Pointer_1 Npc", "frames 250", "click DevilMaid_Skill_2");
        Assert.InRange(Game.Warrior_Attack_temp, 264, 323);
        Run("frames 30", "click DevilMaid_Skill_3");
        Assert.InRange(Game.Warrior_Attack_temp, 396, 484);

        // VIPtimer starts at zero; raising it lets auto be clicked. Auto is expected to fire
        // skills 2 and 3 with the same ranges as by hand, twice and three times skill 1's lower
        // bound.
        AppStore.VIPtimer = 100;
        Run("add UI_button_auto skill_button=7 Npc_Csys=6", "frames 30", "click UI_button_auto");
        Run("frames 200");
        Assert.InRange(Game.Warrior_Attack_temp, 264, 323);
        Run("frames 90");
        Assert.InRange(Game.Warrior_Attack_temp, 396, 484);
    }
}

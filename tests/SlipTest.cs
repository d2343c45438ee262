/*
 * Each test pins one game rule by setting the statics it reads, adding the object and checking a
 * single label, Hp value or effect count.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The mended slips: each fails on the code as it first stood.</summary>
public class SlipTest : HostTest
{
    [Fact]
    public void DarkSwordsman_skill_1_restarts_its_cooldown_from_the_servant_level()
    {
        // With skill level 5, the cooldown label reads 1 after the click.
        Warrior_DarkSwordsman.Skill_1_lv = 5;
        UI_Pointer_playing.Pointer = 0;
        Run("add DarkSwordsman_Skill_1 Npc_Csys=6", "frames 1", "frames 2 1", "click DarkSwordsman_Skill_1", "frames 1");
        Assert.Equal("1", Part<UILabel>("DarkSwordsman_Skill_1.CD_label").text);
    }

    [Fact]
    public void DevilMaid_skill_7_starts_its_cooldown_from_the_third_skill_level()
    {
        // Skill 7's cooldown comes from Skill_3_lv: level 5 gives 10.
        Warrior_DevilMaid.Skill_3_lv = 5;
        Run("add DevilMaid_Skill_7 Npc_Csys=6", "frames 1");
        Assert.Equal("10", Part<UILabel>("DevilMaid_Skill_7.CD_label").text);
    }

    /// <summary>
    /// An attack of 1000 during burst takes 500 from Hp without a crit (crit -1) and 800 with one
    /// (crit 100). The hit text must show the same amount.
    /// </summary>
    [Theory]
    [InlineData(-1, 500)]
    [InlineData(100, 800)]
    public void Dullahan_in_burst_loses_the_reduced_hit_from_Hp(int crit, int lost)
    {
        Warrior_Dullahan.BS_timer = 100;
        Game.Npc_Hitrate = 100;
        Game.Npc_Crit = crit;
        Game.Npc_Attack_temp = 1000;
        Run("add Warrior_Dullahan Npc_Csys=6", "frames 1");
        int before = Warrior_Dullahan.Hp;
        Run("touch Warrior_Dullahan NpcHit");
        Assert.Equal(before - lost, Warrior_Dullahan.Hp);
        Assert.Equal("-" + lost, HP_BeHit_warrior.BeHit);
    }

    [Fact]
    public void Every_Baphomet_attack_roll_lands_a_hit()
    {
        // Over 1200 frames, every fire effect must pair with one of the two hit effects, so the
        // counts match and exceed 150.
        Game.Map_Mun = 1;
        Warrior_Baphomet.Battle = 1;
        UI_Pointer_playing.Pointer = 0;
        UI_Pointer_playing.tag2_Hit = 5;
        Run("add Warrior_Baphomet Npc_Csys=6", "frames 1200 1");
        int Count(string name) => Scene.objects.Count(o => o.name == name + "(Clone)");
        Assert.True(Count("HitFire_effect") > 150);
        Assert.Equal(Count("HitFire_effect"), Count("Hit_effect_1") + Count("Hit_effect_2"));
    }

    [Fact]
    public void Closing_the_map_panel_parks_it_off_screen()
    {
        // Closing parks the panel at x 1000 after ten frames.
        Run("add UI_Map_close", "click UI_Map_close", "frames 10");
        Assert.Equal(1000, Part<Transform>("UI_Map_close.Panel_close").position.x);
    }
}

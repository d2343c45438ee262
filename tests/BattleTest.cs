/*
 * Each test builds a battle scene from host command lines, sets static fields such as hit rate and
 * crit so that the outcome is fixed, runs frames, and then checks static fields, stub parts and
 * the host's printed output. Field lays out the scene shared by the first three tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The field battle and auto battle.</summary>
public class BattleTest : HostTest
{
    /// <summary>
    /// Npc_Csys=6 gives each of the last two behaviours six placeholder objects, Npc_Csys[0] to
    /// Npc_Csys[5].
    /// </summary>
    const string Field = "add Game|add UI_GameMun_Boss|add Player|add Pointer_1|add UI_Pointer_playing Npc_Csys=6|add UI_Skill_1 Npc_Csys=6";

    [Fact]
    public void A_killed_enemy_pays_out_two_seconds_later_and_the_spawner_brings_the_next()
    {
        Run(Field.Split('|'));
        Run("add Npc Npc_all=25 Npc_helling=6 Npc_hero=6", "add NPC_SwordKnight", "frames 1");
        // The level is the label's first word with its first three characters dropped.
        int level = int.Parse(Part<TextMesh>("NPC_SwordKnight.Name_label").text.Split(' ')[0].Substring(3));
        Player.Hitrate = 100;
        Player.Crit = -1;
        // With hit rate 100 and crit -1, the shown damage equals the attack, which is large enough
        // to kill at once.
        Player.Attack_temp = 100000000;
        Run("touch NPC_SwordKnight PlayerHit");
        Assert.Equal("-100000000", HP_BeHit.BeHit);

        // 99 frames of 0.02 s make 1.98 s, just short of the payout; two more frames reach 2.02 s.
        Run("frames 99");
        Assert.Equal(1000, Game.Hero_1);
        Assert.Equal("Dead", Part<Animator>("NPC_SwordKnight.Npc_Animator").state);
        Assert.Contains("no collider", Run("touch NPC_SwordKnight PlayerHit"));
        Run("frames 2");
        Assert.Equal(999, Game.Hero_1);
        // The index of the flag set to 1 picks the reward rates: index 2 pays 5 souls and 30 ×
        // level gold.
        int stars = new[] { Game.Hero_QT, Game.Hero_BY, Game.Hero_HJ, Game.Hero_CS }.ToList().IndexOf(1);
        Assert.Equal(new[] { 1, 2, 5, 20 }[stars], AppStore.Soul);
        Assert.Equal((int)(new[] { 0.3, 1, 30, 100 }[stars] * level), Game.Gold);
        Assert.Null(GameObject.Find("NPC_SwordKnight"));

        // Fifty frames of 0.1 s give the spawner five seconds.
        Run("frames 50 0.1");
        Assert.Null(GameObject.Find("Npc"));
        Assert.Single(Scene.objects, o => o.name.StartsWith("Npc_all[") && o.name.EndsWith("(Clone)"));
    }

    [Fact]
    public void A_miss_shows_Miss_and_an_enemy_hit_costs_the_player()
    {
        Run(Field.Split('|'));
        Run("add NPC_SwordKnight", "frames 1");
        Player.Hitrate = -1;
        Run("touch NPC_SwordKnight PlayerHit");
        Assert.Equal("Miss", HP_BeHit.BeHit);

        Game.Npc_Hitrate = 100;
        Game.Npc_Crit = -1;
        int hp = Player.Hp;
        Run("touch Player NpcHit");
        Assert.Equal(hp - 1, Player.Hp);
        Assert.Equal("BeHit", Part<Animator>("Player.Player_Animator").state);
    }

    [Fact]
    public void A_skill_needs_a_target_rolls_the_attack_and_waits_out_its_cooldown()
    {
        Run(Field.Split('|'));
        Run("frames 200");
        Assert.Contains("button disabled", Run("click UI_Skill_1"));

        // An Npc-tagged collider staying on the pointer gives the skill a target.
        Run("stay Pointer_1 Npc", "frames 1");
        Assert.Equal(0, UI_Pointer_playing.Pointer);
        Run("click UI_Skill_1", "frames 1");
        Assert.InRange(Player.Attack_temp, 8999, 10997);
        Assert.Equal("Skill12", Part<Animator>("UI_Skill_1.Player_Animator").state);
        Assert.Contains("button disabled", Run("click UI_Skill_1"));
    }

    [Fact]
    public void Auto_battle_is_a_VIP_feature_that_fires_skill_1_on_its_own()
    {
        Run(Field.Split('|'));
        Run("add UI_Tip", "add UI_button_auto skill_button=7 Npc_Csys=6", "stay Pointer_1 Npc", "frames 1");
        Run("click UI_button_auto", "frames 1");
        Assert.False(UI_button_auto.state);
        Assert.Equal("VIP可开启自动战斗", Part<UILabel>("UI_Tip.Tip_label").text);

        AppStore.VIPtimer = 100;
        Run("click UI_button_auto", "frames 1");
        Assert.True(UI_button_auto.state);
        // skill_button=7 made seven buttons; the first ends disabled once auto battle is on.
        Assert.False(Part<UIButton>("UI_button_auto.skill_button[0]").isEnabled);
        Run("frames 160");
        Assert.Equal("Skill12", Part<Animator>("UI_button_auto.Boss_an").state);
        Assert.InRange(Player.Attack_temp, 8999, 10997);
        Assert.NotNull(GameObject.Find("Boss_Skill_Hit1_Effect(Clone)"));
    }
}

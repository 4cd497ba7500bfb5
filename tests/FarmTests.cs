/*
 * Plays the farm scene as one chain of eight jobs, starting from the intro. Each test runs the
 * first n jobs with Farm(n) and checks what the last job left behind: bar fills, removed Drag4
 * components, tool positions and GameManager counters. The jobs are plain command sequences, so
 * changing the waits or targets of one job shifts every later test.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The farm (scene_1), one chain: each test plays the steps before its job, as a player does.</summary>
public class FarmTests
{
    // The farm's jobs in play order; Farm(n) plays the first n of them.
    static readonly Action<Play>[] Jobs = { Fertilize, Rake, Dig, Sow, FillHoles, Water, Spray, Dig };

    // The player arrives from the intro, which resets the farm's state.
    static Play Farm(int jobs)
    {
        var play = new Play("main_scene");
        play.Do("load scene_1", "wait 2");
        // Jobs holds Dig twice: Farm(3) digs the holes, and Farm(8) runs Dig again after spraying,
        // which the corn test reads as planting.
        foreach (var job in Jobs.Take(jobs)) job(play);
        return play;
    }

    /// <summary>
    /// The quoted name with an asterisk is one drag target, passed to the host as a single
    /// argument.
    /// </summary>
    static void Fertilize(Play play) => play.Do("drag scissor fertilizerpiece", "wait 4", "drag fertilizerbag1 \"fertilizer (*\"", "wait 4");

    // Scrubbing two neighbouring cells back and forth, pair by pair across the field.
    static void Rake(Play play)
    {
        // The cell steps by 2 from 0 to 230, so there are 116 drags, each crossing one pair 12
        // times (24 targets); the last pair is fertilizer (230) and fertilizer (231).
        for (int cell = 0; cell < 232; cell += 2)
            play.Do("drag tool_1 " + string.Join(" ", Enumerable.Repeat($"\"fertilizer ({cell})\" \"fertilizer ({cell + 1})\"", 12)));
        play.Do("wait 4");
    }

    static void TapThrice(Play play, string prefix, int first)
    {
        // Six tools from first, three taps each with 3 seconds after every tap: Dig taps tool_2 to
        // tool_7, and FillHoles taps filling_tool_1 to filling_tool_6, 18 clicks in all.
        for (int tool = first; tool < first + 6; tool++)
            for (int tap = 0; tap < 3; tap++) play.Do($"click {prefix}{tool}", "wait 3");
    }

    static void Dig(Play play) => TapThrice(play, "tool_", 2);
    static void FillHoles(Play play) => TapThrice(play, "filling_tool_", 1);

    static void Sow(Play play) => play.Do("drag scissor seed_packet_1", "wait 4", "drag seed_packet seed_collider_*", "wait 3");
    static void Water(Play play) => play.Do("wait 2", "drag water_bucket plant_collider* 6", "wait 2");
    static void Spray(Play play) => play.Do("drag germ_killer bug_*", "wait 2");

    static float Fill(string name) => Play.Obj(name).GetComponent<Image>().fillAmount;
    static float Y(string name) => Play.Obj(name).transform.position.y;

    [Fact]
    public void CuttingTheBagAndSpreadingFertilizerFillsTheBarAndBringsTheRake()
    {
        Farm(1);
        Assert.Equal(1f, Fill("Image"));
        Assert.Null(Play.Obj("fertilizerbag1").GetComponent<Drag4>());
        // Positions are compared to 3 decimal places.
        Assert.Equal(2.48f, Y("tool_1"), 3);
    }

    [Fact]
    public void RakingDrainsTheSoilBarAndBringsTheFirstDigger()
    {
        Farm(2);
        Assert.Equal(0f, Fill("Image_1"));
        Assert.Null(Play.Obj("tool_1").GetComponent<Drag4>());
        Assert.Equal(-0.65f, Y("tool_2"), 3);
    }

    [Fact]
    public void DiggingSixHolesBringsTheSeedPacketAndTheScissor()
    {
        // An extra 2-second wait after digging comes before the seed packet's position and the
        // scissor's Drag4 are read.
        Farm(3).Do("wait 2");
        Assert.Equal(0, Play.GM.dig_count);
        Assert.True(Play.Obj("mud63").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(2.16f, Play.Obj("seed_packet").transform.position.x, 3);
        Assert.NotNull(Play.Obj("scissor").GetComponent<Drag4>());
    }

    [Fact]
    public void CuttingThePacketAndSowingSixSpotsBringsTheFiller()
    {
        Farm(4);
        Assert.All(Enumerable.Range(1, 6), k => Assert.Equal("Untagged", Play.Obj($"seed_collider_{k}").tag));
        Assert.Null(Play.Obj("seed_packet").GetComponent<Drag4>());
        Assert.Equal(2.5f, Play.Obj("filling_tool_1").transform.position.x, 3);
    }

    [Fact]
    public void FillingTheHolesShowsThePlantsAndBringsTheBucket()
    {
        Farm(5);
        Assert.True(Play.GM.enter_loop);
        Assert.True(Play.Obj("plant_collider_6").GetComponent<BoxCollider>().enabled);
        Assert.True(Play.Obj("outer_p3").activeSelf);
        Assert.Equal(2.75f, Play.Obj("water_bucket").transform.position.x, 3);
    }

    [Fact]
    public void WateringTheSixPlantsReleasesTheBugs()
    {
        Farm(6);
        Assert.True(new[] { Play.GM.p1, Play.GM.p2, Play.GM.p3, Play.GM.p4, Play.GM.p5, Play.GM.p6, Play.GM.bug_bool }.All(p => p));
        Assert.True(Play.Obj("bugs").activeSelf);
        Assert.False(Play.Obj("water_bucket").activeSelf);
    }

    [Fact]
    public void SprayingTheSixteenBugsBringsBackTheDiggerForPlanting()
    {
        Farm(7);
        Assert.All(Enumerable.Range(1, 16), k => Assert.Equal("Untagged", Play.Obj($"bug_{k}").tag));
        // After spraying, dig_count is 10 and countmud is 1; the second Dig brings them to 33 and
        // 19.
        Assert.Equal((10, 1), (Play.GM.dig_count, Play.GM.countmud));
        Assert.True(Play.Obj("tool_2").activeSelf);
        Assert.False(Play.Obj("germ_killer").activeSelf);
    }

    [Fact]
    public void PlantingTheCornReadiesSixCornsForTheBasket()
    {
        Farm(8);
        Assert.Equal((33, 19), (Play.GM.dig_count, Play.GM.countmud));
        Assert.All(Enumerable.Range(1, 6), k => Assert.NotNull(Play.Obj($"corn_{k}").GetComponent<Drag4>()));
    }

    [Fact]
    public void SixCornsInTheBasketAndNextOpenTheScanScene()
    {
        var play = Farm(8);
        // The six corns are dropped with no waits between them; corn_6 is then expected at the
        // basket's position.
        for (int k = 1; k <= 6; k++) play.Do($"drag corn_{k} basket1");
        Assert.Equal(0, Play.GM.corn_count);
        Assert.Equal(Play.Obj("basket1").transform.position, Play.Obj("corn_6").transform.position);
        play.Do("wait 2");
        // This scene's leave button is nxt_btn, not the default next.
        play.Leaves(1, "scan_work", "nxt_btn");
    }
}

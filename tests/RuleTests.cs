/*
 * Checks rules the jobs depend on. Disabled buttons and colliders must ignore input, a closed
 * pack's contents can't be dragged, a dropped box returns to its place, and the title music isn't
 * started twice. Each test starts its own Play in the scene it needs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: what the player can't do, and what doesn't happen twice.</summary>
public class RuleTests
{
    [Fact]
    public void DisabledButtonsAndCollidersIgnoreThePlayer()
    {
        var play = new Play("scan_work");
        Assert.Contains("log switchon", play.Do("click onbtn", "click beltbtn"));
        Assert.Equal(0, Play.GM.count);
        play.Do("wait 4", "click beltbtn", "click onbtn", "wait 3");
        // First throws if all three potatoes carry Drag1, so the test needs at least one potato
        // the lights left unmarked.
        var clean = new[] { "potato1", "potato2", "potato3" }.First(p => Play.Obj(p).GetComponent<Drag1>() == null);
        // A drag on an object without a drag handler prints only the "can't be pressed" line and
        // nothing else.
        Assert.Equal(new[] { $"{clean} can't be pressed" }, play.Do($"drag {clean} bin"));
        Assert.True(Play.Obj(clean).GetComponent<SpriteRenderer>().enabled);

        var farm = new Play("main_scene");
        // Two quick taps on tool_2 still leave dig_count at 1.
        farm.Do("load scene_1", "click tool_2", "click tool_2", "wait 3");
        Assert.Equal(1, Play.GM.dig_count);
    }

    [Fact]
    public void WhatLiesInAClosedPackCantBeTakenOut()
    {
        var play = new Play("eat");
        Assert.Equal(new[] { "choc1 can't be pressed" }, play.Do("drag choc1 mouthcoll1"));
        Assert.Equal(0, Play.GM.ctr);
    }

    [Fact]
    public void ABoxDroppedOffTheTruckGoesBackToItsPlace()
    {
        var play = new Play("loadboxes");
        play.Do("wait 1");
        var start = Play.Obj("box5").transform.position;
        // Checks that hand13 lies elsewhere, so the box's position matching its start afterwards
        // shows a return and not a drop in place.
        Assert.NotEqual(start, Play.Obj("hand13").transform.position);
        play.Do("drag box5 hand13");
        Assert.Equal(start, Play.Obj("box5").transform.position);
        Assert.Equal(0, Play.GM.countl1);
        Assert.NotNull(Play.Obj("box5").GetComponent<Drag1>());
    }

    [Fact]
    public void MusicAlreadyPlayingIsNotStartedAgainWhenTheTitleReturns()
    {
        var play = new Play();
        Assert.DoesNotContain("sound bgsound", play.Do("load main_scene", "load mainscene"));
        Assert.True(Play.Obj("bgsound").GetComponent<AudioSource>().isPlaying);
        // Exactly one bgsound object may exist after the title loads again.
        Assert.Single(Engine.All, o => o.name == "bgsound");
    }
}

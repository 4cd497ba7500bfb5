/*
 * Plays the box-filling, truck-loading and eating scenes by sending click, drag and wait commands
 * to Play, then reads GameManager counters, parents, positions and components to check each step.
 * Opened is shared by the two chocolate tests, so both start from the same opened packs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoxEatTests
{
    [Fact]
    public void NinePacketsInThreeClosedBoxesOpenTheTruckScene()
    {
        var play = new Play("boxfill");
        for (int box = 1; box <= 3; box++)
        {
            play.Do("click beltbtn", "wait 2", "click beltbtn");
            // Box n takes packets 3n-2 to 3n, so box 2 gets packet4, packet5 and packet6, each
            // dragged to that box's "a" target with half a second between drops.
            for (int packet = 3 * box - 2; packet <= 3 * box; packet++) play.Do($"drag packet{packet} box{box}a", "wait 0.5");
            Assert.All(Enumerable.Range(3 * box - 2, 3), k => Assert.Equal($"box{box}", Play.Obj($"packet{k}").transform.parent.name));
            play.Do($"click box{box}", "wait 2");
            Assert.False(Play.Obj($"box{box}").activeSelf);
        }
        // After the three boxes, g5 is expected at 4 and countbox1 at 10.
        Assert.Equal((4, 10), (Play.GM.g5, Play.GM.countbox1));
        play.Leaves(12, "loadboxes");
    }

    [Fact]
    public void FiveBoxesOnTheTruckSendItOffAndOpenTheEatScene()
    {
        var play = new Play("loadboxes");
        play.Do("wait 1");
        // Boxes go onto the truck from box5 down to box1, with 1.5 seconds after each drag, and a
        // final 3-second wait before the truck's counters and position are read.
        foreach (var box in new[] { 5, 4, 3, 2, 1 }) play.Do($"drag box{box} empty", "wait 1.5");
        play.Do("wait 3");
        Assert.Equal((5, 0), (Play.GM.countl1, Play.GM.inc));
        Assert.All(Enumerable.Range(1, 5), k => Assert.Equal("truck", Play.Obj($"box{k}").transform.parent.name));
        // The x position is compared to 3 decimal places.
        Assert.Equal(11.38f, Play.Obj("truck").transform.localPosition.x, 3);
        play.Leaves(13, "eat");
    }

    static Play Opened()
    {
        var play = new Play("eat");
        play.Do("wait 1", "drag pista1 pk1", "drag pista2 pk2", "wait 2", "click pk1", "click pk2", "wait 6");
        return play;
    }

    [Fact]
    public void TwoPistasOnThePacksAndOpeningBothPacksServeTheChocolate()
    {
        Opened();
        Assert.True(Play.Obj("p1f").activeSelf && Play.Obj("p2f").activeSelf);
        Assert.False(Play.Obj("pk1").activeSelf || Play.Obj("pk2").activeSelf);
        Assert.True(Play.Obj("choc1b").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void FeedingTheSixChocolatePiecesEndsTheGameBackAtTheTitle()
    {
        var play = Opened();
        // c[4] is the digit after "choc", so choc1b goes to mouthcoll1 and choc2a to mouthcoll2;
        // all six drags run in one Do, and their printed lines are checked together.
        var lines = play.Do(new[] { "choc1", "choc1a", "choc1b", "choc2", "choc2a", "choc2b" }.Select(c => $"drag {c} mouthcoll{c[4]}").ToArray());
        Assert.Contains("effect choclate", lines);
        Assert.Equal(0, Play.GM.ctr);
        lines = play.Do("wait 2", "click next", "wait 1");
        // Only the last scene line counts, so any earlier scene change printed by these commands
        // does not affect the check.
        Assert.Equal("scene mainscene", lines.Last(l => l.StartsWith("scene")));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TappingTheChipsStartsTheirEatingAnimations()
    {
        var play = new Play("eat");
        play.Do("click ch1", "click ch2");
        Assert.True(Play.Obj("ch1").GetComponent<Animator>().enabled && Play.Obj("ch2").GetComponent<Animator>().enabled);
    }
}

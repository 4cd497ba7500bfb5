/*
 * Plays the cutting and slicing scenes. The cut test peels and cuts five potatoes, each with its
 * own pair of slice-name letters. Stage loads the three machines and feeds both needle machines,
 * and it runs twice with different piece prefixes. GameManager counters are checked between steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CutSliceTests
{
    [Fact]
    public void PeelingAndCuttingFivePotatoesOnBothSidesOpensTheSliceScene()
    {
        var play = new Play("cut_scene");
        // Potato k uses the k-th letter pair: for potato 3 the front slices are a1, a2 and a3, and
        // after the potato is clicked again, the back slices are b6, b5 and b4.
        var sides = new[] { ("l", "m"), ("n", "p"), ("a", "b"), ("c", "d"), ("e", "f") };
        for (int potato = 1; potato <= 5; potato++)
        {
            var (front, back) = sides[potato - 1];
            play.Do("click beltbtn", "wait 2", "click beltbtn", $"click potato{potato}", "wait 1", "click onbtn", "wait 1");
            foreach (var slice in new[] { 1, 2, 3 }) play.Do($"drag cutter {front}{slice}", "wait 4");
            play.Do($"click potato{potato}", "wait 4");
            foreach (var slice in new[] { 6, 5, 4 }) play.Do($"drag cutter {back}{slice}", "wait 4");
            Assert.Equal(6, Play.GM.countp1);
            play.Do("click offbtn", "wait 4");
            Assert.Equal(0, Play.GM.countp1);
        }
        // Only the first and third front slices and the fourth and sixth back slices are checked,
        // for example l1, l3, m4 and m6 for potato 1.
        Assert.All(sides.SelectMany(s => new[] { s.Item1 + 1, s.Item1 + 3, s.Item2 + 4, s.Item2 + 6 }),
            slice => Assert.Equal("cut", Play.Obj(slice).transform.parent.name));
        Assert.Contains("effect fire", play.Do("click beltbtn", "wait 3"));
        play.Leaves(4, "slice");
    }

    // Loads the three machines (a second tap on a lowering machine is ignored), then feeds each
    // needle machine its sixteen pieces.
    static void Stage(Play play, string first, string second, string third)
    {
        play.Do("click beltbtn", "wait 2", "click beltbtn");
        // Two taps half a second apart must print hit1 exactly once; Assert.Single fails on either
        // zero or two.
        Assert.Single(play.Do("click onbtn1", "wait 0.5", "click onbtn1"), "effect hit1");
        play.Do("click onbtn2", "click onbtn3", "wait 3", "click onbtn1", "click onbtn2", "click onbtn3", "wait 1");
        // Each of the sixteen rounds switches on1 and drags one piece of each of the first two
        // prefixes to the needle, waiting 1.2 seconds before the next piece.
        for (int piece = 1; piece <= 16; piece++) play.Do("click on1", $"drag {first}{piece} needle", $"drag {second}{piece} needle", "wait 1.2");
        for (int piece = 1; piece <= 16; piece++) play.Do("click on2", $"drag {third}{piece} needle2", "wait 1.2");
    }

    [Fact]
    public void SlicingTwoStagesOnTheNeedleMachinesOpensTheFryingScene()
    {
        var play = new Play("slice");
        play.Do("wait 1");
        Stage(play, "p3", "p2", "p1");
        // Sixteen pieces leave both piece counters at 17; counter goes from 2 after the first
        // stage to 3 after the second.
        Assert.Equal((17, 17, 2), (Play.GM.countpiece, Play.GM.countpiece1, Play.GM.counter));
        Stage(play, "p6", "p5", "p4");
        Assert.Equal((17, 17, 3), (Play.GM.countpiece2, Play.GM.countpiece3, Play.GM.counter));
        Assert.Contains("effect fire", play.Do("click beltbtn", "wait 2", "click beltbtn"));
        play.Leaves(5, "frying");
    }
}

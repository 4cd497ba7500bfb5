/*
 * Plays the frying, suction and filling scenes. Fried loads the frying scene, works the handle,
 * stove and belt, and drops nine chips into the pan, and three tests build on it. The seasoning
 * and frying tests also share Season's eight taps.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FryFillTests
{
    static Play Fried()
    {
        var play = new Play("frying");
        // The handle is clicked twice, 1.5 seconds apart, before the stove and belt are used.
        play.Do("click handle", "wait 1.5", "click handle", "wait 1.5", "click on", "wait 1", "click beltbtn", "wait 2", "click beltbtn");
        for (int chip = 1; chip <= 9; chip++) play.Do($"drag chips{chip} empty", "wait 1");
        return play;
    }

    [Fact]
    public void OilStoveAndBeltBringNineChipsIntoThePan()
    {
        Fried().Do("wait 1");
        Assert.Equal(9, Play.GM.counter2);
        Assert.All(Enumerable.Range(1, 9), k => Assert.Equal("frypan", Play.Obj($"chips{k}").transform.parent.name));
        Assert.Equal(2.72f, Play.Obj("chilli-machine").transform.localPosition.y, 3);
    }

    static void Season(Play play)
    {
        // Eight taps 2.5 seconds apart; after them the onchili button is expected to be disabled
        // and the chilli sprite to be cheese.
        for (int tap = 0; tap < 8; tap++) play.Do("click onchili", "wait 2.5");
    }

    [Fact]
    public void SaltBlackPepperRedPepperAndCheeseSeasonTheChips()
    {
        var play = Fried();
        play.Do("wait 1");
        Season(play);
        Assert.Equal("cheese", Play.Obj("chilli").GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(Play.Obj("onchili").GetComponent<tk2dButton>().enabled);
        Assert.Equal(3.02f, Play.Obj("pan").transform.localPosition.x, 3);
    }

    [Fact]
    public void FryingInThePanAndTurningTheStoveOffOpensTheSuckScene()
    {
        var play = Fried();
        play.Do("wait 1");
        Season(play);
        play.Do("click panon", "wait 6", "click panon", "wait 4");
        Assert.Equal("cooked2", Play.Obj("chips8").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Contains("effect star3", play.Do("click on", "wait 1"));
        play.Leaves(6, "suck");
    }

    [Fact]
    public void BlowingFifteenChipsAndTurningThePipeOffOpensTheFillingScene()
    {
        var play = new Play("suck");
        play.Do("click on", "wait 6");
        // Fifteen chips are blown, yet counter3 is expected at 16, and the pipe button's action is
        // expected to have switched to pipeoff.
        for (int chip = 1; chip <= 15; chip++) play.Do($"drag chips{chip} empty", "wait 1.5");
        Assert.Equal(16, Play.GM.counter3);
        Assert.Equal("pipeoff", Play.Obj("on").GetComponent<tk2dButton>().ActionUp);
        play.Do("click on", "wait 3");
        play.Leaves(7, "filling");
    }

    [Fact]
    public void FillingThreeRoundsOfPacketsEachRunningItsWholeLoopOpensTheAirFillScene()
    {
        var play = new Play("filling");
        // Each round names its packet target and how many numbered log lines its run must print:
        // 51 for c11 and 31 each for c12 and c13.
        foreach (var (package, passes) in new[] { ("c11", 51), ("c12", 31), ("c13", 31) })
        {
            var lines = play.Do("click beltbtn", "wait 2", "click beltbtn", "click onbtn1", "click onbtn2", "click onbtn3", $"drag c1 {package}", "wait 5", $"drag a1 {package}a", "wait 50");
            // The regex keeps only lines that are exactly "log" and a number, and the sequence
            // equality requires 1 up to passes in order, with none skipped or repeated.
            Assert.Equal(Enumerable.Range(1, passes).Select(n => $"log {n}"), lines.Where(l => Regex.IsMatch(l, @"^log \d+$")));
            play.Do("click onbtn1", "click onbtn2", "click onbtn3");
        }
        Assert.Equal(3, Play.GM.g1);
        Assert.Contains("effect fire", play.Do("click beltbtn", "wait 2", "click beltbtn"));
        play.Leaves(8, "airfillscene");
    }
}

/*
 * Plays the scanning and washing scenes. The scan test runs three belt batches and bins whichever
 * potatoes the lights marked, which vary from run to run. The wash test runs a first batch that
 * also switches onbtn, then two more through Wash, and checks the dirt alpha.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScanWashTests
{
    // The lights mark the raw potatoes at random: the player bins the ones marked.
    static void BinTheMarked(Play play)
    {
        play.Do("wait 3");
        // Marked potatoes are recognised by carrying Drag1; each one must also show the raw sprite
        // before it is binned.
        foreach (var potato in new[] { "potato1", "potato2", "potato3" }.Where(p => Play.Obj(p).GetComponent<Drag1>() != null))
        {
            Assert.Equal("raw", Play.Obj(potato).GetComponent<SpriteRenderer>().sprite.name);
            play.Do($"drag {potato} bin");
        }
    }

    [Fact]
    public void ScanningThreeBatchesAndBinningTheRawOnesOpensTheWashScene()
    {
        var play = new Play("scan_work");
        play.Do("click beltbtn", "wait 4", "click beltbtn", "click onbtn");
        BinTheMarked(play);
        // Between batches the belt is run twice, for 4 and then 5 seconds, before the scanner is
        // switched on again.
        play.Do("click offbtn", "click beltbtn", "wait 4", "click beltbtn", "click beltbtn", "wait 5", "click beltbtn", "click onbtn");
        BinTheMarked(play);
        play.Do("click offbtn", "click beltbtn", "wait 4", "click beltbtn", "click beltbtn", "wait 5", "click beltbtn", "click onbtn");
        BinTheMarked(play);
        play.Do("click offbtn", "wait 3");
        // Three batches leave count at 3 and count1 at 5.
        Assert.Equal((3, 5), (Play.GM.count, Play.GM.count1));
        Assert.Equal(43.1f, Play.Obj("belt2").transform.localPosition.x, 3);
        play.Leaves(2, "wash_potatoes");
    }

    static void Wash(Play play) => play.Do("click beltbtn", "wait 2", "click beltbtn", "click on1", "click on", "wait 9");

    [Fact]
    public void WashingThreeBatchesAndTakingTheBeltOutOpensTheCutScene()
    {
        var play = new Play("wash_potatoes");
        // Only this first batch clicks onbtn and waits 2 seconds before on1; the Wash helper
        // leaves both out.
        play.Do("click beltbtn", "wait 2", "click beltbtn", "click onbtn", "wait 2", "click on1", "click on", "wait 9");
        // Dirt counts as washed off once its alpha is at or below 0.
        Assert.True(Play.Obj("dirt3").GetComponent<SpriteRenderer>().color.a <= 0);
        Wash(play);
        Wash(play);
        Assert.True(Play.Obj("dirt9").GetComponent<SpriteRenderer>().color.a <= 0);
        var lines = play.Do("click offbtn", "click beltbtn", "wait 2");
        Assert.Contains("effect fire", lines);
        play.Leaves(3, "cut_scene");
    }
}

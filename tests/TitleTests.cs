/*
 * Tests the title scene, its store buttons, the loading screen's scene order and the intro's farm
 * reset. Each test starts a fresh Play, which prints the title's opening lines, and then reads the
 * lines that its own commands print.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void TitleNextPlaysTheAdAndOpensTheIntroThroughTheLoadingScreenWithTheMusicPlayingOn()
    {
        var play = new Play();
        // A fresh start prints exactly the title scene and the music line, in that order.
        Assert.Equal(new[] { "scene mainscene", "sound bgsound" }, play.Opening);
        var lines = play.Do("wait 1", "click next", "wait 5");
        Assert.Equal(0, LoadingScene.SceneNumber);
        // Log lines are filtered out; the remaining lines must appear in exactly this order.
        Assert.Equal(new[] { "effect Hit_03", "sound bsound", "ad video", "scene LoadingScene", "scene main_scene" },
            lines.Where(l => !l.StartsWith("log")));
        Assert.True(Play.Obj("bgsound").GetComponent<AudioSource>().isPlaying);
        Assert.Single(Engine.All, o => o.name == "bgsound");
    }

    [Fact]
    public void RateUsAndMoreOpenTheStorePages()
    {
        var play = new Play();
        // Each store button prints exactly one open line and nothing else.
        Assert.Equal(new[] { "open https://play.google.com/store/apps/details?id=com.example.snackmaker" }, play.Do("click rateus"));
        Assert.Equal(new[] { "open https://play.google.com/store/apps/developer?id=Example+Studio" }, play.Do("click more"));
    }

    [Fact]
    public void LoadingScreenOpensTheSceneAfterTheOneThatSetTheNumber()
    {
        var play = new Play();
        var order = new[] { "main_scene", "scan_work", "wash_potatoes", "cut_scene", "slice", "frying", "suck", "filling",
            "airfillscene", "pack", "stamping", "boxfill", "loadboxes", "eat" };
        for (int number = 0; number < order.Length; number++)
        {
            // SceneNumber is set directly, so loading LoadingScene with number n must open
            // order[n] after 2.5 seconds; for example, 3 opens cut_scene.
            LoadingScene.SceneNumber = number;
            Assert.Equal(new[] { "scene LoadingScene" }, play.Do("load LoadingScene").Where(l => l.StartsWith("scene")));
            Assert.Equal(new[] { "scene " + order[number] }, play.Do("wait 2.5").Where(l => l.StartsWith("scene")));
        }
    }

    [Fact]
    public void IntroResetsTheFarmAndItsButtonOpensTheFarmOnce()
    {
        var play = new Play();
        (Play.GM.dig_count, Play.GM.corn_count, Play.GM.p3, Play.GM.bug_bool) = (33, 6, true, true);
        play.Do("load main_scene");
        Assert.Equal((0, 0, false, false), (Play.GM.dig_count, Play.GM.corn_count, Play.GM.p3, Play.GM.bug_bool));
        var lines = play.Do("wait 6", "click Button", "wait 1", "click Button", "wait 3");
        // The Button is clicked twice, yet the effect and the farm scene must each appear exactly
        // once.
        Assert.Single(lines, "effect Spiral_02.1.2 Fairydust");
        Assert.Single(lines, "scene scene_1");
    }
}

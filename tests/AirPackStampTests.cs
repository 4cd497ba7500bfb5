/*
 * Plays the air-filling, sealing and stamping scenes through the shared Rounds helper. Rounds
 * loads a scene, runs three belt-and-switch rounds with an optional check after each, and asserts
 * that a fourth belt run prints the fire effect. Each test then checks that its GameManager
 * counter reached 4 and leaves to the next numbered scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Air filling, sealing and stamping: the same three rounds of belt, three switches on, three off.</summary>
public class AirPackStampTests
{
    static Play Rounds(string scene, Action afterRound = null)
    {
        var play = new Play(scene);
        for (int round = 0; round < 3; round++)
        {
            play.Do("click beltbtn", "wait 2", "click beltbtn", "click onbtn1", "click onbtn2", "click onbtn3", "wait 7",
                "click onbtn1", "click onbtn2", "click onbtn3");
            afterRound?.Invoke();
        }
        // The belt run after the third round is the one expected to print the fire effect; the
        // returned Play stays in the scene so the caller can check state before calling Leaves.
        Assert.Contains("effect fire", play.Do("click beltbtn", "wait 2", "click beltbtn"));
        return play;
    }

    [Fact]
    public void AirFillingThreeRoundsOpensThePackScene()
    {
        var play = Rounds("airfillscene");
        Assert.Equal(4, Play.GM.g2);
        Assert.All(Enumerable.Range(1, 9), k => Assert.Equal("newsprite", Play.Obj($"packet{k}").GetComponent<SpriteRenderer>().sprite.name));
        play.Leaves(9, "pack");
    }

    [Fact]
    public void SealingThreeRoundsOpensTheStampingScene()
    {
        var play = Rounds("pack", () => Assert.False(Play.GM.pack6 || Play.GM.pack7));
        Assert.Equal(4, Play.GM.g3);
        play.Leaves(10, "stamping");
    }

    [Fact]
    public void StampingThreeRoundsClearsItsFlagsEachRoundAndOpensTheBoxScene()
    {
        var play = Rounds("stamping", () => Assert.False(Play.GM.pack8 || Play.GM.pack9));
        Assert.Equal(4, Play.GM.g4);
        play.Leaves(11, "boxfill");
    }
}

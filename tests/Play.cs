using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state is static (GameManager, the loaded scene): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host, as a player would, and reads what it printed.</summary>
public class Play
{
    readonly StringWriter output = new StringWriter();
    readonly Host host;
    int read;

    /// <summary>What the start printed: the title's first lines.</summary>
    public readonly List<string> Opening;

    public Play(string scene = null)
    {
        host = new Host(output);
        Opening = Do();
        if (scene != null) Do("load " + scene);
    }

    /// <summary>Runs the commands; returns the lines they printed, without the game time.</summary>
    public List<string> Do(params string[] commands)
    {
        foreach (var command in commands) host.Execute(command);
        var text = output.ToString();
        var lines = text.Substring(read).Split('\n').Where(l => l.Length > 0).Select(l => l.Substring(l.IndexOf(' ') + 1).TrimEnd('\r')).ToList();
        read = text.Length;
        return lines;
    }

    /// <summary>Presses the scene's next button: the loading screen opens the scene after this one.</summary>
    public void Leaves(int number, string scene, string button = "next")
    {
        var lines = Do($"click {button}", "wait 4");
        Assert.Equal(number, LoadingScene.SceneNumber);
        Assert.Equal(new[] { "scene LoadingScene", "scene " + scene }, lines.Where(l => l.StartsWith("scene")));
    }

    public static GameObject Obj(string name) => Engine.Lookup(name);
    public static GameManager GM => GameManager.Instance;
}

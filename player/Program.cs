// The host's start: opens the title (build index 0) and plays the commands read from standard input.
using System;

public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) host.Execute(line);
    }
}

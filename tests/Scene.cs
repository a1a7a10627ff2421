using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, so the tests run one after another; each builds a clean scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    /// <summary>Builds the scene through the example and runs each command as typed; returns what the
    /// start printed, then what each command printed.</summary>
    public static string[] Run(string scene, params string[] commands)
    {
        var standard = Console.Out;
        var blocks = new string[commands.Length + 1];
        try
        {
            for (int i = 0; i < blocks.Length; i++)
            {
                var output = new StringWriter();
                Console.SetOut(output);
                if (i == 0) Host.Build(scene.Split(' '));
                else Host.Do(commands[i - 1]);
                blocks[i] = output.ToString();
            }
        }
        finally
        {
            Console.SetOut(standard);
        }
        return blocks;
    }

    public static int Count(string text, string line) => text.Split(Environment.NewLine).Count(l => l == line);
}

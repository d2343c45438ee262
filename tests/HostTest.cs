// Drives the host's command code in-process, one line at a time, from a fresh scene, blank
// PlayerPrefs and the game's statics as they start; the tests read the printed lines and statics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class HostTest
{
    static readonly List<(FieldInfo field, object value)> Initial = typeof(Game).Assembly.GetTypes()
        .Append(typeof(AppStore)).Append(typeof(Screen))
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, Copy(f.GetValue(null)))).ToList();

    protected readonly Commands Host;

    protected HostTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "PlayerPrefs-tests.txt"));
        Restart();
        PlayerPrefs.DeleteAll();
        Host = new Commands();
    }

    /// <summary>The game started again after a `quit`: its statics as it starts them, PlayerPrefs
    /// read again from their file, an empty scene.</summary>
    protected void Restart()
    {
        foreach (var (field, value) in Initial) field.SetValue(null, Copy(value));
        typeof(PlayerPrefs).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Scene.Clear();
    }

    static object Copy(object value) => value is Array array ? array.Clone() : value;

    /// <summary>Runs the lines and returns what they printed.</summary>
    protected string Run(params string[] lines)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (var line in lines) Host.Run(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>A part of the object a host target names.</summary>
    protected static T Part<T>(string target) => Commands.Target(target).GetComponent<T>();
}

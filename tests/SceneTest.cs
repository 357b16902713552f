using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a first start on a new device, with the scenes that play/ registers, and
/// drives them with play/'s commands.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(output);
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.Quitting = false;
    }

    protected static void Run(params string[] commands) => Array.ForEach(commands, Scenes.Command);

    protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    protected static bool Shows(string name) => Find(name).activeSelf;

    protected int Printed(string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
}

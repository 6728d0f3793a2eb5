// The start: loads the boot scene, runs the frame loop in real time and takes the console's lines
// as key presses or menu buttons.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.InputSystem;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Load(args.Contains("keys"));
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            for (string line; (line = Console.ReadLine()) != null;) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        var clock = Stopwatch.StartNew();
        var last = 0.0;
        while (!Engine.QuitRequested && !lines.IsCompleted)
        {
            Thread.Sleep(16);
            var typed = false;
            while (lines.TryTake(out var line))
            {
                Type(line.Trim());
                typed = true;
            }
            var now = clock.Elapsed.TotalSeconds;
            Engine.Step((float)(now - last));
            last = now;
            if (typed) Screen.Out.Write("--- screen ---\n" + Screen.Snapshot());
        }
    }

    /// <summary>A menu button when its panel is shown, else a key; an empty line does nothing.</summary>
    public static void Type(string line)
    {
        try
        {
            if (Scenes.Buttons.TryGetValue(line, out var button))
            {
                if (button.panel == null || button.panel.activeInHierarchy) button.click();
            }
            else if (line != "") PlayerInput.Press(line);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }
    }
}

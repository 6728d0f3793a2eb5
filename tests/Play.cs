// Plays the Game scene as the start joins it, on simulated frames, with keys as the console sends them.
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    const float Frame = 1 / 60f;
    protected readonly StringWriter Printed = new StringWriter();

    protected Play()
    {
        Console.SetError(TextWriter.Null);
        Screen.Out = Printed;
    }

    protected void Boot(bool keys = false, int seed = 1)
    {
        UnityEngine.Random.InitState(seed);
        Scenes.Load(keys);
        Run(0.1f);
    }

    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Frame) Engine.Step(Frame);
    }

    /// <summary>Runs frames until the condition holds, then one more for the HUD to show it; fails after
    /// maxSeconds of game time.</summary>
    protected static void RunUntil(Func<bool> condition, float maxSeconds = 60)
    {
        for (float t = 0; !condition(); t += Frame)
        {
            Assert.True(t < maxSeconds, "timed out");
            Engine.Step(Frame);
        }
        Engine.Step(Frame);
    }

    protected static void Type(params string[] lines)
    {
        foreach (var line in lines)
        {
            Program.Type(line);
            Run(0.1f);
        }
    }

    protected static EGameState State => Helper.Instance.CurrentGameState;
    protected static string Hud => Find<TextMeshProUGUI>("hud").text;
    protected static string Snapshot => Screen.Snapshot();

    protected static T Find<T>(string name) where T : UnityEngine.Object =>
        Resources.FindObjectsOfTypeAll<T>().First(c => c.name == name);

    protected static FuneraryObjectSlot[] Slots => Resources.FindObjectsOfTypeAll<FuneraryObjectSlot>();

    /// <summary>The slots whose objects the three demand images show, in demand order.</summary>
    protected static FuneraryObjectSlot[] Demanded => Enumerable.Range(1, 3)
        .Select(i => Slots.First(s => s.FuneraryObjectInSlot?.Sprite == Find<Image>("demand" + i).sprite)).ToArray();

    /// <summary>From the menu into the first battle, waiting for a corpse.</summary>
    protected void ToBattle(bool keys = false)
    {
        Boot(keys);
        Type("skip");
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse);
    }

    /// <summary>Through the first two battles, ended by the button, into the third.</summary>
    protected void ToLastBattle()
    {
        ToBattle();
        Type("end");
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.BattleStart);
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse);
        Type("end");
        RunUntil(() => State == EGameState.BattleStart, 2);
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse);
    }

    /// <summary>On to the first corpse on the altar, its three demands shown.</summary>
    protected void ToFuneral(bool keys = false)
    {
        ToBattle(keys);
        RunUntil(() => State == EGameState.Funeral);
        RunUntil(() => Find<Image>("demand3").sprite != null);
    }

    /// <summary>The buttons of a slot's object, or its number key.</summary>
    protected static string[] Keys(FuneraryObjectSlot slot, bool keys = false) => keys
        ? new[] { (Array.IndexOf(Slots, slot) + 1).ToString() }
        : slot.FuneraryObjectInSlot.Combination.Select(b => b.ToString()).ToArray();
}

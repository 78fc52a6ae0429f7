using System;
using System.Collections;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh player with its own PlayerPrefs file and the Slot scene as example/ builds it, on a machine that has been
/// set up unless said otherwise.
/// </summary>
public sealed class Game : IDisposable
{
    public readonly Logic Logic;
    private readonly string m_Prefs = Path.GetTempFileName();

    public Game(bool machineSet = true)
    {
        Engine.Reset();
        File.Delete(m_Prefs);
        PlayerPrefs.path = m_Prefs;
        if (machineSet)
            PlayerPrefs.SetInt("IsFirst1231", 0);
        Logic = SlotScene.Build();
    }

    public void Step(int frames = 1)
    {
        for (int i = 0; i < frames; i++)
            Engine.Step(Program.FrameTime);
    }

    /// <summary>
    /// Steps until the condition holds; false if it doesn't within the frames given. With realTime, each frame
    /// leaves a millisecond to the real requests that the game waits on.
    /// </summary>
    public bool StepUntil(Func<bool> condition, int frames = 30 * 120, bool realTime = false)
    {
        for (int i = 0; i < frames; i++)
        {
            if (condition())
                return true;
            Step();
            if (realTime)
                Thread.Sleep(1);
        }
        return condition();
    }

    /// <summary>Runs a coroutine on Logic, as the game's own calls do, to its end.</summary>
    public void Run(IEnumerator routine)
    {
        bool done = false;
        Logic.StartCoroutine(Track(routine, () => done = true));
        Assert.True(StepUntil(() => done, realTime: true), "the coroutine did not end");
    }

    private static IEnumerator Track(IEnumerator routine, Action done)
    {
        yield return routine;
        done();
    }

    public void SetRow(int row, params SlotType[] types)
    {
        for (int reel = 0; reel < types.Length; reel++)
            Logic.m_Slots[reel].m_Item[row].SetInfo(SlotSetter.Instance.GetTypeInfo(types[reel]));
    }

    public void Dispose()
    {
        File.Delete(m_Prefs);
    }
}

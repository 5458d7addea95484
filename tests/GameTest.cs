using UnityEngine;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene on the engine stand-in.</summary>
public abstract class GameTest
{
    protected const float Frame = 1 / 30f;

    protected GameTest() { Host.Reset(); }

    /// <summary>Runs frames of 1/30 s for about that many seconds.</summary>
    protected static void Play(float seconds)
    {
        for (float t = 0; t < seconds - 0.001f; t += Frame) Host.Step(Frame);
    }
}

using UnityEngine;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew on an empty engine stand-in, and plays it through the host's own input
/// lines and scenes (example/), as a player would.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        CoinCollection.HowMuchScore = 0;
        EnemyLockOn.NearestEnemy = null;
        CollisionWithCar.GoatIsCollidedWithCar = false;
        ThidPersonExampleController.MovingTowardsTheLockOnTarget = false;
        MenuButtons.Music1 = MenuButtons.Sound = true;
    }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Program.Apply(line);
    }

    /// <summary>Opens "Level" in play view ("Menu" 1) or in menu view ("Menu" 0).</summary>
    protected static void OpenLevel(int menu)
    {
        PlayerPrefs.SetInt("Menu", menu);
        Do("load Level");
    }

    protected static Transform Goat { get { return Scenes.Goat.transform; } }
    protected static Animation GoatAnimation { get { return Scenes.Goat.GetComponentInChildren<Animation>(); } }

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance)
    {
        Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", got " + actual);
    }
}

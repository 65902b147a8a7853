using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene at time 0 with no saved values.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Random.InitState(1);
    }

    /// <summary>A plain object with a 2 by 4 trigger box that scripts touch by its tag.</summary>
    protected static GameObject Toucher(string name, string tag, float x)
    {
        var go = Level.Make(name, tag, null, x);
        Level.Box<Collider2D>(go, 2, 4);
        return go;
    }
}

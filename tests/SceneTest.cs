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

    /// <summary>An object with the given components, as a scene would hold it.</summary>
    protected static GameObject Make(string name, string tag = "Untagged", Transform parent = null, float x = 0)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.position = new Vector3(x, 0, 0);
        return go;
    }

    protected static T Add<T>(string name, string tag = "Untagged", float x = 0) where T : Component, new() =>
        Make(name, tag, null, x).AddComponent<T>();

    protected static GameObject Hidden(string name)
    {
        var go = Make(name);
        go.SetActive(false);
        return go;
    }

    protected static UnityEngine.UI.Text Label(string name) => Add<UnityEngine.UI.Text>(name);
}

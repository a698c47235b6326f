using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts from an empty scene at time 0; the engine's state is shared, so tests run one
/// at a time.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        Engine.Clear();
    }

    public void Dispose()
    {
        Engine.Clear();
    }

    protected static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(deltaTime);
        }
    }

    protected static T New<T>(string name, float x = 0, float y = 0) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        return go.AddComponent<T>();
    }

    /// <summary>An inactive object to copy from, as a prefab asset would be.</summary>
    protected static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }

    /// <summary>The player with its data, and the fight UI's texts and panels (its bars stay still).</summary>
    protected static PlayerDate NewPlayer(float x, float y)
    {
        Player player = New<Player>("Player", x, y);
        player.player_l = player.gameObject;
        player.shield_ef = Prefab("shield_ef");
        player.shield_ef_ahead = Prefab("shield_ef_ahead");
        UiControl ui = New<UiControl>("UiControl");
        ui.enabled = false;
        ui.t_player = New<UnityEngine.UI.Text>("t_player");
        ui.t_monster = New<UnityEngine.UI.Text>("t_monster");
        ui.winUi = Prefab("winUi");
        ui.lostUi = Prefab("lostUi");
        return player.gameObject.AddComponent<PlayerDate>();
    }

    protected static int Count<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>().Length;

    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"expected {expected}, got {actual}");
    }
}

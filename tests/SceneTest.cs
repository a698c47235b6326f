using System;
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

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"expected {expected}, got {actual}");
    }
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts from an empty engine: no objects, time zero, and PlayerPrefs in a file of its own.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string prefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected EngineTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefsPath);
        EngineLoop.Reset();
        Resources.Clear();
        PlayerPrefs.Reload();
        PlayerPrefs.DeleteAll();
    }

    public virtual void Dispose() => File.Delete(prefsPath);

    protected static void Set(object target, string field, object value) => GamePlayScene.Set(target, field, value);

    protected static T Get<T>(object target, string field) =>
        (T)target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(target);

    /// <summary>An active object with one component, its fields set before Awake as a scene load does.</summary>
    protected static T Add<T>(string name, Action<T> setUp = null, Transform parent = null) where T : Component
    {
        var go = GamePlayScene.Make(name, parent);
        var component = go.AddComponent<T>();
        setUp?.Invoke(component);
        go.SetActive(true);
        return component;
    }
}

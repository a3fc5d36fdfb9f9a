using System;
using System.IO;
using System.Reflection;
using GssAdSdk;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new run: no scene, saved values, match state or ad SDK state left over.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Clear();
        Host.log = TextWriter.Null;
        foreach (FieldInfo field in typeof(GlobalScripts).GetFields(BindingFlags.Public | BindingFlags.Static))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        GlobalScripts.soundBool = true;
        GlobalScripts.Start_splash = true;
        TenlogixAds.tenlogixAdsSdk_initialized = false;
    }

    /// <summary>The level scene with its brief over.</summary>
    protected static GameUI Playing(int level, params string[] vehicleTags)
    {
        GlobalScripts.CurrLevelIndex = level;
        GameUI game = Scenes.Level(vehicleTags);
        Host.Seconds(30.2f);
        return game;
    }
}

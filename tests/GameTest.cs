using System.IO;
using System.Linq;
using System.Reflection;
using GssAdSdk;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new run: no scene, saved values, match state or ad SDK state left over.</summary>
public abstract class GameTest
{
    static readonly FieldInfo[] matchState = typeof(GlobalScripts).GetFields(BindingFlags.Public | BindingFlags.Static);
    static readonly object[] startValues = matchState.Select(field => field.GetValue(null)).ToArray();

    protected GameTest()
    {
        Host.Clear();
        Host.log = TextWriter.Null;
        for (int i = 0; i < matchState.Length; i++) matchState[i].SetValue(null, startValues[i]);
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

/*
 * Unit tests that drive the plugin through the stub host. Each test builds a root object holding
 * the scanner, with an inactive x-ray child, and loads the plugin from a config file. It then runs
 * frames by setting the pressed key and sending Update to the root, and checks whether the x-ray
 * object ends up active.
 */
using BepInEx;
using Gear;
using Solrelix.MapperTracker;
using System.IO;
using UnityEngine;
using Xunit;

public class PluginTests
{
    private EnemyScanner scanner;
    private GameObject xRays;

    public PluginTests()
    {
        Load();
        var root = new GameObject();
        xRays = new GameObject(root) { active = false };
        xRays.AddComponent<XRays>();
        scanner = root.AddComponent<EnemyScanner>();
        scanner.Owner = new PlayerAgent { Owner = new Player { IsLocal = true } };
    }

    /// <summary>
    /// Overwrites the config file with the given text before loading, so an empty string leaves
    /// every setting at its default, and returns the file as the plugin rewrote it.
    /// </summary>
    private static string Load(string config = "")
    {
        var path = Directory.CreateDirectory(Paths.ConfigPath).FullName + "/Solrelix.MapperTracker.cfg";
        File.WriteAllText(path, config);
        new EntryPoint().Load();
        return File.ReadAllText(path);
    }

    private bool Frame(KeyCode key)
    {
        Input.KeyDown = key;
        scanner.gameObject.SendMessage("Update");
        return xRays.active;
    }

    [Fact]
    public void LoadWritesDefaultKey() => Assert.Contains("[General Settings]\n# Key to toggle XRays.\nKey = X", Load());

    [Fact]
    public void KeyFromConfigToggles()
    {
        Load("[General Settings]\nKey = C");
        scanner.OnWield();
        Assert.False(Frame(KeyCode.X));
        Assert.True(Frame(KeyCode.C));
    }

    [Fact]
    public void WieldAddsOneActivatorToLocalScannerOnly()
    {
        scanner.Owner.Owner.IsLocal = false;
        scanner.OnWield();
        Assert.Null(scanner.gameObject.GetComponent<MapperTrackerActivator>());
        scanner.Owner.Owner.IsLocal = true;
        scanner.OnWield();
        var activator = scanner.gameObject.GetComponent<MapperTrackerActivator>();
        scanner.OnWield();
        // The third wield must not add a new component: the one added by the second wield stays
        // the static Instance.
        Assert.Same(activator, MapperTrackerActivator.Instance);
    }

    [Fact]
    public void KeyTogglesXRayWhileWieldedUntilUnwield()
    {
        // Instance is static and keeps its value from earlier tests, so it is cleared first.
        MapperTrackerActivator.Instance = null;
        scanner.OnUnWield();
        Assert.False(Frame(KeyCode.X));
        scanner.OnWield();
        Assert.True(Frame(KeyCode.X));
        Assert.True(Frame(KeyCode.C));
        Assert.False(Frame(KeyCode.X));
        Assert.True(Frame(KeyCode.X));
        scanner.OnUnWield();
        Assert.False(Frame(KeyCode.None));
        scanner.OnWield();
        // After unwielding, wielding again starts with the x-ray off.
        Assert.False(Frame(KeyCode.None));
    }
}

/*
 * Loads the toggle key from a dedicated config file, registers the activator type with IL2CPP and
 * applies the Harmony patches that attach it.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using Il2CppInterop.Runtime.Injection;
using System.IO;
using UnityEngine;

namespace Solrelix.MapperTracker
{
    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.VERSION)]
    public class EntryPoint : BasePlugin
    {
        private ConfigFile configFile;
        internal ConfigEntry<KeyCode> key { get; set; }

        public EntryPoint()
        {
            configFile = new ConfigFile(Path.Combine(Paths.ConfigPath, "Solrelix.MapperTracker.cfg"), true);
        }

        public override void Load()
        {
            // Set first, because each activator reads the key through this instance in its Awake.
            Instance = this;
            key = configFile.Bind<KeyCode>("General Settings", "Key", KeyCode.X, "Key to toggle XRays.");
            // Registration comes before patching because the wield postfix adds this type as a
            // component.
            ClassInjector.RegisterTypeInIl2Cpp<MapperTrackerActivator>();
            new Harmony(PluginInfo.PLUGIN_GUID).PatchAll();

            Logs.LogMessage("OK");
        }

        public static EntryPoint Instance;
    }
}

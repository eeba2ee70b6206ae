// Stand-in for BepInEx, the plugin loader that runs this mod inside the game: only the members the project calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour
    {
        protected ManualLogSource Logger { get; }

        protected BaseUnityPlugin()
        {
            Logger = new ManualLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
        }
    }

    public class BepInPlugin : Attribute
    {
        public string Name { get; }

        /// <summary>
        /// This stub drops GUID and Version; BepInEx's attribute keeps them.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.Name = Name;
        }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency = 1, SoftDependency = 2
        }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags)
        {
        }
    }

    public class PluginInfo
    {
    }

    public static class Paths
    {
        /// <summary>
        /// This stub returns the program's own folder, where BepInEx gives its plugins folder.
        /// </summary>
        public static string PluginPath => AppContext.BaseDirectory;
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static Dictionary<string, PluginInfo> PluginInfos = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public string SourceName { get; }

        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public void LogInfo(object data)
        {
            Console.WriteLine($"[Info   :{SourceName}] {data}");
        }
    }
}

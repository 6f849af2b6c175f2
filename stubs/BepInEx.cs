// Stand-in for BepInEx, the mod loader: only the members that src/Plugin.cs uses. It is not the
// loader; a host (example/) creates the plug-in and calls its Awake.
using System;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.Name = Name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency = 1
        }

        public BepInDependency(string DependencyGUID, DependencyFlags Flags)
        {
        }
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin plugin = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Logger = new LogSource(plugin.Name);
            // The loader sets the location to the plug-in's own DLL.
            Info = new PluginInfo(GetType().Assembly.Location);
        }

        protected LogSource Logger { get; }

        protected PluginInfo Info { get; }
    }

    public class PluginInfo
    {
        public PluginInfo(string location)
        {
            Location = location;
        }

        public string Location { get; }
    }

    public class LogSource
    {
        private readonly string source;

        public LogSource(string source)
        {
            this.source = source;
        }

        public void LogInfo(object data)
        {
            Console.WriteLine("[Info: " + source + "] " + data);
        }
    }
}

// Stand-ins for BepInEx, the mod loader: the plug-in attribute and base class (its Config is
// <Paths.ConfigPath>/<GUID>.cfg), the paths, the main-thread helper, and log sources on the console.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx {
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute {
        /// <summary>
        /// Name and Version are dropped in this stub; BepInEx's attribute keeps both as properties,
        /// with Version as a System.Version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) {
            this.GUID = GUID;
        }

        public string GUID { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour {
        protected BaseUnityPlugin() {
            string guid = GetType().GetCustomAttribute<BepInPlugin>().GUID;
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, guid + ".cfg"));
        }

        public ConfigFile Config { get; }
    }

    public static class Paths {
        public static string ConfigPath { get; set; } = Path.GetFullPath(Path.Combine("BepInEx", "config"));
    }

    /// <summary>Hands calls from other threads to the engine's main thread, which runs them on its next step.</summary>
    public sealed class ThreadingHelper : ISynchronizeInvoke {
        public static ISynchronizeInvoke SynchronizingObject { get; } = new ThreadingHelper();

        /// <summary>
        /// True on every thread here, the main thread included; BepInEx's helper answers true only
        /// off the main thread.
        /// </summary>
        public bool InvokeRequired => true;

        public IAsyncResult BeginInvoke(Delegate method, object[] args) {
            TaskCompletionSource<object> result = new();
            UnityEngine.Time.s_mainThread.Enqueue(() => result.SetResult(method.DynamicInvoke(args)));
            return result.Task;
        }

        public object EndInvoke(IAsyncResult result) => ((Task<object>)result).Result;

        public object Invoke(Delegate method, object[] args) => EndInvoke(BeginInvoke(method, args));
    }
}

namespace BepInEx.Logging {
    public static class Logger {
        public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName);
    }

    public class ManualLogSource {
        public ManualLogSource(string sourceName) {
            SourceName = sourceName;
        }

        public string SourceName { get; }

        public void LogDebug(object data) => Log("Debug", data);

        public void LogError(object data) => Log("Error", data);

        private void Log(string level, object data) => Console.WriteLine($"[{level,-7}:{SourceName,10}] {data}");
    }
}

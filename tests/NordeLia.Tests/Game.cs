using System;
using System.IO;
using System.Linq;
using System.Threading;
using BepInEx;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The host's scene, clock and console are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NordeLia.Tests {
    // The host's part in the tests: BepInEx loading the plug-in, the game starting its scene, the
    // engine stepping.
    internal static class Game {
        static Game() {
            Paths.ConfigPath = Path.Combine(AppContext.BaseDirectory, "BepInEx", "config");
        }

        public static string ConfigFile => Path.Combine(Paths.ConfigPath, "galdatia.NordeLia.cfg");

        public static AssetBundle Bundle => ItemManager.PrefabManager.RegisterAssetBundle("mar_lanrelix_pets");

        /// <summary>An empty scene, the config file given (none by default), then the plug-in as BepInEx loads it.</summary>
        public static NordeLiaPlugin StartPlugin(string config = null) {
            StartNetwork();
            Directory.CreateDirectory(Paths.ConfigPath);
            if (config == null) {
                File.Delete(ConfigFile);
            }
            else {
                File.WriteAllText(ConfigFile, config);
            }
            return new GameObject("BepInEx_Manager").AddComponent<NordeLiaPlugin>();
        }

        /// <summary>An empty scene with the network session in it.</summary>
        public static void StartNetwork() {
            foreach (Transform transform in Object.FindObjectsOfType<Transform>()) {
                Object.Destroy(transform.gameObject);
            }
            new GameObject("_ZNet").AddComponent<ZNet>();
        }

        /// <summary>The game's scene start: ObjectDB, then ZNetScene, holding the vanilla content given.</summary>
        public static void StartScene(string[] items, string[] creatures) {
            GameObject main = new("_GameMain");
            main.SetActive(false);
            ObjectDB objectDB = main.AddComponent<ObjectDB>();
            ZNetScene scene = main.AddComponent<ZNetScene>();
            foreach (string name in items) {
                GameObject item = new(name);
                item.AddComponent<ItemDrop>();
                objectDB.m_items.Add(item);
                scene.m_prefabs.Add(item);
            }
            scene.m_prefabs.AddRange(creatures.Select(name => new GameObject(name)));
            Localization.instance.SetupLanguage("English");
            main.SetActive(true);
        }

        /// <summary>A component that the prefab carries, put on it where the blank prefab lacks it.</summary>
        public static T Carry<T>(this GameObject prefab) where T : Component => prefab.GetComponent<T>() ?? prefab.AddComponent<T>();

        public static EffectList Effect(string prefabName) => new() { m_effectPrefabs = new[] { new EffectList.EffectData { m_prefab = Bundle.LoadAsset<GameObject>(prefabName) } } };

        public static GameObject[] Find(string name) => Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(o => o.name == name).ToArray();

        public static void Step(int seconds) {
            for (int i = 0; i < seconds; i++) {
                Time.Step(1f);
            }
        }

        /// <summary>Steps the engine until the condition holds, for work that another thread hands to the main thread.</summary>
        public static bool StepUntil(Func<bool> condition, int steps = 100) {
            for (int i = 0; i < steps && !condition(); i++) {
                Thread.Sleep(50);
                Time.Step(0.05f);
            }
            return condition();
        }
    }

    /// <summary>What is written to the console while it lives.</summary>
    internal sealed class ConsoleLog : IDisposable {
        private readonly TextWriter m_console = Console.Out;
        private readonly StringWriter m_writer = new();

        public ConsoleLog() {
            Console.SetOut(m_writer);
        }

        public string Text => m_writer.ToString();

        public void Dispose() => Console.SetOut(m_console);
    }
}

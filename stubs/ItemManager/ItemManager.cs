// Replacement for the ItemManager source library, which a real build merges into the mod's DLL. At
// scene start each item's prefab is put in ObjectDB and ZNetScene with its translated name and
// description, dropped by the creatures that DropsFrom names, with the config entries that
// Configurable asks for in the plug-in's own config file. CreatureManager shares PrefabManager and
// LocalizeKey.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ItemManager {
    [Flags]
    public enum Configurability {
        Disabled = 0,
        Stats = 1,
        Drop = 2,
        Full = Stats | Drop,
    }

    public class Item {
        // By prefab name, so a plug-in that starts again replaces its items instead of adding them twice.
        internal static readonly Dictionary<string, Item> registeredItems = new();

        public readonly GameObject Prefab;
        public readonly LocalizeKey Name;
        public readonly LocalizeKey Description;
        public readonly DropTargets DropsFrom = new();
        public Configurability Configurable = Configurability.Full;

        static Item() {
            Harmony harmony = new("NordeLia.ItemManager.Item");
            harmony.Patch(AccessTools.DeclaredMethod(typeof(ObjectDB), "Awake"), prefix: new HarmonyMethod(typeof(Item), nameof(AddToObjectDB)));
            harmony.Patch(AccessTools.DeclaredMethod(typeof(ZNetScene), "Awake"), postfix: new HarmonyMethod(typeof(Item), nameof(AddDrops)));
        }

        public Item(string assetBundleFileName, string prefabName) {
            Prefab = PrefabManager.RegisterPrefab(assetBundleFileName, prefabName);
            Name = new LocalizeKey("item_" + prefabName.ToLowerInvariant());
            Description = new LocalizeKey(Name.Key + "_description");
            registeredItems[prefabName] = this;
        }

        private static void AddToObjectDB(ObjectDB __instance) {
            foreach (Item item in registeredItems.Values) {
                ItemDrop itemDrop = item.Prefab.GetComponent<ItemDrop>();
                if (itemDrop != null) {
                    ItemDrop.SharedData shared = itemDrop.m_itemData.m_shared;
                    shared.m_name = "$" + item.Name.Key;
                    shared.m_description = "$" + item.Description.Key;
                    shared.m_weight = PrefabManager.Setting(item.Prefab.name, "Weight", shared.m_weight, (item.Configurable & Configurability.Stats) != 0)();
                }
                __instance.m_items.Add(item.Prefab);
            }
        }

        private static void AddDrops(ZNetScene __instance) {
            foreach (Item item in registeredItems.Values) {
                bool configurable = (item.Configurable & Configurability.Drop) != 0;
                foreach ((string creatureName, float chance, int min, int max) in item.DropsFrom.m_drops) {
                    GameObject creature = __instance.GetPrefab(creatureName);
                    if (creature == null) {
                        Debug.LogWarning($"[ItemManager] {creatureName} is not in the scene, so it does not drop {item.Prefab.name}.");
                        continue;
                    }
                    CharacterDrop characterDrop = creature.GetComponent<CharacterDrop>() ?? creature.AddComponent<CharacterDrop>();
                    characterDrop.m_drops.RemoveAll(drop => drop.m_prefab == item.Prefab);
                    characterDrop.m_drops.Add(new CharacterDrop.Drop {
                        m_prefab = item.Prefab,
                        m_chance = PrefabManager.Setting(item.Prefab.name, $"Drop chance from {creatureName}", chance, configurable)(),
                        m_amountMin = PrefabManager.Setting(item.Prefab.name, $"Drop min from {creatureName}", min, configurable)(),
                        m_amountMax = PrefabManager.Setting(item.Prefab.name, $"Drop max from {creatureName}", max, configurable)(),
                    });
                }
            }
        }
    }

    public class DropTargets {
        internal readonly List<(string Creature, float Chance, int Min, int Max)> m_drops = new();

        /// <summary>The chance is a fraction: 0.01 drops the item on one death in a hundred.</summary>
        public void Add(string creatureName, float chance, int min, int max) => m_drops.Add((creatureName, chance, min, max));
    }

    /// <summary>
    /// A text under a `$` token, in English and Brazilian Portuguese. The selected language's text goes
    /// to the game's Localization, English where the language has none.
    /// </summary>
    public class LocalizeKey {
        private static readonly Dictionary<string, LocalizeKey> keys = new();

        public readonly string Key;
        private readonly Dictionary<string, string> m_texts = new();

        static LocalizeKey() {
            new Harmony("NordeLia.ItemManager.LocalizeKey").Patch(AccessTools.DeclaredMethod(typeof(Localization), nameof(Localization.SetupLanguage)), postfix: new HarmonyMethod(typeof(LocalizeKey), nameof(AddWords)));
        }

        public LocalizeKey(string key) {
            Key = key;
            keys[key] = this;
        }

        public LocalizeKey English(string text) => Text("English", text);

        public LocalizeKey Portuguese_Brazilian(string text) => Text("Portuguese_Brazilian", text);

        private LocalizeKey Text(string language, string text) {
            m_texts[language] = text;
            return this;
        }

        private static void AddWords(Localization __instance, string language) {
            foreach (LocalizeKey key in keys.Values) {
                if (key.m_texts.TryGetValue(language, out string text) || key.m_texts.TryGetValue("English", out text)) {
                    __instance.AddWord(key.Key, text);
                }
            }
        }
    }

    public static class PrefabManager {
        // Prefabs that go into ZNetScene at scene start: items, creatures and the registered effects.
        internal static readonly HashSet<GameObject> registeredPrefabs = new();
        private static readonly Dictionary<string, AssetBundle> bundles = new();

        static PrefabManager() {
            new Harmony("NordeLia.ItemManager.PrefabManager").Patch(AccessTools.DeclaredMethod(typeof(ZNetScene), "Awake"), prefix: new HarmonyMethod(typeof(PrefabManager), nameof(AddToZNetScene)));
        }

        /// <summary>Loads the bundle embedded in the plug-in under this name, once.</summary>
        internal static AssetBundle RegisterAssetBundle(string assetBundleFileName) {
            if (!bundles.TryGetValue(assetBundleFileName, out AssetBundle bundle)) {
                Assembly assembly = typeof(PrefabManager).Assembly;
                string resource = assembly.GetManifestResourceNames().Single(name => name.EndsWith(assetBundleFileName));
                bundles[assetBundleFileName] = bundle = AssetBundle.LoadFromStream(assembly.GetManifestResourceStream(resource));
            }
            return bundle;
        }

        public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName) {
            GameObject prefab = RegisterAssetBundle(assetBundleFileName).LoadAsset<GameObject>(prefabName);
            registeredPrefabs.Add(prefab);
            return prefab;
        }

        /// <summary>
        /// A setting's value: a configurable one lives in an entry of the plug-in's config file, under
        /// the prefab's name, and is read there each time.
        /// </summary>
        internal static Func<T> Setting<T>(string prefabName, string key, T value, bool isConfigurable) {
            if (!isConfigurable) {
                return () => value;
            }
            BaseUnityPlugin plugin = Object.FindObjectsOfType<BaseUnityPlugin>().First(p => p.GetType().Assembly == typeof(PrefabManager).Assembly);
            ConfigEntry<T> entry = plugin.Config.Bind(prefabName, key, value, new ConfigDescription($"{key} of {prefabName}."));
            return () => entry.Value;
        }

        private static void AddToZNetScene(ZNetScene __instance) => __instance.m_prefabs.AddRange(registeredPrefabs);
    }
}

// Replacement for the CreatureManager source library, which a real build merges into the mod's DLL.
// At scene start each creature's prefab is in ZNetScene (through ItemManager's PrefabManager), and its
// settings go to the components that the prefab carries: its name to Character, taming to Tameable,
// food to MonsterAI, health and regeneration to Character, and its drops to CharacterDrop. A setting
// passed isConfigurable lives in an entry of the plug-in's config file. Stars are given by the game's
// spawning, which is not rebuilt, so EnableStars only keeps its setting.
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using ItemManager;
using UnityEngine;
using Object = UnityEngine.Object;

namespace CreatureManager {
    public class Creature {
        // By prefab name, so a plug-in that starts again replaces its creatures instead of adding them twice.
        internal static readonly Dictionary<string, Creature> registeredCreatures = new();

        public readonly GameObject Prefab;
        private readonly LocalizeKey m_name;
        private Func<bool> m_canBeTamed;
        private Func<string> m_foodItems;
        private Func<bool> m_canHaveStars;
        private Func<float> m_health;
        private Func<float> m_regenAllHPTime;

        static Creature() {
            new Harmony("NordeLia.CreatureManager").Patch(AccessTools.DeclaredMethod(typeof(ZNetScene), "Awake"), postfix: new HarmonyMethod(typeof(Creature), nameof(ConfigureAll)));
        }

        public Creature(string assetBundleFileName, string prefabName) {
            Prefab = PrefabManager.RegisterPrefab(assetBundleFileName, prefabName);
            m_name = new LocalizeKey("creature_" + prefabName.ToLowerInvariant());
            registeredCreatures[prefabName] = this;
        }

        /// <summary>Null until ConfigureDrops; then exactly these drops replace the creature's own.</summary>
        public DropList Drops { get; private set; }

        public LocalizeKey Localize() => m_name;

        public void EnableTaming(bool canBeTamed, bool isConfigurable) => m_canBeTamed = Setting("Can be tamed", canBeTamed, isConfigurable);

        /// <summary>A comma-separated list of item prefab names.</summary>
        public void ConfigureFoodItems(string foodItems, bool isConfigurable) => m_foodItems = Setting("Food items", foodItems, isConfigurable);

        public void EnableStars(bool canHaveStars, bool isConfigurable) => m_canHaveStars = Setting("Can have stars", canHaveStars, isConfigurable);

        public void ConfigureHealth(float health, bool isConfigurable) => m_health = Setting("Health", health, isConfigurable);

        public void ConfigureRegenAllHpTime(float seconds, bool isConfigurable) => m_regenAllHPTime = Setting("Regen all HP time", seconds, isConfigurable);

        public void ConfigureDrops() => Drops = new DropList();

        private Func<T> Setting<T>(string key, T value, bool isConfigurable) => PrefabManager.Setting(Prefab.name, key, value, isConfigurable);

        private static void ConfigureAll() {
            foreach (Creature creature in registeredCreatures.Values) {
                creature.Configure();
            }
        }

        private void Configure() {
            Character character = Prefab.GetComponent<Character>();
            if (character != null) {
                character.m_name = "$" + m_name.Key;
                if (m_health != null) character.m_health = m_health();
                if (m_regenAllHPTime != null) character.m_regenAllHPTime = m_regenAllHPTime();
            }
            if (m_canBeTamed != null) {
                bool canBeTamed = m_canBeTamed();
                Tameable tameable = Prefab.GetComponent<Tameable>();
                if (canBeTamed && tameable == null) {
                    Prefab.AddComponent<Tameable>();
                }
                else if (!canBeTamed && tameable != null) {
                    Object.Destroy(tameable);
                }
            }
            MonsterAI monsterAI = Prefab.GetComponent<MonsterAI>();
            if (monsterAI != null && m_foodItems != null) {
                monsterAI.m_consumeItems = m_foodItems().Split(',').Select(name => FindItem(name.Trim())?.GetComponent<ItemDrop>()).Where(food => food != null).ToList();
            }
            if (Drops != null) {
                CharacterDrop characterDrop = Prefab.GetComponent<CharacterDrop>() ?? Prefab.AddComponent<CharacterDrop>();
                characterDrop.m_drops = Drops.Select(drop => new CharacterDrop.Drop {
                    m_prefab = FindItem(drop.Key),
                    m_amountMin = (int)drop.Value.Amount.min,
                    m_amountMax = (int)drop.Value.Amount.max,
                    m_chance = drop.Value.DropChance / 100f,
                }).Where(drop => drop.m_prefab != null).ToList();
            }
        }

        private GameObject FindItem(string name) {
            GameObject item = ObjectDB.instance.GetItemPrefab(name);
            if (item == null) {
                Debug.LogWarning($"[CreatureManager] {name}, named by {Prefab.name}, is not in ObjectDB.");
            }
            return item;
        }
    }

    /// <summary>Drops by item prefab name; indexing a name that is not there yet adds it.</summary>
    public class DropList : Dictionary<string, Drop> {
        public new Drop this[string itemName] => TryGetValue(itemName, out Drop drop) ? drop : base[itemName] = new Drop();
    }

    public class Drop {
        public Range Amount = new(1f, 1f);

        /// <summary>A percentage: 100 drops on every death.</summary>
        public float DropChance = 100f;
    }

    public class Range {
        public readonly float min;
        public readonly float max;

        public Range(float min, float max) {
            this.min = min;
            this.max = max;
        }
    }
}

// Replacement for the ServerSync source library, which a real build merges into the mod's DLL. It keeps
// the config entries that it is given and its locking entry; syncing them with a game server is not
// rebuilt.
using System;
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync {
    public class ConfigSync {
        public readonly string Name;
        public string DisplayName;
        public string CurrentVersion;
        public string MinimumRequiredVersion;
        public bool ModRequired;
        // The synced entries, each with its config entry.
        internal readonly List<object> m_entries = new();
        internal ConfigEntryBase m_lockingEntry;

        public ConfigSync(string name) {
            Name = name;
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry) {
            SyncedConfigEntry<T> synced = new(configEntry);
            m_entries.Add(synced);
            return synced;
        }

        /// <summary>While this entry is true on the server, the synchronized entries follow the server.</summary>
        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig) where T : IConvertible => m_lockingEntry = lockingConfig;
    }

    public class SyncedConfigEntry<T> {
        public readonly ConfigEntry<T> SourceConfig;
        public bool SynchronizedConfig = true;

        public SyncedConfigEntry(ConfigEntry<T> sourceConfig) {
            SourceConfig = sourceConfig;
        }
    }
}

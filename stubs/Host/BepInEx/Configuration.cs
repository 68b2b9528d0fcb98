// Stand-ins for BepInEx.Configuration: a config file of sections and `Key = Value` lines. Binding an
// entry takes the value already in the file and writes the file; Reload re-reads and converts; Save
// writes every entry, and keeps the values of entries that are not bound yet.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BepInEx.Configuration {
    public class ConfigFile {
        private readonly string m_path;
        private readonly Dictionary<(string Section, string Key), ConfigEntryBase> m_entries = new();
        private Dictionary<(string Section, string Key), string> m_fileValues = new();

        public ConfigFile(string configPath) {
            m_path = configPath;
            if (File.Exists(m_path)) {
                m_fileValues = Read();
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription) {
            if (m_entries.TryGetValue((section, key), out ConfigEntryBase bound)) {
                return (ConfigEntry<T>)bound;
            }
            ConfigEntry<T> entry = new(defaultValue, configDescription);
            if (m_fileValues.TryGetValue((section, key), out string text)) {
                // A file value that can't convert to T throws here; BepInEx instead logs a warning
                // and keeps the default.
                entry.BoxedValue = FromText(text, typeof(T));
            }
            m_entries[(section, key)] = entry;
            Save();
            return entry;
        }

        /// <summary>Re-reads the file; a value that can't be read as its entry's type throws.</summary>
        public void Reload() {
            m_fileValues = Read();
            foreach (var (definition, entry) in m_entries) {
                if (m_fileValues.TryGetValue(definition, out string text)) {
                    entry.BoxedValue = FromText(text, entry.SettingType);
                }
            }
        }

        public void Save() {
            StringBuilder file = new();
            foreach (string section in m_entries.Keys.Concat(m_fileValues.Keys).Select(d => d.Section).Distinct().OrderBy(s => s, StringComparer.Ordinal)) {
                file.AppendLine($"[{section}]").AppendLine();
                foreach (var (definition, entry) in m_entries.Where(e => e.Key.Section == section)) {
                    // Only the description line goes above each entry in this stub; BepInEx also
                    // writes the setting's type, default value and acceptable values.
                    file.AppendLine($"## {entry.Description.Description}").AppendLine($"{definition.Key} = {ToText(entry.BoxedValue)}").AppendLine();
                }
                foreach (var (definition, text) in m_fileValues.Where(v => v.Key.Section == section && !m_entries.ContainsKey(v.Key))) {
                    file.AppendLine($"{definition.Key} = {text}").AppendLine();
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_path));
            File.WriteAllText(m_path, file.ToString());
        }

        private Dictionary<(string Section, string Key), string> Read() {
            Dictionary<(string, string), string> values = new();
            string section = "";
            foreach (string line in File.ReadAllLines(m_path).Select(l => l.Trim())) {
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    section = line.Substring(1, line.Length - 2);
                }
                else if (!line.StartsWith("#") && line.Contains('=')) {
                    int split = line.IndexOf('=');
                    values[(section, line.Substring(0, split).Trim())] = line.Substring(split + 1).Trim();
                }
            }
            return values;
        }

        private static object FromText(string text, Type type) => Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

        private static string ToText(object value) => value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    public abstract class ConfigEntryBase {
        protected ConfigEntryBase(ConfigDescription description) {
            Description = description;
        }

        public ConfigDescription Description { get; }

        public abstract Type SettingType { get; }

        public abstract object BoxedValue { get; set; }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase {
        public ConfigEntry(T defaultValue, ConfigDescription description) : base(description) {
            Value = defaultValue;
        }

        /// <summary>
        /// The setter only stores the value; in BepInEx it also clamps it to AcceptableValues,
        /// raises SettingChanged and saves the file when SaveOnConfigSet is on.
        /// </summary>
        public T Value { get; set; }

        public override Type SettingType => typeof(T);

        public override object BoxedValue {
            get => Value;
            set => Value = (T)value;
        }
    }

    public class ConfigDescription {
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags) {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }

        public string Description { get; }

        public AcceptableValueBase AcceptableValues { get; }

        public object[] Tags { get; }
    }

    public abstract class AcceptableValueBase { }
}

// Stand-ins for the game's EffectList (effect prefabs made at a place) and Localization (the selected
// language's words, looked up by their $ token). The game's own word lists are not included.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class EffectList {
    public EffectData[] m_effectPrefabs = Array.Empty<EffectData>();

    public GameObject[] Create(Vector3 basePos, Quaternion baseRot) {
        return m_effectPrefabs.Select(effect => Object.Instantiate(effect.m_prefab, basePos, baseRot)).ToArray();
    }

    [Serializable]
    public class EffectData {
        public GameObject m_prefab;
    }
}

public class Localization {
    private static Localization s_instance;
    private readonly Dictionary<string, string> m_words = new();

    private Localization() {
        SetupLanguage("English");
    }

    public static Localization instance => s_instance ??= new Localization();

    /// <summary>Selects the language; its words are added after this (mods add theirs here too).</summary>
    public bool SetupLanguage(string language) {
        m_words.Clear();
        return true;
    }

    public void AddWord(string key, string value) => m_words[key] = value;

    public string Localize(string text) => text.StartsWith("$") && m_words.TryGetValue(text.Substring(1), out string word) ? word : text;
}

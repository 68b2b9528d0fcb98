// Stand-ins for the game's creatures: Character (name, health, tamed state, level, death), Tameable,
// MonsterAI (what it eats) and CharacterDrop (what it drops). The AI itself is not rebuilt.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Character : MonoBehaviour {
    public string m_name = "";
    public float m_health = 10f;
    public float m_regenAllHPTime = 3600f;
    public Action m_onDeath;
    private bool m_tamed;
    private int m_level = 1;

    public void SetTamed(bool tamed) => m_tamed = tamed;

    public bool IsTamed() => m_tamed;

    public void SetLevel(int level) => m_level = level;

    public int GetLevel() => m_level;

    /// <summary>Health at zero is death: m_onDeath is raised and the creature is removed.</summary>
    public void SetHealth(float health) {
        if (health > 0f) {
            return;
        }
        m_onDeath?.Invoke();
        Destroy(gameObject);
    }
}

public class Tameable : MonoBehaviour { }

public class MonsterAI : MonoBehaviour {
    public List<ItemDrop> m_consumeItems = new();
}

public class CharacterDrop : MonoBehaviour {
    public List<Drop> m_drops = new();

    [Serializable]
    public class Drop {
        public GameObject m_prefab;
        public int m_amountMin = 1;
        public int m_amountMax = 1;
        public float m_chance = 1f;
    }
}

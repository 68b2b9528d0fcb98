// Stand-ins for the game's ZNetScene (every networked prefab, found by name) and ObjectDB (the item
// prefabs). Both read the prefab lists they hold when they awake, at scene start.
using System.Collections.Generic;
using UnityEngine;

public class ZNetScene : MonoBehaviour {
    public static ZNetScene instance;

    public List<GameObject> m_prefabs = new();
    private readonly Dictionary<string, GameObject> m_namedPrefabs = new();

    private void Awake() {
        instance = this;
        foreach (GameObject prefab in m_prefabs) {
            m_namedPrefabs[prefab.name] = prefab;
        }
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name, out GameObject prefab) ? prefab : null;
}

public class ObjectDB : MonoBehaviour {
    public static ObjectDB instance;

    public List<GameObject> m_items = new();

    private void Awake() {
        instance = this;
    }

    public GameObject GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

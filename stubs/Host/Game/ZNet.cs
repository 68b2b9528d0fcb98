// Stand-ins for the game's network layer: ZNet (the session, whose time is the engine clock), ZDOMan
// (the shared objects), ZDO (one object's values by key, and its owner) and ZNetView (a ZDO per live
// object). This peer is the only one; a ZDO handed to another owner is no longer this peer's.
using System.Collections.Generic;
using UnityEngine;

public class ZNet : MonoBehaviour {
    public static ZNet instance;

    private void Awake() {
        instance = this;
        _ = new ZDOMan();
    }

    public double GetTimeSeconds() => Time.time;
}

public class ZDOMan {
    private const long SessionID = 1;

    // The stand-in has no world grid: one sector holds every ZDO.
    public List<ZDO>[] m_objectsBySector = { new() };

    public ZDOMan() {
        instance = this;
    }

    public static ZDOMan instance { get; private set; }

    public static long GetSessionID() => SessionID;

    internal ZDO CreateNewZDO(string prefabName) {
        ZDO zdo = new(prefabName.GetHashCode(), SessionID);
        m_objectsBySector[0].Add(zdo);
        return zdo;
    }

    internal void DestroyZDO(ZDO zdo) => m_objectsBySector[0].Remove(zdo);
}

public class ZDO {
    private readonly Dictionary<string, float> m_floats = new();
    private readonly int m_prefab;
    private long m_owner;

    public ZDO(int prefab, long owner) {
        m_prefab = prefab;
        m_owner = owner;
    }

    public float GetFloat(string name, float defaultValue = 0f) => m_floats.TryGetValue(name, out float value) ? value : defaultValue;

    public void Set(string name, float value) => m_floats[name] = value;

    public int GetPrefab() => m_prefab;

    public bool IsOwner() => m_owner == ZDOMan.GetSessionID();

    public void SetOwner(long uid) => m_owner = uid;
}

public class ZNetView : MonoBehaviour {
    private ZDO m_zdo;

    private void Awake() {
        if (ZDOMan.instance != null) {
            m_zdo = ZDOMan.instance.CreateNewZDO(gameObject.name.Replace("(Clone)", ""));
        }
    }

    public bool IsValid() => m_zdo != null;

    public ZDO GetZDO() => m_zdo;

    public bool IsOwner() => m_zdo != null && m_zdo.IsOwner();

    public void Destroy() {
        ZDOMan.instance.DestroyZDO(m_zdo);
        m_zdo = null;
        Object.Destroy(gameObject);
    }
}

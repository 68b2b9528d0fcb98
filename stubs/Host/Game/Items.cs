// Stand-ins for the game's items and containers: ItemDrop (an item lying in the world, with its own
// item data and the shared data of its kind), Container and Inventory, and the Hoverable interface.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface Hoverable {
    string GetHoverText();
    string GetHoverName();
}

public class ItemDrop : MonoBehaviour {
    public ItemData m_itemData = new();

    public string GetHoverText() => $"{GetHoverName()} x{m_itemData.m_stack}";

    public string GetHoverName() => Localization.instance.Localize(m_itemData.m_shared.m_name);

    [Serializable]
    public class ItemData {
        public int m_stack = 1;
        public int m_quality = 1;
        public SharedData m_shared = new();
    }

    [Serializable]
    public class SharedData {
        public string m_name = "";
        public string m_description = "";
        public float m_weight = 1f;
    }
}

public class Container : MonoBehaviour {
    public GameObject m_destroyedLootPrefab;
    private Inventory m_inventory;

    private void Awake() {
        m_inventory = new Inventory();
    }

    public Inventory GetInventory() => m_inventory;
}

public class Inventory {
    private readonly List<ItemDrop.ItemData> m_inventory = new();

    public void AddItem(ItemDrop.ItemData item) => m_inventory.Add(item);

    public int NrOfItems() => m_inventory.Count;

    public void MoveAll(Inventory fromInventory) {
        m_inventory.AddRange(fromInventory.m_inventory);
        fromInventory.m_inventory.Clear();
    }

    public void RemoveAll() => m_inventory.Clear();
}

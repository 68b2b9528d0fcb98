using System.Collections.Generic;
using UnityEngine;

namespace NordeLia {
    // What CatSpawner and DogSpawner share: a gift box lying alone on the ground opens after
    // m_spawnTime into a random tamed pet. It is no grow/spawner component of its own, so the check in
    // FarmHeimCageGrow and OdinMounts_EggGrow counts one per box.
    public abstract class GiftBoxSpawner : MonoBehaviour {
        /// <summary>
        /// ZDO key holding the network time, in seconds, when the wait began. 0 means not waiting.
        /// </summary>
        private const string SpawnStartKey = "GiftBoxSpawner_spawnStart";

        [Header("Box Settings")]
        public float m_spawnTime = 5f;
        public List<GameObject> m_spawnPrefabs = new();
        public EffectList m_spawnEffect;

        public float m_updateInterval = 1f;

        private ZNetView m_nview;
        private ItemDrop m_item;

        private void Start() {
            m_nview = GetComponent<ZNetView>();
            m_item = GetComponent<ItemDrop>();

            if (m_nview == null || !m_nview.IsValid() || m_item == null) {
                Debug.LogWarning("[NordeLia] A gift box requires a valid ZNetView and an ItemDrop on the same prefab.");
                enabled = false;
                return;
            }

            float interval = Mathf.Max(0.1f, m_updateInterval);
            InvokeRepeating(nameof(UpdateBox), interval, interval);
        }

        private void UpdateBox() {
            // Only the owner opens the box, so exactly one pet appears.
            if (!m_nview.IsValid() || !m_nview.IsOwner() || ZNet.instance == null) {
                return;
            }

            // A stacked box waits, and lying alone again starts the full wait.
            if (!CanSpawn()) {
                m_nview.GetZDO().Set(SpawnStartKey, 0f);
                return;
            }

            float spawnStartTime = m_nview.GetZDO().GetFloat(SpawnStartKey);
            if (spawnStartTime <= 0f) {
                m_nview.GetZDO().Set(SpawnStartKey, (float)ZNet.instance.GetTimeSeconds());
            }
            else if (ZNet.instance.GetTimeSeconds() > spawnStartTime + m_spawnTime) {
                SpawnPetAndDestroyBox();
            }
        }

        private void SpawnPetAndDestroyBox() {
            if (m_spawnPrefabs == null || m_spawnPrefabs.Count == 0) {
                Debug.LogWarning("[NordeLia] No prefabs set for this gift box.");
                m_nview.Destroy();
                return;
            }

            GameObject pet = Instantiate(m_spawnPrefabs[Random.Range(0, m_spawnPrefabs.Count)], transform.position, transform.rotation);

            if (m_spawnEffect != null) {
                m_spawnEffect.Create(transform.position, transform.rotation);
            }

            Character character = pet.GetComponent<Character>();
            if (character != null) {
                character.SetTamed(true);
            }

            m_nview.Destroy();
        }

        private bool CanSpawn() {
            return m_item.m_itemData != null && m_item.m_itemData.m_stack <= 1;
        }
    }
}

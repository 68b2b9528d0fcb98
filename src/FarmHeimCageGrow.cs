/*
 * Turns a single dropped cage item into a creature after a countdown stored in the object's ZDO,
 * so every client and any later owner see the same start time. Start checks the required
 * components, then schedules UpdateCage to run repeatedly. On each tick, UpdateCage reads the
 * stored start time, and only the owner starts, resets or finishes the countdown. Every path
 * through it refreshes which of two visual objects is active. When the countdown passes
 * m_spawnTime, SpawnCreatureAndDestroyCage picks a random prefab, applies the tame state and the
 * item's quality as level, and destroys the networked cage.
 */
using System.Collections.Generic;
using UnityEngine;

namespace NordeLia {
    // Add a script for when you want a cage to grow into a creature.
    public class FarmHeimCageGrow : MonoBehaviour {
        /// <summary>
        /// ZDO float holding the network time the countdown began; zero or missing means no
        /// countdown is running.
        /// </summary>
        private const string SpawnStartKey = "FarmHeimCageGrow_spawnStart";

        [Header("Cage Settings")]
        public float m_spawnTime = 5f;
        public List<GameObject> m_spawnPrefabs = new();
        public EffectList m_spawnEffect;
        public bool m_tamed = true;

        [Header("Visuals & Performance")]
        public GameObject m_spawningObject;
        public GameObject m_idleObject;
        /// <summary>
        /// Seconds between UpdateCage ticks; Start clamps it to at least 0.1, so 0 becomes 0.1.
        /// </summary>
        public float m_updateInterval = 1f;

        private ZNetView m_nview;
        private ItemDrop m_item;

        private void Start() {
            m_nview = GetComponent<ZNetView>();
            m_item = GetComponent<ItemDrop>();

            WarnIfMultipleGrowComponents();

            if (m_nview == null || !m_nview.IsValid() || m_nview.GetZDO() == null) {
                Debug.LogWarning("[FarmHeim] FarmHeimCageGrow requires a valid ZNetView with ZDO.");
                enabled = false;
                return;
            }

            if (m_item == null) {
                Debug.LogWarning("[FarmHeim] FarmHeimCageGrow requires an ItemDrop on the same prefab.");
                enabled = false;
                return;
            }

            // Keep the repeating update, but don't depend on it for per-frame environment changes.
            float interval = Mathf.Max(0.1f, m_updateInterval);
            // The first call waits a random time between one and one and a half intervals, which
            // spreads the ticks of cages loaded together across frames; with interval 1 the first
            // tick comes 1 to 1.5 seconds after Start.
            InvokeRepeating(nameof(UpdateCage), Random.Range(interval, interval * 1.5f), interval);

            // Initialize visuals immediately (so the correct object shows right after load).
            UpdateVisuals(m_nview.GetZDO().GetFloat(SpawnStartKey));
        }

        private void WarnIfMultipleGrowComponents() {
            int count = 0;
            if (GetComponent<CatSpawner>() != null) count++;
            if (GetComponent<DogSpawner>() != null) count++;
            if (GetComponent<OdinMounts_EggGrow>() != null) count++;
            // The component counts itself here, so the count is at least one and the warning only
            // fires when another listed component is also present.
            if (GetComponent<FarmHeimCageGrow>() != null) count++;

            if (count > 1) {
                Debug.LogWarning("[FarmHeim] More than one grow/spawner component was found on this prefab. Use only one: CatSpawner, DogSpawner, OdinMounts_EggGrow, or FarmHeimCageGrow.");
            }
        }

        private void UpdateCage() {
            if (m_nview == null || !m_nview.IsValid() || m_nview.GetZDO() == null || m_item == null || m_item.m_itemData == null) {
                return;
            }

            float spawnStartTime = m_nview.GetZDO().GetFloat(SpawnStartKey);

            // Non-owners never write the ZDO; they only mirror the owner's countdown in their
            // visuals.
            if (!m_nview.IsOwner()) {
                UpdateVisuals(spawnStartTime);
                return;
            }

            if (ZNet.instance == null) {
                UpdateVisuals(spawnStartTime);
                return;
            }

            // A stacked cage cannot spawn, and its stored start is cleared, so once it is split
            // back to one the countdown begins again from zero instead of resuming.
            if (m_item.m_itemData.m_stack > 1) {
                if (spawnStartTime > 0f) {
                    spawnStartTime = 0f;
                    m_nview.GetZDO().Set(SpawnStartKey, spawnStartTime);
                }
                UpdateVisuals(spawnStartTime);
                return;
            }

            if (CanSpawn()) {
                if (spawnStartTime <= 0f) {
                    // The start is written only when none is stored, so a new owner after a
                    // handover keeps the existing start time instead of restarting it.
                    spawnStartTime = (float)ZNet.instance.GetTimeSeconds();
                    m_nview.GetZDO().Set(SpawnStartKey, spawnStartTime);
                }
            }
            else {
                spawnStartTime = 0f;
                m_nview.GetZDO().Set(SpawnStartKey, spawnStartTime);
            }

            UpdateVisuals(spawnStartTime);

            // Check if it's time to spawn
            if (spawnStartTime > 0f && ZNet.instance.GetTimeSeconds() > spawnStartTime + m_spawnTime) {
                // Example: with a start of 100 and m_spawnTime 5, the spawn happens on the first
                // tick after network time 105.
                SpawnCreatureAndDestroyCage();
            }
        }

        private void SpawnCreatureAndDestroyCage() {
            if (m_nview == null || !m_nview.IsValid() || !m_nview.IsOwner() || m_item == null || m_item.m_itemData == null) {
                return;
            }

            // Ensure we have a prefab list
            if (m_spawnPrefabs == null || m_spawnPrefabs.Count == 0) {
                Debug.LogWarning("[FarmHeim] No prefabs set for FarmHeimCageGrow.");
                // With nothing to spawn the cage is still destroyed, so it is not retried on every
                // tick.
                m_nview.Destroy();
                return;
            }

            // Determine which baby prefab to spawn
            GameObject prefabToSpawn = m_spawnPrefabs[Random.Range(0, m_spawnPrefabs.Count)];

            if (prefabToSpawn == null) {
                Debug.LogWarning("[FarmHeim] FarmHeimCageGrow selected a null prefab.");
                m_nview.Destroy();
                return;
            }

            // Spawn the creature
            GameObject spawnedCreature = Instantiate(prefabToSpawn, transform.position, transform.rotation);
            Character creatureCharacter = spawnedCreature.GetComponent<Character>();

            // Effects
            if (m_spawnEffect != null) {
                m_spawnEffect.Create(transform.position, transform.rotation);
            }

            // Apply Tame status and Level (Quality)
            if (creatureCharacter != null) {
                creatureCharacter.SetTamed(m_tamed);

                // We use the quality of the cage item to set the creature's starting level
                int quality = m_item.m_itemData.m_quality;
                // Quality 1 leaves the prefab's own level; quality 3 calls SetLevel(3).
                if (quality > 1) {
                    creatureCharacter.SetLevel(quality);
                }
            }

            // Destroy this spawner object so it can't spawn again
            m_nview.Destroy();
        }

        private bool CanSpawn() {
            return m_item != null && m_item.m_itemData != null && m_item.m_itemData.m_stack <= 1;
        }

        private void UpdateVisuals(float spawnStartTime) {
            // A positive start time is the only signal for the spawning look, so the visuals
            // follow the shared ZDO on every client.
            bool isSpawning = spawnStartTime > 0f;

            if (m_spawningObject != null) {
                m_spawningObject.SetActive(isSpawning);
            }

            if (m_idleObject != null) {
                m_idleObject.SetActive(!isSpawning);
            }
        }
    }
}

/*
 * Hatches a single dropped egg item into a creature once it has lain unstacked for m_growTime
 * seconds, sharing the start time through the object's ZDO. Awake validates the components, loads
 * the growing flag from the ZDO and schedules GrowUpdate. Each update re-reads that flag for every
 * client, while only the owner starts the timer, clears it when the item is stacked, or calls
 * Hatch when time is up. Hatch spawns m_grownPrefab, applies the tame state and quality as level,
 * and destroys the egg; the hover methods pass through to the item.
 */
using UnityEngine;
namespace NordeLia {
    // Put this on an egg prefab to grow into a creature.
    public class OdinMounts_EggGrow : MonoBehaviour, Hoverable {
        /// <summary>
        /// ZDO float holding the network time growth began; zero means not growing, and m_growing
        /// is derived from it.
        /// </summary>
        private const string GrowStartKey = "OdinMounts_EggGrow_growStart";

        public float m_growTime = 2f;

        public GameObject m_grownPrefab;

        public EffectList m_hatchEffect;

        public GameObject m_growingObject;

        public GameObject m_notGrowingObject;

        public bool m_tamed = true;

        /// <summary>
        /// Seconds between GrowUpdate calls, clamped in Awake to at least 0.1; the first call waits
        /// one full interval.
        /// </summary>
        public float m_updateInterval = 2f;

        private ZNetView m_nview;

        private ItemDrop m_item;

        /// <summary>
        /// Cached growth state, read from the ZDO in Awake and on every update. The owner writes the
        /// ZDO only on transitions, so it is written once per start or stop rather than on every update.
        /// </summary>
        private bool m_growing;
        private void Awake() {
            m_nview = GetComponent<ZNetView>();
            m_item = GetComponent<ItemDrop>();
            WarnIfMultipleGrowComponents();
            // Without a valid view the component disables itself without logging, unlike the
            // missing-item case below.
            if (m_nview == null || !m_nview.IsValid() || m_nview.GetZDO() == null) {
                enabled = false;
                return;
            }
            if (m_item == null) {
                Debug.LogWarning("[OdinMounts] OdinMounts_EggGrow requires an ItemDrop on the same prefab.");
                enabled = false;
                return;
            }

            // Initialize latest state without writing (owner writes on state changes only).
            m_growing = m_nview.GetZDO().GetFloat(GrowStartKey, 0f) > 0f;
            // Shows the correct object right after load, before the first scheduled update.
            UpdateVisuals();

            float interval = Mathf.Max(0.1f, m_updateInterval);
            InvokeRepeating(nameof(GrowUpdate), interval, interval);
        }

        private void WarnIfMultipleGrowComponents() {
            int count = 0;
            if (GetComponent<CatSpawner>() != null) count++;
            if (GetComponent<DogSpawner>() != null) count++;
            if (GetComponent<OdinMounts_EggGrow>() != null) count++;
            if (GetComponent<FarmHeimCageGrow>() != null) count++;

            if (count > 1) {
                Debug.LogWarning("[OdinMounts] More than one grow/spawner component was found on this prefab. Use only one: CatSpawner, DogSpawner, OdinMounts_EggGrow, or FarmHeimCageGrow.");
            }
        }

        private void GrowUpdate() {
            if (m_nview == null || !m_nview.IsValid() || m_nview.GetZDO() == null || m_item == null) {
                return;
            }

            // Re-read the shared state: a new owner keeps the start, and other clients mirror it.
            m_growing = m_nview.GetZDO().GetFloat(GrowStartKey, 0f) > 0f;
            UpdateVisuals();
            // Visuals are refreshed before this check, so non-owners follow the owner's state
            // without writing anything.
            if (!m_nview.IsOwner()) {
                return;
            }

            if (ZNet.instance == null) {
                return;
            }

            if (CanGrow()) {
                if (!m_growing) {
                    // Only the change from not growing writes the start, so repeated updates never
                    // overwrite it.
                    m_nview.GetZDO().Set(GrowStartKey, (float)ZNet.instance.GetTimeSeconds());
                    m_growing = true;
                    UpdateVisuals();
                }

                // Reads the stored start rather than the time just written, so a start inherited
                // from a previous owner counts; for example, a start of 50 with m_growTime 2
                // hatches on the first update after 52.
                float growStart = m_nview.GetZDO().GetFloat(GrowStartKey, 0f);
                if (growStart > 0f && ZNet.instance.GetTimeSeconds() > growStart + m_growTime) {
                    Hatch();
                }
            }
            else if (m_growing) {
                // Taking the egg into a stack clears the start, so growth later restarts from
                // zero.
                m_nview.GetZDO().Set(GrowStartKey, 0f);
                m_growing = false;
                UpdateVisuals();
            }
        }

        private void UpdateVisuals() {
            if (m_growingObject != null) {
                m_growingObject.SetActive(m_growing);
            }
            if (m_notGrowingObject != null) {
                m_notGrowingObject.SetActive(!m_growing);
            }
        }

        private void Hatch() {
            if (m_nview == null || !m_nview.IsValid() || !m_nview.IsOwner() || m_nview.GetZDO() == null || m_item == null) {
                return;
            }

            // Without a prefab the egg is not destroyed, so every later owner update reaches this
            // warning again.
            if (m_grownPrefab == null) {
                Debug.LogWarning("[OdinMounts] No grown prefab set for OdinMounts_EggGrow.");
                return;
            }
            GameObject mount = Instantiate(m_grownPrefab, transform.position, transform.rotation);
            Character character = mount.GetComponent<Character>();
            if (m_hatchEffect != null) {
                m_hatchEffect.Create(transform.position, transform.rotation);
            }
            if (character != null) {
                character.SetTamed(m_tamed);
                // Quality above 1 becomes the creature level; quality 1 keeps the prefab's level.
                if (m_item.m_itemData != null && m_item.m_itemData.m_quality > 1) {
                    character.SetLevel(m_item.m_itemData.m_quality);
                }
            }
            m_nview.Destroy();
        }

        private bool CanGrow() {
            return m_item != null && m_item.m_itemData != null && m_item.m_itemData.m_stack <= 1;
        }

        /// <summary>
        /// Hover text comes from the ItemDrop, so the egg shows as the item; it is an empty string
        /// when there is no item.
        /// </summary>
        public string GetHoverText() {
            if (m_item != null) {
                return m_item.GetHoverText();
            }
            return string.Empty;
        }

        public string GetHoverName() {
            if (m_item != null) {
                return m_item.GetHoverName();
            }
            return string.Empty;
        }

        public float GetHoverOffset() {
            return 0f;
        }
    }
}

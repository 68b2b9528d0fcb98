using UnityEngine;
namespace NordeLia {
    // Add this to the creature prefab to drop the trailer when the creature is destroyed
    [RequireComponent(typeof(Container))]
    public class MountContainerDrop : MonoBehaviour {
        // Although the creature is the parent this can be put on the trailer too. The Character is used to detect when this creature is destroyed.
        Character m_character;
        // The Trailer's Container where items are stored
        Container m_container;
        private void Awake() {
            m_container = GetComponent<Container>();
            // GetComponentInParent also checks this GameObject, so this works on the creature root
            // or on a child trailer.
            m_character = GetComponentInParent<Character>();
            if (m_character != null) {
                m_character.m_onDeath += OnMountDied;
            }

        }
        /// <summary>
        /// Unsubscribing stops a destroyed component from being called when the creature dies.
        /// </summary>
        private void OnDestroy() {
            if (m_character != null) {
                m_character.m_onDeath -= OnMountDied;
            }
        }

        private void OnMountDied() {
            // Only the owner drops, so exactly one loot box appears instead of one per client.
            if (m_character != null && m_character.GetComponent<ZNetView>()?.IsOwner() == true) {
                DropAllItemsInCrate();
            }
        }

        public void DropAllItemsInCrate() {
            // No loot box is created for an empty inventory or when no loot prefab is set.
            if (m_container == null || m_container.GetInventory() == null || m_container.m_destroyedLootPrefab == null || m_container.GetInventory().NrOfItems() == 0) {
                return;
            }
            Container crate = Instantiate(m_container.m_destroyedLootPrefab, transform.position, transform.rotation).GetComponent<Container>();
            if (crate != null) {
                crate.GetInventory().MoveAll(m_container.GetInventory());
            }
            m_container.GetInventory().RemoveAll();
        }
    }
}

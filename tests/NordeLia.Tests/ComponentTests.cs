/*
 * Exercises the cage, egg and mount components on copies of bundle prefabs. Each helper loads a
 * prefab, carries the components and fields the component needs, and puts a copy in the scene with
 * Object.Instantiate, so Awake can only run on the copy, never on the prefab outside the scene.
 * The tests then drive time through Game.Step and read the outcome through FindObjectsOfType,
 * which only sees active objects in the scene, and through the rule that a destroyed object
 * compares equal to null.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace NordeLia.Tests {
    // The prefabs' components, each on a copy of a prefab put in the scene and driven by the engine.
    public class ComponentTests {
        /// <summary>
        /// Every spawn is expected at this point, so the tests compare positions against it.
        /// </summary>
        private static readonly Vector3 Place = new(1f, 2f, 3f);

        private static GameObject Creature(string prefabName) {
            GameObject prefab = Game.Bundle.LoadAsset<GameObject>(prefabName);
            prefab.Carry<ZNetView>();
            prefab.Carry<Character>();
            return prefab;
        }

        /// <summary>
        /// Quality 3 is set on the prefab and the stack on the copy, so the spawned creature is
        /// expected at level 3 while each test picks its own stack.
        /// </summary>
        private static FarmHeimCageGrow Cage(int stack, params GameObject[] spawnPrefabs) {
            GameObject prefab = Game.Bundle.LoadAsset<GameObject>("JJ_ChickenCage");
            prefab.Carry<ZNetView>();
            prefab.Carry<ItemDrop>().m_itemData.m_quality = 3;
            FarmHeimCageGrow grow = prefab.Carry<FarmHeimCageGrow>();
            grow.m_spawnTime = 2f;
            grow.m_spawnPrefabs = spawnPrefabs.ToList();
            grow.m_spawnEffect = Game.Effect("vfx_birth_farmheim_galdatia_fm");
            // These are made in the scene, and Instantiate leaves fields that point at other
            // objects as they are, so the copy's fields point at these same two objects.
            grow.m_spawningObject = new GameObject("spawning");
            grow.m_idleObject = new GameObject("idle");
            // The copy is named JJ_ChickenCage(Clone), and fields of the grow component that
            // pointed at the prefab's own components are remapped to the copy's.
            FarmHeimCageGrow cage = Object.Instantiate(prefab, Place, Quaternion.identity).GetComponent<FarmHeimCageGrow>();
            cage.GetComponent<ItemDrop>().m_itemData.m_stack = stack;
            return cage;
        }

        private static OdinMounts_EggGrow Egg(GameObject grownPrefab) {
            GameObject prefab = Game.Bundle.LoadAsset<GameObject>("JJ_Egg_ElephantWar01");
            prefab.Carry<ZNetView>();
            ItemDrop item = prefab.Carry<ItemDrop>();
            item.m_itemData.m_quality = 2;
            item.m_itemData.m_shared.m_name = "War elephant egg";
            OdinMounts_EggGrow grow = prefab.Carry<OdinMounts_EggGrow>();
            grow.m_grownPrefab = grownPrefab;
            grow.m_hatchEffect = Game.Effect("vfx_spawn_mount_odinmouns_galdatia_om");
            grow.m_growingObject = new GameObject("growing");
            grow.m_notGrowingObject = new GameObject("notGrowing");
            return Object.Instantiate(prefab, Place, Quaternion.identity).GetComponent<OdinMounts_EggGrow>();
        }

        private static Character Mount(int items) {
            GameObject prefab = Creature("JJ_ElephantWar01");
            prefab.Carry<MountContainerDrop>();
            GameObject crate = Game.Bundle.LoadAsset<GameObject>("JJ_ElephantCrate");
            crate.Carry<Container>();
            // Container is not carried here, so this line expects the prefab to have one already.
            // The crate prefab stays outside the scene, so only a crate made at death can show up
            // in FindObjectsOfType.
            prefab.GetComponent<Container>().m_destroyedLootPrefab = crate;
            Character mount = Object.Instantiate(prefab, Place, Quaternion.identity).GetComponent<Character>();
            // Each item is a fresh ItemData, so the trailer holds exactly as many items as asked.
            for (int i = 0; i < items; i++) {
                mount.GetComponent<Container>().GetInventory().AddItem(new ItemDrop.ItemData());
            }
            return mount;
        }

        [Fact]
        public void CageLyingAloneGrowsIntoATamedCreatureAtItsQuality() {
            Game.StartNetwork();
            FarmHeimCageGrow cage = Cage(1, Creature("JJ_Chick_v1"));

            // The first step is expected to start the spawn and show the spawning object in place
            // of the idle one. The second step is expected to finish it.
            Game.Step(3);
            Assert.True(cage.m_spawningObject.activeSelf);
            Assert.False(cage.m_idleObject.activeSelf);
            Game.Step(4);

            // Single holds because the chick prefab is outside the scene. Only its Instantiate
            // copy, named with (Clone), is counted.
            Character chick = Assert.Single(Object.FindObjectsOfType<Character>());
            Assert.Equal("JJ_Chick_v1(Clone)", chick.gameObject.name);
            Assert.Equal(Place, chick.transform.position);
            Assert.True(chick.IsTamed());
            Assert.Equal(3, chick.GetLevel());
            Assert.Single(Game.Find("vfx_birth_farmheim_galdatia_fm(Clone)"));
            // This compares equal to null because the cage was destroyed.
            Assert.True(cage == null);
        }

        [Fact]
        public void CageWaitsWhenStackedOrNotOwnedAndWarnsWhenMisconfigured() {
            Game.StartNetwork();
            FarmHeimCageGrow stacked = Cage(2, Creature("JJ_Chick_v1"));
            // A start planted in the ZDO must be reset to 0 while the stack is 2, and no creature
            // may spawn.
            stacked.GetComponent<ZNetView>().GetZDO().Set("FarmHeimCageGrow_spawnStart", 0.5f);
            Game.Step(8);
            Assert.Equal(0f, stacked.GetComponent<ZNetView>().GetZDO().GetFloat("FarmHeimCageGrow_spawnStart"));
            Assert.Empty(Object.FindObjectsOfType<Character>());
            // Destroy takes the cage out of the scene and out of Time's start and invoke lists, so
            // it stops acting in the later cases' steps.
            Object.Destroy(stacked.gameObject);

            FarmHeimCageGrow mirrored = Cage(1, Creature("JJ_Chick_v1"));
            ZDO zdo = mirrored.GetComponent<ZNetView>().GetZDO();
            // Owner 2 is another peer. The cage shows its spawning object but must neither spawn
            // nor destroy itself.
            zdo.SetOwner(2);
            zdo.Set("FarmHeimCageGrow_spawnStart", Time.time);
            Game.Step(8);
            Assert.True(mirrored.m_spawningObject.activeSelf);
            Assert.Empty(Object.FindObjectsOfType<Character>());
            Assert.False(mirrored == null);
            Object.Destroy(mirrored.gameObject);

            using ConsoleLog log = new();
            // This cage has no spawn prefabs and gets a second grow component. AddComponent wakes
            // that component at once, since the object is active in the scene. Both components are
            // expected to log the duplicate, and the cage to log its empty list and destroy
            // itself.
            FarmHeimCageGrow empty = Cage(1);
            empty.gameObject.AddComponent<OdinMounts_EggGrow>();
            Game.Step(8);
            Assert.Contains("[OdinMounts] More than one grow/spawner component was found on this prefab.", log.Text);
            Assert.Contains("[FarmHeim] More than one grow/spawner component was found on this prefab.", log.Text);
            Assert.Contains("[FarmHeim] No prefabs set for FarmHeimCageGrow.", log.Text);
            Assert.True(empty == null);
        }

        [Fact]
        public void EggLyingAloneHatchesIntoATamedMountAndReadsLikeItsItem() {
            Game.StartNetwork();
            OdinMounts_EggGrow egg = Egg(Creature("JJ_ElephantWar01"));
            ItemDrop item = egg.GetComponent<ItemDrop>();
            // The egg reads like its item, and an unset stack is expected to show as x1.
            Assert.Equal(item.GetHoverName(), egg.GetHoverName());
            Assert.Equal("War elephant egg x1", egg.GetHoverText());

            Game.Step(4);
            Assert.True(egg.m_growingObject.activeSelf);
            Assert.False(egg.m_notGrowingObject.activeSelf);
            Game.Step(4);

            Character mount = Assert.Single(Object.FindObjectsOfType<Character>());
            Assert.Equal(Place, mount.transform.position);
            Assert.True(mount.IsTamed());
            Assert.Equal(2, mount.GetLevel());
            Assert.Single(Game.Find("vfx_spawn_mount_odinmouns_galdatia_om(Clone)"));
            Assert.True(egg == null);
        }

        [Fact]
        public void EggStopsWhenStackedKeepsItsStartForANewOwnerAndWaitsForAGrownPrefab() {
            Game.StartNetwork();
            OdinMounts_EggGrow egg = Egg(Creature("JJ_ElephantWar01"));
            Game.Step(2);
            Assert.True(egg.m_growingObject.activeSelf);
            // Growth has started, so a stack of 2 must stop it, hide the growing object and clear
            // the stored start.
            egg.GetComponent<ItemDrop>().m_itemData.m_stack = 2;
            Game.Step(8);
            Assert.False(egg.m_growingObject.activeSelf);
            Assert.Equal(0f, egg.GetComponent<ZNetView>().GetZDO().GetFloat("OdinMounts_EggGrow_growStart"));
            Assert.Empty(Object.FindObjectsOfType<Character>());
            Object.Destroy(egg.gameObject);

            // Another peer started the growth; handed to this peer, the egg keeps that start.
            OdinMounts_EggGrow handedOver = Egg(Creature("JJ_ElephantWar01"));
            ZDO zdo = handedOver.GetComponent<ZNetView>().GetZDO();
            zdo.SetOwner(2);
            zdo.Set("OdinMounts_EggGrow_growStart", Time.time);
            Game.Step(3);
            // Two more steps as owner are enough to hatch only if the start written while owner 2
            // held the egg is kept.
            zdo.SetOwner(ZDOMan.GetSessionID());
            Game.Step(2);
            Assert.Single(Object.FindObjectsOfType<Character>());
            Assert.True(handedOver == null);

            using ConsoleLog log = new();
            // Without a grown prefab the egg logs and, unlike the misconfigured cage, is expected
            // to stay.
            OdinMounts_EggGrow barren = Egg(null);
            Game.Step(8);
            Assert.Contains("[OdinMounts] No grown prefab set for OdinMounts_EggGrow.", log.Text);
            Assert.False(barren == null);
        }

        [Fact]
        public void DeadMountDropsItsTrailersItemsInOneCrate() {
            Game.StartNetwork();
            Character mount = Mount(2);
            // The inventory is taken before death so the test can check afterwards that its items
            // were moved out, not copied.
            Inventory trailer = mount.GetComponent<Container>().GetInventory();

            mount.SetHealth(0f);

            // Single also needs the dead mount's own Container to have left the scene, leaving
            // only the crate.
            Container crate = Assert.Single(Object.FindObjectsOfType<Container>());
            Assert.Equal(2, crate.GetInventory().NrOfItems());
            Assert.Equal(0, trailer.NrOfItems());
        }

        [Fact]
        public void MountDropsNothingWhenEmptyNotOwnedOrNoLongerWatching() {
            Game.StartNetwork();
            Character empty = Mount(0);
            Character notOwned = Mount(1);
            // Three cases share one scene: an empty trailer, a mount owned by peer 2, and a mount
            // whose MountContainerDrop is destroyed before death.
            notOwned.GetComponent<ZNetView>().GetZDO().SetOwner(2);
            Character unwatched = Mount(1);
            Object.Destroy(unwatched.GetComponent<MountContainerDrop>());

            empty.SetHealth(0f);
            notOwned.SetHealth(0f);
            unwatched.SetHealth(0f);

            // Only crates are checked by name, since the mounts' own Containers can still be in
            // the scene.
            Assert.DoesNotContain(Object.FindObjectsOfType<Container>(), c => c.gameObject.name.StartsWith("JJ_ElephantCrate"));
        }
    }
}

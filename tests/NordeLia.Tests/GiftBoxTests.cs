/*
 * Checks that gift boxes dropped into an otherwise empty network scene turn into tamed pets. A
 * single box opens within ten stepped seconds into one pet from its own list, at its own spot. It
 * plays its opening effect once and is destroyed. A stack of three stays shut through twenty
 * seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace NordeLia.Tests {
    public class GiftBoxTests {
        /// <summary>
        /// Builds one dropped box from the bundle prefab, giving it the network view, item and
        /// spawner components and pet prefabs that each carry a Character, so spawned pets can be
        /// found and checked for taming.
        /// </summary>
        private static GameObject Box<T>(string boxName, string effectName, int stack, params string[] petNames) where T : GiftBoxSpawner {
            GameObject prefab = Game.Bundle.LoadAsset<GameObject>(boxName);
            prefab.Carry<ZNetView>();
            prefab.Carry<ItemDrop>();
            T spawner = prefab.Carry<T>();
            // Carry adds a component only where it is missing, so repeated builds from one prefab
            // keep one of each.
            spawner.m_spawnPrefabs = petNames.Select(Game.Bundle.LoadAsset<GameObject>).ToList();
            spawner.m_spawnPrefabs.ForEach(pet => pet.Carry<Character>());
            spawner.m_spawnEffect = Game.Effect(effectName);
            // Every pet is expected at exactly this spot, so the position assertion below depends
            // on it.
            GameObject box = Object.Instantiate(prefab, new Vector3(4f, 0f, 4f), Quaternion.identity);
            box.GetComponent<ItemDrop>().m_itemData.m_stack = stack;
            return box;
        }

        [Fact]
        public void CatAndDogBoxesOpenIntoOneOfTheirOwnTamedPets() {
            Game.StartNetwork();
            GameObject catBox = Box<CatSpawner>("JJ_CatGiftBox", "fx_open_catbox_galdatia_ct", 1, "JJ_Cat1", "JJ_Cat2");
            GameObject dogBox = Box<DogSpawner>("JJ_DogGiftBox", "fx_open_dogbox_galdatia_dg", 1, "JJ_Dog1");

            Game.Step(10);

            Character[] pets = Object.FindObjectsOfType<Character>();
            // One pet per box, so the cat box with two pet prefabs still yields just one.
            Assert.Equal(2, pets.Length);
            Assert.All(pets, pet => Assert.True(pet.IsTamed()));
            Assert.All(pets, pet => Assert.Equal(new Vector3(4f, 0f, 4f), pet.transform.position));
            // Unity names instances after their prefab with a Clone suffix, and either cat may be
            // the one chosen.
            Assert.Contains(pets, pet => pet.gameObject.name is "JJ_Cat1(Clone)" or "JJ_Cat2(Clone)");
            Assert.Contains(pets, pet => pet.gameObject.name == "JJ_Dog1(Clone)");
            Assert.Single(Game.Find("fx_open_catbox_galdatia_ct(Clone)"));
            Assert.Single(Game.Find("fx_open_dogbox_galdatia_dg(Clone)"));
            // Unity's == reports destroyed objects as null, so these check that each box was
            // removed after opening.
            Assert.True(catBox == null);
            Assert.True(dogBox == null);
        }

        [Fact]
        public void StackedBoxWaits() {
            Game.StartNetwork();
            GameObject box = Box<CatSpawner>("JJ_CatGiftBox", "fx_open_catbox_galdatia_ct", 3, "JJ_Cat1");

            // Twice the time that opens a single box.
            Game.Step(20);

            Assert.Empty(Object.FindObjectsOfType<Character>());
            Assert.False(box == null);
        }
    }
}

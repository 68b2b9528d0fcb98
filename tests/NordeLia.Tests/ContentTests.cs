/*
 * Checks what the plug-in puts into the game through ItemManager and MaterialReplacer: an item in
 * ObjectDB and ZNetScene with its texts, drops and config entries, a creature set from its
 * settings and the config file, and effects and shader swaps. Each test carries components on
 * bundle prefabs first, then starts the plug-in, then the scene with the foods and creatures it
 * names.
 */
using System.IO;
using System.Linq;
using PieceManager;
using UnityEngine;
using Xunit;

namespace NordeLia.Tests {
    public class ContentTests {
        /// <summary>
        /// The cat test expects its MonsterAI to eat exactly these foods, in this order.
        /// </summary>
        private static readonly string[] Food = { "DeerMeat", "RawMeat", "NeckTail", "FishRaw" };

        [Fact]
        public void ItemIsInTheGameWithItsNamesDropAndConfig() {
            // ItemDrop is carried first because ObjectDB's patch only sets the names and weight on
            // a prefab that has one.
            GameObject box = Game.Bundle.LoadAsset<GameObject>("JJ_CatGiftBox");
            ItemDrop boxItem = box.Carry<ItemDrop>();
            ItemDrop attackItem = Game.Bundle.LoadAsset<GameObject>("JJ_CatAttack_01").Carry<ItemDrop>();
            Game.Bundle.LoadAsset<GameObject>("JJ_SaddleCreature").Carry<ItemDrop>();
            Game.StartPlugin();

            using ConsoleLog log = new();
            // Only Greydwarf_Shaman is in the scene, so a drop naming Greydwarf_Elite is skipped
            // with a warning.
            Game.StartScene(Food, new[] { "Greydwarf_Shaman" });

            Assert.Same(box, ObjectDB.instance.GetItemPrefab("JJ_CatGiftBox"));
            Assert.Same(box, ZNetScene.instance.GetPrefab("JJ_CatGiftBox"));
            Assert.Equal("Cat Gift Box", boxItem.GetHoverName());
            Assert.Equal("Throw your box on the ground and wait for a surprise!", Localization.instance.Localize(boxItem.m_itemData.m_shared.m_description));
            // SetupLanguage reruns the words postfix, and the Portuguese text replaces the English
            // one.
            Localization.instance.SetupLanguage("Portuguese_Brazilian");
            Assert.Equal("Caixa Surpresa (Gato)", boxItem.GetHoverName());
            Assert.Equal("JJ_CatAttack_01", attackItem.GetHoverName());

            CharacterDrop.Drop drop = Assert.Single(ZNetScene.instance.GetPrefab("Greydwarf_Shaman").GetComponent<CharacterDrop>().m_drops);
            // A chance of 0.01 means one death in a hundred. RemoveAll before Add keeps one drop
            // per item and creature.
            Assert.Equal((box, 0.01f, 1, 1), (drop.m_prefab, drop.m_chance, drop.m_amountMin, drop.m_amountMax));
            Assert.Contains("[ItemManager] Greydwarf_Elite is not in the scene, so it does not drop JJ_DogGiftBox.", log.Text);

            string config = File.ReadAllText(Game.ConfigFile);
            Assert.Contains("[JJ_CatGiftBox]", config);
            Assert.Contains("Drop chance from Greydwarf_Shaman = 0.01", config);
            // The section runs from its header to the next '[', so keys of later sections do not
            // count.
            string attackSection = config.Split("[JJ_CatAttack_01]")[1].Split('[')[0];
            Assert.Contains("Weight = 1", attackSection);
            Assert.DoesNotContain("Drop", attackSection);
            // No section means no entry was bound, since Setting binds only when the item's
            // Configurable flag for stats or drops is set.
            Assert.DoesNotContain("[JJ_SaddleCreature]", config);
        }

        [Fact]
        public void CreatureIsConfiguredFromItsSettingsAndItsConfigEntries() {
            GameObject cat = Game.Bundle.LoadAsset<GameObject>("JJ_Cat1");
            Character character = cat.Carry<Character>();
            MonsterAI monsterAI = cat.Carry<MonsterAI>();
            cat.Carry<CharacterDrop>().m_drops.Add(new CharacterDrop.Drop());
            // The preset entry wins over the default when it is bound, so health is expected to
            // read 42.
            Game.StartPlugin("[JJ_Cat1]\nHealth = 42\n");

            Game.StartScene(Food, new string[0]);

            Assert.Same(cat, ZNetScene.instance.GetPrefab("JJ_Cat1"));
            Assert.Equal("White Cat", Localization.instance.Localize(character.m_name));
            Localization.instance.SetupLanguage("Portuguese_Brazilian");
            Assert.Equal("Gato Branco", Localization.instance.Localize(character.m_name));
            Assert.Equal(42f, character.m_health);
            Assert.Equal(3600f, character.m_regenAllHPTime);
            Assert.NotNull(cat.GetComponent<Tameable>());
            Assert.Equal(Food, monsterAI.m_consumeItems.Select(food => food.gameObject.name));
            CharacterDrop.Drop drop = Assert.Single(cat.GetComponent<CharacterDrop>().m_drops);
            Assert.Equal((ObjectDB.instance.GetItemPrefab("JJ_CatGiftBox"), 1f, 1, 1), (drop.m_prefab, drop.m_chance, drop.m_amountMin, drop.m_amountMax));
        }

        [Fact]
        public void EffectsAreFoundByNameAndElephantsAwaitTheirShaderSwap() {
            Game.StartPlugin();

            Game.StartScene(new string[0], new string[0]);

            Assert.Same(Game.Bundle.LoadAsset<GameObject>("fx_open_catbox_galdatia_ct"), ZNetScene.instance.GetPrefab("fx_open_catbox_galdatia_ct"));
            GameObject elephant = ZNetScene.instance.GetPrefab("JJ_ElephantWar01");
            // ObjectsToSwap is keyed by object reference, so this finds the entry only if
            // ZNetScene holds the very prefab that was registered.
            Assert.Equal(MaterialReplacer.ShaderType.UseUnityShader, MaterialReplacer.ObjectsToSwap[elephant]);
        }
    }
}

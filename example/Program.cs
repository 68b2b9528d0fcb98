// The start: BepInEx's part (load the plug-in), then the game's (start the scene), then a summary.
using System;
using System.IO;
using System.Linq;
using BepInEx;
using NordeLia;
using UnityEngine;
using Object = UnityEngine.Object;

Paths.ConfigPath = Path.Combine(AppContext.BaseDirectory, "BepInEx", "config");

// BepInEx: the plug-in on a GameObject of its own; adding it runs Awake.
GameObject manager = new("BepInEx_Manager");
manager.AddComponent<NordeLiaPlugin>();

// Prefab contents are not in the placeholder bundle: put on two prefabs what the real ones carry.
var bundle = ItemManager.PrefabManager.RegisterAssetBundle("mar_lanrelix_pets");
ItemDrop catBox = bundle.LoadAsset<GameObject>("JJ_CatGiftBox").AddComponent<ItemDrop>();
Character cat = bundle.LoadAsset<GameObject>("JJ_Cat1").AddComponent<Character>();

// The game: the network, then ObjectDB and ZNetScene with the vanilla content that the plug-in names.
string[] vanillaItems = { "DeerMeat", "RawMeat", "NeckTail", "FishRaw", "Dandelion" };
string[] vanillaCreatures = { "Greydwarf_Shaman", "Greydwarf_Elite", "Serpent", "GoblinBrute", "BonemawSerpent", "StoneGolem", "Draugr_Elite", "Ulv", "SeekerBrute", "GoblinKing", "Fader", "SeekerQueen", "Morgen", "Fenring", "Abomination", "FallenValkyrie", "Dragon", "Gjall", "Bonemass" };
new GameObject("_ZNet").AddComponent<ZNet>();
GameObject scene = new("_GameMain");
scene.SetActive(false);
ObjectDB objectDB = scene.AddComponent<ObjectDB>();
ZNetScene netScene = scene.AddComponent<ZNetScene>();
foreach (string name in vanillaItems) {
    GameObject item = new(name);
    item.AddComponent<ItemDrop>();
    objectDB.m_items.Add(item);
    netScene.m_prefabs.Add(item);
}
netScene.m_prefabs.AddRange(vanillaCreatures.Select(name => new GameObject(name)));
scene.SetActive(true);

int items = ItemManager.Item.registeredItems.Count, creatures = CreatureManager.Creature.registeredCreatures.Count;
Console.WriteLine($"[Example] NordeLia registered {items} items, {creatures} creatures, {ItemManager.PrefabManager.registeredPrefabs.Count - items - creatures} other prefabs and {PieceManager.MaterialReplacer.ObjectsToSwap.Count} shader swaps.");
Console.WriteLine($"[Example] ObjectDB holds {objectDB.m_items.Count} items, ZNetScene {netScene.m_prefabs.Count} prefabs.");
foreach (string language in new[] { "English", "Portuguese_Brazilian" }) {
    Localization.instance.SetupLanguage(language);
    Console.WriteLine($"[Example] {language}: {catBox.GetHoverName()}, {Localization.instance.Localize(cat.m_name)}");
}

Object.Destroy(manager);
Console.WriteLine($"[Example] Config file: {Path.Combine(Paths.ConfigPath, "galdatia.NordeLia.cfg")}");

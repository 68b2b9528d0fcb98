/*
 * Registers pet and mount content for the game when the plugin starts, and keeps its settings in
 * step with the server and with the file on disk. Awake runs in a fixed order. Harmony patches go
 * in first, so the Debug.Log filter covers everything after. The locking config entry is then
 * bound and handed to ConfigSync. Creatures, items and effect prefabs are built by name from one
 * asset bundle, and SetupWatcher runs last. The static ConfigSync and log source are shared by
 * Awake, config and ReadConfigValues, and two helpers count network objects of one prefab hash.
 */
using BepInEx;
using BepInEx.Configuration;
using ServerSync;
using System.IO;
using BepInEx.Logging;
using HarmonyLib;
using JetBrains.Annotations;
using ItemManager;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using PieceManager;

namespace NordeLia
{
    /// <summary>
    /// The attribute takes literals, not the constants below. The GUID "galdatia.NordeLia" must
    /// stay equal to Author + "." + ModName, and "1.0.1" must stay equal to ModVersion. ConfigSync
    /// and the config file name are built from the constants, so changing only one side splits them
    /// apart.
    /// </summary>
    [BepInPlugin("galdatia.NordeLia", "NordeLia", "1.0.1")]
    public class NordeLiaPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Used three ways: as the log source name, as the ConfigSync DisplayName, and as the
        /// second half of ModGUID. Renaming it changes the watcher filter and ConfigFileName. The
        /// file that BepInEx itself binds to is named from the GUID literal in the attribute, so
        /// the two names would no longer match.
        /// </summary>
        internal const string ModName = "NordeLia";
        /// <summary>
        /// Serves as both CurrentVersion and MinimumRequiredVersion for ConfigSync. ServerSync
        /// treats a peer that reports a lower version as incompatible, so raising this string makes
        /// the server and every client move to the new version together.
        /// </summary>
        internal const string ModVersion = "1.0.1";
        internal const string Author = "galdatia";
        /// <summary>
        /// One string serves as the Harmony id, the ConfigSync id, the config file name and the
        /// watcher filter. "galdatia" + "." + "NordeLia" gives "galdatia.NordeLia", and the file is
        /// "galdatia.NordeLia.cfg".
        /// </summary>
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// Equals the file name the watcher filters on, "galdatia.NordeLia.cfg". It is also quoted
        /// in the error message when a reload fails.
        /// </summary>
        private static string ConfigFileName = ModGUID + ".cfg";
        /// <summary>
        /// Built once, when the class loads, from BepInEx's config directory, the platform
        /// separator and ConfigFileName. ReadConfigValues checks only this exact path, even though
        /// the watcher also reports files of the same name in subdirectories.
        /// </summary>
        private static string ConfigFileFullPath = BepInEx.Paths.ConfigPath + Path.DirectorySeparatorChar + ConfigFileName;
        /// <summary>
        /// The log source is named "NordeLia" after ModName. ReadConfigValues writes its debug and
        /// error lines through it.
        /// </summary>
        [UsedImplicitly] public static readonly ManualLogSource NordeLia = BepInEx.Logging.Logger.CreateLogSource(ModName);
        /// <summary>
        /// One Harmony instance for the plugin, keyed by ModGUID. PatchAll in Awake uses it to
        /// apply the [HarmonyPatch] classes of this assembly, DebugLogPatch among them. The id
        /// marks these patches apart from those of other plugins.
        /// </summary>
        private readonly Harmony _harmony = new(ModGUID);

        /// <summary>
        /// Static, so Awake and both config overloads register entries with the same sync object.
        /// ModRequired = true makes ServerSync refuse a connection where one side lacks the mod.
        /// Equal current and minimum versions leave no older version that is still accepted.
        /// </summary>
        private static readonly ConfigSync ConfigSync = new(ModGUID)
            { DisplayName = ModName, CurrentVersion = ModVersion, MinimumRequiredVersion = ModVersion, ModRequired = true };
        /// <summary>
        /// The type array selects the Debug.Log(object) overload alone. Debug.Log(object, Object),
        /// LogFormat, LogWarning and LogError pass through unfiltered, even when their text
        /// contains the marker.
        /// </summary>
        [HarmonyPatch(typeof(UnityEngine.Debug), nameof(UnityEngine.Debug.Log), new[] { typeof(object) })]
        public static class DebugLogPatch
        {
            // Harmony runs this before Debug.Log with the caller's argument, and the ref gives the
            // prefix the caller's message. Example: a message "login PlatformUserID 7" returns
            // false and nothing is written, while "login 7" returns true and Unity logs it as
            // usual.
            static bool Prefix(ref object message)
            {
                // A null message becomes an empty string, which cannot contain the marker, so a
                // null log still goes through to Unity.
                // string.Contains is ordinal and case-sensitive. "PlatformUserID" hides the line,
                // while "PlatformUserId" or "platformuserid" would still be written.
                // True lets Debug.Log run as normal; false suppresses it.
                return !(message?.ToString() ?? string.Empty).Contains("PlatformUserID");
            }
        }
        /// <summary>
        /// Bound in Awake to section "General", key "Force Server Config", default true, and then
        /// made the locking entry. It is set once and never reassigned. The server's value decides
        /// whether clients may keep their own values for entries that are marked synchronized.
        /// </summary>
        private static ConfigEntry<bool> _serverConfigLocked;
        // Held for the plugin's life: a watcher that nothing references is collected and stops raising events.
        private FileSystemWatcher _watcher;

        /// <summary>
        /// Unity calls this once when the plugin component starts. Nearly every step registers
        /// something by string: the bundle name, prefab ids, food item names and drop source
        /// creatures. The compiler checks none of them, so each must match an object in the bundle
        /// or a prefab of the game exactly.
        /// </summary>
        public void Awake()
        {   
            // Runs before any asset is loaded, so the DebugLogPatch filter already applies to
            // Debug.Log calls made while the rest of Awake registers content.
            _harmony.PatchAll();
            // Goes through the string overload of config, so the stored description becomes "Force
            // Server Config [Synced with Server]". That overload has also already registered the
            // entry with ConfigSync as a synchronized entry.
            _serverConfigLocked = config("General", "Force Server Config", true, "Force Server Config");
            // ConfigSync gets the lock only after config has added the same entry to its list.
            // While the server holds true, clients cannot keep local values for synchronized
            // entries. With false, clients keep what their own file says.
            ConfigSync.AddLockingConfigEntry(_serverConfigLocked);

            #region JJ_CatGiftBox
            // Every asset in this file comes from the single bundle "mar_lanrelix_pets". The
            // second argument is the prefab name inside that bundle, and creature drop tables
            // refer to the item by this exact string.
            ItemManager.Item JJ_CatGiftBox = new("mar_lanrelix_pets", "JJ_CatGiftBox");
            // The dog box below uses the same pair of English and Brazilian Portuguese strings
            // with only the animal word changed. No other language is set here.
            JJ_CatGiftBox.Name.English("Cat Gift Box");
            JJ_CatGiftBox.Name.Portuguese_Brazilian("Caixa Surpresa (Gato)");
            JJ_CatGiftBox.Description.English("Throw your box on the ground and wait for a surprise!");
            JJ_CatGiftBox.Description.Portuguese_Brazilian("Jogue sua caixa no chão e espere uma surpresa!");
            // DropsFrom adds the box to the named creature's drop table. ItemManager takes the
            // chance as a fraction, so 0.01 is a 1 % roll per kill. Min and max are both 1, so a
            // hit gives exactly one box.
            JJ_CatGiftBox.DropsFrom.Add("Greydwarf_Shaman", 0.01f, 1, 1);
            #endregion

            #region Cat1
            // The cat is pulled from the bundle by prefab id. All eleven cats run the same
            // sequence: names, taming, food, stars, health, regeneration time, then drops.
            CreatureManager.Creature Cat1 = new("mar_lanrelix_pets", "JJ_Cat1");
            // Localize returns a builder whose calls chain, and each call sets the display name
            // for one language. The order of the two calls does not change which text a language
            // gets.
            Cat1.Localize().Portuguese_Brazilian("Gato Branco").English("White Cat");
            // The arguments are true then false. The farm young further down pass true then true,
            // and that second flag is the only difference in the taming call between the groups.
            Cat1.EnableTaming(true, false);
            // One comma-separated string, not a list. Cats and dogs share this meat and fish set,
            // and the farm young and the mounts pass the single name "Dandelion". Each name has to
            // be an item prefab name the game knows.
            Cat1.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            // Every creature in this file passes true, true to EnableStars.
            Cat1.EnableStars(true, true);
            // Health differs by group: cats 5, farm young 10, dogs 20, elemental creatures 800,
            // undead horses 1200 and war elephants 2500. That is five hundred times a cat's health
            // for an elephant.
            Cat1.ConfigureHealth(5f, true);
            // Every creature in this file passes 3600 here. Cat2 writes the same value as an
            // expression.
            Cat1.ConfigureRegenAllHpTime(3600f, true);
            // ConfigureDrops is called before the Drops entries are touched. Every creature in
            // this file keeps that order.
            Cat1.ConfigureDrops();
            // Drops is indexed by the dropped item's prefab id, so "JJ_CatGiftBox" must equal the
            // id of the item built at the top of Awake, case included. Range(1f, 1f) makes the
            // minimum and maximum equal, so exactly one box drops.
            Cat1.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            // CreatureManager's DropChance is a percentage, unlike the fraction passed to
            // DropsFrom. So 100f means a box on every death of this cat, against 0.01, or 1 %, for
            // the Greydwarf shaman.
            Cat1.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat1

            #region Cat2
            // Cat2 to Cat11 repeat Cat1's setup. They differ only in prefab id and display names.
            CreatureManager.Creature Cat2 = new("mar_lanrelix_pets", "JJ_Cat2");
            Cat2.Localize().Portuguese_Brazilian("Gato Laranja Rajado").English("Orange Tabby Cat");
            Cat2.EnableTaming(true, false);
            Cat2.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat2.EnableStars(true, true);
            Cat2.ConfigureHealth(5f, true);
            // 60 * 60f is folded at compile time to 3600f, the value the other creatures write as
            // a literal.
            Cat2.ConfigureRegenAllHpTime(60 * 60f, true);
            Cat2.ConfigureDrops();
            Cat2.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat2.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat2

            #region Cat3
            CreatureManager.Creature Cat3 = new("mar_lanrelix_pets", "JJ_Cat3");
            Cat3.Localize().Portuguese_Brazilian("Gato Preto e Branco").English("Black & White Cat");
            Cat3.EnableTaming(true, false);
            Cat3.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat3.EnableStars(true, true);
            Cat3.ConfigureHealth(5f, true);
            Cat3.ConfigureRegenAllHpTime(3600f, true);
            Cat3.ConfigureDrops();
            Cat3.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat3.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat3

            #region Cat4
            CreatureManager.Creature Cat4 = new("mar_lanrelix_pets", "JJ_Cat4");
            Cat4.Localize().Portuguese_Brazilian("Gato Cinza Rajado").English("Gray Tabby Cat");
            Cat4.EnableTaming(true, false);
            Cat4.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat4.EnableStars(true, true);
            Cat4.ConfigureHealth(5f, true);
            Cat4.ConfigureRegenAllHpTime(3600f, true);
            Cat4.ConfigureDrops();
            Cat4.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat4.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat4

            #region Cat5
            CreatureManager.Creature Cat5 = new("mar_lanrelix_pets", "JJ_Cat5");
            Cat5.Localize().Portuguese_Brazilian("Gato Azul Russo").English("Blue Russian Cat");
            Cat5.EnableTaming(true, false);
            Cat5.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat5.EnableStars(true, true);
            Cat5.ConfigureHealth(5f, true);
            Cat5.ConfigureRegenAllHpTime(3600f, true);
            Cat5.ConfigureDrops();
            Cat5.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat5.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat5

            #region Cat6
            CreatureManager.Creature Cat6 = new("mar_lanrelix_pets", "JJ_Cat6");
            Cat6.Localize().Portuguese_Brazilian("Gato Siamês").English("Siamese Cat");
            Cat6.EnableTaming(true, false);
            Cat6.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat6.EnableStars(true, true);
            Cat6.ConfigureHealth(5f, true);
            Cat6.ConfigureRegenAllHpTime(3600f, true);
            Cat6.ConfigureDrops();
            Cat6.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat6.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat6

            #region Cat7
            CreatureManager.Creature Cat7 = new("mar_lanrelix_pets", "JJ_Cat7");
            Cat7.Localize().Portuguese_Brazilian("Gato Rajado Branco").English("Tabby & White Cat");
            Cat7.EnableTaming(true, false);
            Cat7.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat7.EnableStars(true, true);
            Cat7.ConfigureHealth(5f, true);
            Cat7.ConfigureRegenAllHpTime(3600f, true);
            Cat7.ConfigureDrops();
            Cat7.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat7.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat7

            #region Cat8
            CreatureManager.Creature Cat8 = new("mar_lanrelix_pets", "JJ_Cat8");
            Cat8.Localize().Portuguese_Brazilian("Gato de Bengala").English("Bengal Cat");
            Cat8.EnableTaming(true, false);
            Cat8.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat8.EnableStars(true, true);
            Cat8.ConfigureHealth(5f, true);
            Cat8.ConfigureRegenAllHpTime(3600f, true);
            Cat8.ConfigureDrops();
            Cat8.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat8.Drops["JJ_CatGiftBox"].DropChance = 100f;
            #endregion Cat8

            #region Cat9
            CreatureManager.Creature Cat9 = new("mar_lanrelix_pets", "JJ_Cat9");
            Cat9.Localize().Portuguese_Brazilian("Gato Abissínio").English("Abyssinian Cat");
            Cat9.EnableTaming(true, false);
            Cat9.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat9.EnableStars(true, true);
            Cat9.ConfigureHealth(5f, true);
            Cat9.ConfigureRegenAllHpTime(3600f, true);
            Cat9.ConfigureDrops();
            Cat9.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat9.Drops["JJ_CatGiftBox"].DropChance = 100f;
            #endregion Cat9

            #region Cat10
            CreatureManager.Creature Cat10 = new("mar_lanrelix_pets", "JJ_Cat10");
            Cat10.Localize().Portuguese_Brazilian("Gato Preto").English("Black Cat");
            Cat10.EnableTaming(true, false);
            Cat10.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat10.EnableStars(true, true);
            Cat10.ConfigureHealth(5f, true);
            Cat10.ConfigureRegenAllHpTime(3600f, true);
            Cat10.ConfigureDrops();
            Cat10.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat10.Drops["JJ_CatGiftBox"].DropChance = 100f;
            #endregion Cat10

            #region Cat11
            CreatureManager.Creature Cat11 = new("mar_lanrelix_pets", "JJ_Cat11");
            Cat11.Localize().Portuguese_Brazilian("Gato Malhado").English("Spotted Cat");
            Cat11.EnableTaming(true, false);
            Cat11.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Cat11.EnableStars(true, true);
            Cat11.ConfigureHealth(5f, true);
            Cat11.ConfigureRegenAllHpTime(3600f, true);
            Cat11.ConfigureDrops();
            Cat11.Drops["JJ_CatGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Cat11.Drops["JJ_CatGiftBox"].DropChance = 100f;

            #endregion Cat11

            #region ParticleCats
            // Cat effect and sound prefabs, registered by name so the game's prefab list holds
            // them. Each string must match an object in the bundle exactly. The sets use different
            // suffixes: "_galdatia_ct" for cats, "_galdatia_dg" for dogs, "_galdatia_fm" and
            // "_farmheim" for farm animals, and "_galdatia_om" for mounts.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_backstab_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_crit_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_pet_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_tamed_cats_galdatia_ct");
            // The cats register only "small" birth, corpse, death and water-surface effects. The
            // dogs below register big and small pairs of the same four.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_birth_small_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_small_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_death_small_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_hit_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_HitSparks_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_love_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_soothed_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_small_cats_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_open_catbox_galdatia_ct");
            // The cat sound ids start with "Cats_sfx_" rather than the fx and vfx prefixes, and
            // keep the "_galdatia_ct" suffix.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_birth_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_careless1_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_careless2_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_death_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_hit_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_idle_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_idle_kitten_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_love_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_purring_galdatia_ct");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "Cats_sfx_som_atk_galdatia_ct");
            #endregion ParticleCats

            #region AnimationItemsCats
            // Three items, not effects, built with ItemManager like the gift box. Their display
            // name and description are the prefab id itself. Stats limits ItemManager's generated
            // config to item stats, with no recipe, drop or trader sections.
            ItemManager.Item JJ_AnimationCat01 = new("mar_lanrelix_pets", "JJ_CatAttack_01");
            JJ_AnimationCat01.Name.English("JJ_CatAttack_01");
            JJ_AnimationCat01.Description.English("JJ_CatAttack_01");
            JJ_AnimationCat01.Configurable = Configurability.Stats;
            ItemManager.Item JJ_AnimationCat02 = new("mar_lanrelix_pets", "JJ_CatAttack_02");
            JJ_AnimationCat02.Name.English("JJ_CatAttack_02");
            JJ_AnimationCat02.Description.English("JJ_CatAttack_02");
            JJ_AnimationCat02.Configurable = Configurability.Stats;
            ItemManager.Item JJ_AnimationCat03 = new("mar_lanrelix_pets", "JJ_CatAttack_03");
            JJ_AnimationCat03.Name.English("JJ_CatAttack_03");
            JJ_AnimationCat03.Description.English("JJ_CatAttack_03");
            JJ_AnimationCat03.Configurable = Configurability.Stats;
            #endregion AnimationItemsCats

            #region Cat_Rag
            // One Rag prefab for each cat, named "JJ_Cat{n}_Rag" for n = 1 to 11, matching the
            // eleven creature ids above. The shared id is the only tie between a cat and its Rag
            // in this code.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat1_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat2_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat3_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat4_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat5_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat6_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat7_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat8_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat9_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat10_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Cat11_Rag");
            #endregion Cat_Rag

            #region JJ_DogGiftBox

            // Same pattern as the cat box, but dropped by Greydwarf_Elite. Every dog's Drops table
            // below refers to it as "JJ_DogGiftBox".
            ItemManager.Item JJ_DogGiftBox = new("mar_lanrelix_pets", "JJ_DogGiftBox");
            JJ_DogGiftBox.Name.English("Dog Gift Box");
            JJ_DogGiftBox.Name.Portuguese_Brazilian("Caixa Surpresa (Cachorro)");
            JJ_DogGiftBox.Description.English("Throw your box on the ground and wait for a surprise!");
            JJ_DogGiftBox.Description.Portuguese_Brazilian("Jogue sua caixa no chão e espere uma surpresa!");
            // Again a fraction: on average one Greydwarf_Elite kill in a hundred yields one box.
            JJ_DogGiftBox.DropsFrom.Add("Greydwarf_Elite", 0.01f, 1, 1);

            #endregion JJ_DogGiftBox

            #region Dog1

            // The dogs use the cat setup with health 20 and their own box. Some dog ids carry
            // letter suffixes for variants (8a/8b, 10a/10b, 11a/11b), and those exact ids come
            // back in the Rag names further down.
            CreatureManager.Creature Dog1 = new("mar_lanrelix_pets", "JJ_Dog1");
            Dog1.Localize().Portuguese_Brazilian("Akita").English("Akita");
            Dog1.EnableTaming(true, false);
            Dog1.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog1.EnableStars(true, true);
            Dog1.ConfigureHealth(20f, true);
            Dog1.ConfigureRegenAllHpTime(3600f, true);
            Dog1.ConfigureDrops();
            // Dogs drop the dog box at Range(1f, 1f) and 100f, the same rule of one box on each
            // death as the cats.
            Dog1.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog1.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog1

            #region Dog2

            CreatureManager.Creature Dog2 = new("mar_lanrelix_pets", "JJ_Dog2");
            Dog2.Localize().Portuguese_Brazilian("Border Collie").English("Border Collie");
            Dog2.EnableTaming(true, false);
            Dog2.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog2.EnableStars(true, true);
            Dog2.ConfigureHealth(20f, true);
            Dog2.ConfigureRegenAllHpTime(3600f, true);
            Dog2.ConfigureDrops();
            Dog2.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog2.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog2

            #region Dog3

            CreatureManager.Creature Dog3 = new("mar_lanrelix_pets", "JJ_Dog3");
            Dog3.Localize().Portuguese_Brazilian("Bull Terrier").English("Bull Terrier");
            Dog3.EnableTaming(true, false);
            Dog3.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog3.EnableStars(true, true);
            Dog3.ConfigureHealth(20f, true);
            Dog3.ConfigureRegenAllHpTime(3600f, true);
            Dog3.ConfigureDrops();
            Dog3.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog3.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog3

            #region Dog4

            CreatureManager.Creature Dog4 = new("mar_lanrelix_pets", "JJ_Dog4");
            Dog4.Localize().Portuguese_Brazilian("Corgi").English("Corgi");
            Dog4.EnableTaming(true, false);
            Dog4.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog4.EnableStars(true, true);
            Dog4.ConfigureHealth(20f, true);
            Dog4.ConfigureRegenAllHpTime(3600f, true);
            Dog4.ConfigureDrops();
            Dog4.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog4.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog4

            #region Dog5

            CreatureManager.Creature Dog5 = new("mar_lanrelix_pets", "JJ_Dog5");
            Dog5.Localize().Portuguese_Brazilian("Dálmata").English("Dalmatian");
            Dog5.EnableTaming(true, false);
            Dog5.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog5.EnableStars(true, true);
            Dog5.ConfigureHealth(20f, true);
            Dog5.ConfigureRegenAllHpTime(3600f, true);
            Dog5.ConfigureDrops();
            Dog5.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog5.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog5

            #region Dog6

            CreatureManager.Creature Dog6 = new("mar_lanrelix_pets", "JJ_Dog6");
            Dog6.Localize().Portuguese_Brazilian("Doberman").English("Doberman");
            Dog6.EnableTaming(true, false);
            Dog6.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog6.EnableStars(true, true);
            Dog6.ConfigureHealth(20f, true);
            Dog6.ConfigureRegenAllHpTime(3600f, true);
            Dog6.ConfigureDrops();
            Dog6.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog6.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog6

            #region Dog7

            CreatureManager.Creature Dog7 = new("mar_lanrelix_pets", "JJ_Dog7");
            Dog7.Localize().Portuguese_Brazilian("Golden Retriever").English("Golden Retriever");
            Dog7.EnableTaming(true, false);
            Dog7.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog7.EnableStars(true, true);
            Dog7.ConfigureHealth(20f, true);
            Dog7.ConfigureRegenAllHpTime(3600f, true);
            Dog7.ConfigureDrops();
            Dog7.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog7.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog7

            #region Dog8a

            // Dog8a and Dog8b are two separate registrations with their own ids and names. Both
            // drop the same "JJ_DogGiftBox".
            CreatureManager.Creature Dog8a = new("mar_lanrelix_pets", "JJ_Dog8a");
            Dog8a.Localize().Portuguese_Brazilian("Husky Preto").English("Black Husky");
            Dog8a.EnableTaming(true, false);
            Dog8a.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog8a.EnableStars(true, true);
            Dog8a.ConfigureHealth(20f, true);
            Dog8a.ConfigureRegenAllHpTime(3600f, true);
            Dog8a.ConfigureDrops();
            Dog8a.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog8a.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog8a

            #region Dog8b

            CreatureManager.Creature Dog8b = new("mar_lanrelix_pets", "JJ_Dog8b");
            Dog8b.Localize().Portuguese_Brazilian("Husky Amarelo").English("Yellow Husky");
            Dog8b.EnableTaming(true, false);
            Dog8b.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog8b.EnableStars(true, true);
            Dog8b.ConfigureHealth(20f, true);
            Dog8b.ConfigureRegenAllHpTime(3600f, true);
            Dog8b.ConfigureDrops();
            Dog8b.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog8b.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog8b

            #region Dog9

            CreatureManager.Creature Dog9 = new("mar_lanrelix_pets", "JJ_Dog9");
            Dog9.Localize().Portuguese_Brazilian("Jack Russell Terrier").English("Jack Russell Terrier");
            Dog9.EnableTaming(true, false);
            Dog9.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog9.EnableStars(true, true);
            Dog9.ConfigureHealth(20f, true);
            Dog9.ConfigureRegenAllHpTime(3600f, true);
            Dog9.ConfigureDrops();
            Dog9.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog9.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog9

            #region Dog10a

            CreatureManager.Creature Dog10a = new("mar_lanrelix_pets", "JJ_Dog10a");
            Dog10a.Localize().Portuguese_Brazilian("Labrador Preto").English("Black Labrador");
            Dog10a.EnableTaming(true, false);
            Dog10a.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog10a.EnableStars(true, true);
            Dog10a.ConfigureHealth(20f, true);
            Dog10a.ConfigureRegenAllHpTime(3600f, true);
            Dog10a.ConfigureDrops();
            Dog10a.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog10a.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog10a

            #region Dog10b

            CreatureManager.Creature Dog10b = new("mar_lanrelix_pets", "JJ_Dog10b");
            Dog10b.Localize().Portuguese_Brazilian("Labrador Amarelo").English("Yellow Labrador");
            Dog10b.EnableTaming(true, false);
            Dog10b.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog10b.EnableStars(true, true);
            Dog10b.ConfigureHealth(20f, true);
            Dog10b.ConfigureRegenAllHpTime(3600f, true);
            Dog10b.ConfigureDrops();
            Dog10b.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog10b.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog10b

            #region Dog11a

            CreatureManager.Creature Dog11a = new("mar_lanrelix_pets", "JJ_Dog11a");
            Dog11a.Localize().Portuguese_Brazilian("Pitbull Marrom").English("Brown Pitbull");
            Dog11a.EnableTaming(true, false);
            Dog11a.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog11a.EnableStars(true, true);
            Dog11a.ConfigureHealth(20f, true);
            Dog11a.ConfigureRegenAllHpTime(3600f, true);
            Dog11a.ConfigureDrops();
            Dog11a.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog11a.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog11a

            #region Dog11b

            CreatureManager.Creature Dog11b = new("mar_lanrelix_pets", "JJ_Dog11b");
            Dog11b.Localize().Portuguese_Brazilian("Pitbull Preto").English("Black Pitbull");
            Dog11b.EnableTaming(true, false);
            Dog11b.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog11b.EnableStars(true, true);
            Dog11b.ConfigureHealth(20f, true);
            Dog11b.ConfigureRegenAllHpTime(3600f, true);
            Dog11b.ConfigureDrops();
            Dog11b.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog11b.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog11b

            #region Dog12

            CreatureManager.Creature Dog12 = new("mar_lanrelix_pets", "JJ_Dog12");
            Dog12.Localize().Portuguese_Brazilian("Pug").English("Pug");
            Dog12.EnableTaming(true, false);
            Dog12.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog12.EnableStars(true, true);
            Dog12.ConfigureHealth(20f, true);
            Dog12.ConfigureRegenAllHpTime(3600f, true);
            Dog12.ConfigureDrops();
            Dog12.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog12.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog12

            #region Dog13

            CreatureManager.Creature Dog13 = new("mar_lanrelix_pets", "JJ_Dog13");
            Dog13.Localize().Portuguese_Brazilian("Pastor Alemão").English("German Shepherd");
            Dog13.EnableTaming(true, false);
            Dog13.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog13.EnableStars(true, true);
            Dog13.ConfigureHealth(20f, true);
            Dog13.ConfigureRegenAllHpTime(3600f, true);
            Dog13.ConfigureDrops();
            Dog13.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog13.Drops["JJ_DogGiftBox"].DropChance = 100f;
            #endregion Dog13

            #region Dog14

            CreatureManager.Creature Dog14 = new("mar_lanrelix_pets", "JJ_Dog14");
            Dog14.Localize().Portuguese_Brazilian("Terrier Miniatura").English("Toy Terrier");
            Dog14.EnableTaming(true, false);
            Dog14.ConfigureFoodItems("DeerMeat, RawMeat, NeckTail, FishRaw", true);
            Dog14.EnableStars(true, true);
            Dog14.ConfigureHealth(20f, true);
            Dog14.ConfigureRegenAllHpTime(3600f, true);
            Dog14.ConfigureDrops();
            Dog14.Drops["JJ_DogGiftBox"].Amount = new CreatureManager.Range(1f, 1f);
            Dog14.Drops["JJ_DogGiftBox"].DropChance = 100f;

            #endregion Dog14

            #region ParticleDogs

            // Dog effect and sound names end in "_galdatia_dg". Several sound names begin with
            // "sxf_", and all are looked up verbatim, so each string here has to stay identical to
            // the object name in the bundle.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_backstab_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_crit_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_pet_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_tamed_dogs_galdatia_dg");
            // Unlike the cats, the dogs register a big and a small form of the birth, corpse,
            // death and water-surface effects.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_birth_big_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_birth_small_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_big_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_small_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_death_big_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_death_small_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_hit_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_HitSparks_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_love_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_soothed_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_big_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_small_dogs_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_open_dogbox_galdatia_dg");
            // The sounds use the "sxf_dog_" prefix. The bark ids use the letter groups g, gg, m
            // and p, the same letters that group the dog attack items below.
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_agressive1_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_agressive2_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_alert_p_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_alerted_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_attack_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_attack1_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_attack2_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_attack3_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_bark_g_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_bark_gg_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_bark_m_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_bark_p_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_birt_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_death_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_digging_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_eat_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_hit_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_idle_p_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_love_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_pet_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_sniffing_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_tame_galdatia_dg");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sxf_dog_yawn_galdatia_dg");

            #endregion ParticleDogs

            #region AnimationItemsDogs

            // The prefab names carry the "_galdatia_dg" suffix, while the English name and
            // description leave it off. Like the cat attack items, these get Stats-only config and
            // English text only.
            ItemManager.Item JJ_AnimationDogG01 = new("mar_lanrelix_pets", "JJ_DogAttack_G1_galdatia_dg");
            JJ_AnimationDogG01.Name.English("JJ_DogAttack_G1");
            JJ_AnimationDogG01.Description.English("JJ_DogAttack_G1");
            JJ_AnimationDogG01.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogG02 = new("mar_lanrelix_pets", "JJ_DogAttack_G2_galdatia_dg");
            JJ_AnimationDogG02.Name.English("JJ_DogAttack_G2");
            JJ_AnimationDogG02.Description.English("JJ_DogAttack_G2");
            JJ_AnimationDogG02.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogG03 = new("mar_lanrelix_pets", "JJ_DogAttack_G3_galdatia_dg");
            JJ_AnimationDogG03.Name.English("JJ_DogAttack_G3");
            JJ_AnimationDogG03.Description.English("JJ_DogAttack_G3");
            JJ_AnimationDogG03.Configurable = Configurability.Stats;

            // The dog attack items come in four letter groups, G, GG, M and P, with three numbered
            // items each, twelve in all. Every one is Stats-only and English-only.
            ItemManager.Item JJ_AnimationDogGG01 = new("mar_lanrelix_pets", "JJ_DogAttack_GG1_galdatia_dg");
            JJ_AnimationDogGG01.Name.English("JJ_DogAttack_GG1");
            JJ_AnimationDogGG01.Description.English("JJ_DogAttack_GG1");
            JJ_AnimationDogGG01.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogGG02 = new("mar_lanrelix_pets", "JJ_DogAttack_GG2_galdatia_dg");
            JJ_AnimationDogGG02.Name.English("JJ_DogAttack_GG2");
            JJ_AnimationDogGG02.Description.English("JJ_DogAttack_GG2");
            JJ_AnimationDogGG02.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogGG03 = new("mar_lanrelix_pets", "JJ_DogAttack_GG3_galdatia_dg");
            JJ_AnimationDogGG03.Name.English("JJ_DogAttack_GG3");
            JJ_AnimationDogGG03.Description.English("JJ_DogAttack_GG3");
            JJ_AnimationDogGG03.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogM01 = new("mar_lanrelix_pets", "JJ_DogAttack_M1_galdatia_dg");
            JJ_AnimationDogM01.Name.English("J_DogAttack_M1");
            JJ_AnimationDogM01.Description.English("J_DogAttack_M1");
            JJ_AnimationDogM01.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogM02 = new("mar_lanrelix_pets", "JJ_DogAttack_M2_galdatia_dg");
            JJ_AnimationDogM02.Name.English("JJ_DogAttack_M2");
            JJ_AnimationDogM02.Description.English("JJ_DogAttack_M2");
            JJ_AnimationDogM02.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogM03 = new("mar_lanrelix_pets", "JJ_DogAttack_M3_galdatia_dg");
            JJ_AnimationDogM03.Name.English("JJ_DogAttack_M3");
            JJ_AnimationDogM03.Description.English("JJ_DogAttack_M3");
            JJ_AnimationDogM03.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogP01 = new("mar_lanrelix_pets", "JJ_DogAttack_P1_galdatia_dg");
            JJ_AnimationDogP01.Name.English("JJ_DogAttack_P1");
            JJ_AnimationDogP01.Description.English("JJ_DogAttack_P1");
            JJ_AnimationDogP01.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogP02 = new("mar_lanrelix_pets", "JJ_DogAttack_P2_galdatia_dg");
            JJ_AnimationDogP02.Name.English("JJ_DogAttack_P2");
            JJ_AnimationDogP02.Description.English("JJ_DogAttack_P2");
            JJ_AnimationDogP02.Configurable = Configurability.Stats;

            ItemManager.Item JJ_AnimationDogP03 = new("mar_lanrelix_pets", "JJ_DogAttack_P3_galdatia_dg");
            JJ_AnimationDogP03.Name.English("JJ_DogAttack_P3");
            JJ_AnimationDogP03.Description.English("JJ_DogAttack_P3");
            JJ_AnimationDogP03.Configurable = Configurability.Stats;

            #endregion AnimationItemsDogs

            #region Dog_Rag
            // Seventeen Rag prefabs, one for each dog id from Dog1 to Dog14 with the a/b variants
            // counted separately. For example, id "JJ_Dog8a" plus "_Rag" gives "JJ_Dog8a_Rag".
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog1_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog2_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog3_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog4_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog5_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog6_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog7_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog8a_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog8b_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog9_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog10a_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog10b_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog11a_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog11b_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog12_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog13_Rag");
            PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_Dog14_Rag");
            #endregion Dog_Rag

            #region JJ_Chick_v1
            // The farm young pass true for the second taming flag, eat only "Dandelion" and have
            // 10 health. Each drops a cage instead of a gift box. The cage items are built later,
            // in the Cages region, and are named here only by id.
            CreatureManager.Creature JJ_Chick_v1 = new("mar_lanrelix_pets", "JJ_Chick_v1");
            JJ_Chick_v1.Localize().Portuguese_Brazilian("Pintinho 1").English("Chick 1");
            JJ_Chick_v1.EnableTaming(true, true);
            // "Dandelion" contains no comma, so the food list has exactly one entry.
            JJ_Chick_v1.ConfigureFoodItems("Dandelion", true);
            JJ_Chick_v1.EnableStars(true, true);
            JJ_Chick_v1.ConfigureHealth(10f, true);
            JJ_Chick_v1.ConfigureRegenAllHpTime(3600f, true);
            JJ_Chick_v1.ConfigureDrops();
            // All three chick variants point at the same "JJ_ChickenCage" item, so any chick's
            // death gives one cage.
            JJ_Chick_v1.Drops["JJ_ChickenCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Chick_v1.Drops["JJ_ChickenCage"].DropChance = 100f;
            #endregion JJ_Chick_v1

            #region JJ_Chick_v2

            CreatureManager.Creature JJ_Chick_v2 = new("mar_lanrelix_pets", "JJ_Chick_v2");
            JJ_Chick_v2.Localize().Portuguese_Brazilian("Pintinho 2").English("Chick 2");
            JJ_Chick_v2.EnableTaming(true, true);
            JJ_Chick_v2.ConfigureFoodItems("Dandelion", true);
            JJ_Chick_v2.EnableStars(true, true);
            JJ_Chick_v2.ConfigureHealth(10f, true);
            JJ_Chick_v2.ConfigureRegenAllHpTime(3600f, true);
            JJ_Chick_v2.ConfigureDrops();
            JJ_Chick_v2.Drops["JJ_ChickenCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Chick_v2.Drops["JJ_ChickenCage"].DropChance = 100f;
            #endregion JJ_Chick_v2

            #region JJ_Chick_v3
            CreatureManager.Creature JJ_Chick_v3 = new("mar_lanrelix_pets", "JJ_Chick_v3");
            JJ_Chick_v3.Localize().Portuguese_Brazilian("Pintinho 3").English("Chick 3");
            JJ_Chick_v3.EnableTaming(true, true);
            JJ_Chick_v3.ConfigureFoodItems("Dandelion", true);
            JJ_Chick_v3.EnableStars(true, true);
            JJ_Chick_v3.ConfigureHealth(10f, true);
            JJ_Chick_v3.ConfigureRegenAllHpTime(3600f, true);
            JJ_Chick_v3.ConfigureDrops();
            JJ_Chick_v3.Drops["JJ_ChickenCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Chick_v3.Drops["JJ_ChickenCage"].DropChance = 100f;
            #endregion JJ_Chick_v3

            #region JJ_DonkeyBaby

            // From here each farm animal maps to its own cage: donkey to JJ_DonkeyCage, duckling
            // to JJ_DuckCage, goatling to JJ_GoatCage, lamb to JJ_SheepCage, piggy to JJ_PigCage
            // and bunny to JJ_RabbitCage.
            CreatureManager.Creature JJ_DonkeyBaby = new("mar_lanrelix_pets", "JJ_DonkeyBaby");
            JJ_DonkeyBaby.Localize().Portuguese_Brazilian("Potrinho").English("Donkey Baby");
            JJ_DonkeyBaby.EnableTaming(true, true);
            JJ_DonkeyBaby.ConfigureFoodItems("Dandelion", true);
            JJ_DonkeyBaby.EnableStars(true, true);
            JJ_DonkeyBaby.ConfigureHealth(10f, true);
            JJ_DonkeyBaby.ConfigureRegenAllHpTime(3600f, true);
            JJ_DonkeyBaby.ConfigureDrops();
            JJ_DonkeyBaby.Drops["JJ_DonkeyCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_DonkeyBaby.Drops["JJ_DonkeyCage"].DropChance = 100f;
            #endregion JJ_DonkeyBaby

            #region JJ_DuckLittle
            CreatureManager.Creature JJ_DuckLittle = new("mar_lanrelix_pets", "JJ_DuckLittle");
            JJ_DuckLittle.Localize().Portuguese_Brazilian("Patinho").English("Duckling");
            JJ_DuckLittle.EnableTaming(true, true);
            JJ_DuckLittle.ConfigureFoodItems("Dandelion", true);
            JJ_DuckLittle.EnableStars(true, true);
            JJ_DuckLittle.ConfigureHealth(10f, true);
            JJ_DuckLittle.ConfigureRegenAllHpTime(3600f, true);
            JJ_DuckLittle.ConfigureDrops();
            JJ_DuckLittle.Drops["JJ_DuckCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_DuckLittle.Drops["JJ_DuckCage"].DropChance = 100f;
            #endregion JJ_DuckLittle

            #region JJ_Goatling
            CreatureManager.Creature JJ_Goatling = new("mar_lanrelix_pets", "JJ_Goatling");
            JJ_Goatling.Localize().Portuguese_Brazilian("Cabritinho").English("Goatling");
            JJ_Goatling.EnableTaming(true, true);
            JJ_Goatling.ConfigureFoodItems("Dandelion", true);
            JJ_Goatling.EnableStars(true, true);
            JJ_Goatling.ConfigureHealth(10f, true);
            JJ_Goatling.ConfigureRegenAllHpTime(3600f, true);
            JJ_Goatling.ConfigureDrops();
            JJ_Goatling.Drops["JJ_GoatCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Goatling.Drops["JJ_GoatCage"].DropChance = 100f;
            #endregion JJ_Goatling

            #region JJ_Lamb
            CreatureManager.Creature JJ_Lamb = new("mar_lanrelix_pets", "JJ_Lamb");
            JJ_Lamb.Localize().Portuguese_Brazilian("Cordeirinho").English("Lamb");
            JJ_Lamb.EnableTaming(true, true);
            JJ_Lamb.ConfigureFoodItems("Dandelion", true);
            JJ_Lamb.EnableStars(true, true);
            JJ_Lamb.ConfigureHealth(10f, true);
            JJ_Lamb.ConfigureRegenAllHpTime(3600f, true);
            JJ_Lamb.ConfigureDrops();
            // The key is "JJ_SheepCage", the id of the lamb's cage item in the Cages region, and
            // the two must stay identical.
            JJ_Lamb.Drops["JJ_SheepCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Lamb.Drops["JJ_SheepCage"].DropChance = 100f;

            #endregion JJ_Lamb

            #region JJ_Piggy
            CreatureManager.Creature JJ_Piggy = new("mar_lanrelix_pets", "JJ_Piggy");
            JJ_Piggy.Localize().Portuguese_Brazilian("Porquinho").English("Piggy");
            JJ_Piggy.EnableTaming(true, true);
            JJ_Piggy.ConfigureFoodItems("Dandelion", true);
            JJ_Piggy.EnableStars(true, true);
            JJ_Piggy.ConfigureHealth(10f, true);
            JJ_Piggy.ConfigureRegenAllHpTime(3600f, true);
            JJ_Piggy.ConfigureDrops();
            JJ_Piggy.Drops["JJ_PigCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Piggy.Drops["JJ_PigCage"].DropChance = 100f;
            #endregion JJ_Piggy

            #region JJ_Bunny
            CreatureManager.Creature JJ_Bunny = new("mar_lanrelix_pets", "JJ_Bunny");
            JJ_Bunny.Localize().Portuguese_Brazilian("Coelhinho").English("Bunny");
            JJ_Bunny.EnableTaming(true, true);
            JJ_Bunny.ConfigureFoodItems("Dandelion", true);
            JJ_Bunny.EnableStars(true, true);
            JJ_Bunny.ConfigureHealth(10f, true);
            JJ_Bunny.ConfigureRegenAllHpTime(3600f, true);
            JJ_Bunny.ConfigureDrops();
            JJ_Bunny.Drops["JJ_RabbitCage"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_Bunny.Drops["JJ_RabbitCage"].DropChance = 100f;
            #endregion JJ_Bunny

            #region Cages
            // The cages get English text only, while the gift boxes and eggs also set Brazilian
            // Portuguese. Every cage uses the 0.01 fraction with one item per hit, and each one
            // comes from a different source creature.
            ItemManager.Item JJ_ChickenCage = new("mar_lanrelix_pets", "JJ_ChickenCage");
            JJ_ChickenCage.Name.English("Chick Cage");
            JJ_ChickenCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            // The source names are the game's creature prefab names and are matched as written:
            // Serpent here, then GoblinBrute, BonemawSerpent, StoneGolem, Draugr_Elite, Ulv and
            // SeekerBrute.
            JJ_ChickenCage.DropsFrom.Add("Serpent", 0.01f, 1, 1);

            ItemManager.Item JJ_DonkeyCage = new("mar_lanrelix_pets", "JJ_DonkeyCage");
            JJ_DonkeyCage.Name.English("Donkey Cage");
            JJ_DonkeyCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            JJ_DonkeyCage.DropsFrom.Add("GoblinBrute", 0.01f, 1, 1);

            ItemManager.Item JJ_DuckCage = new("mar_lanrelix_pets", "JJ_DuckCage");
            JJ_DuckCage.Name.English("Duckling Cage");
            JJ_DuckCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            JJ_DuckCage.DropsFrom.Add("BonemawSerpent", 0.01f, 1, 1);

            ItemManager.Item JJ_GoatCage = new("mar_lanrelix_pets", "JJ_GoatCage");
            JJ_GoatCage.Name.English("Goatling Cage");
            JJ_GoatCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            JJ_GoatCage.DropsFrom.Add("StoneGolem", 0.01f, 1, 1);

            ItemManager.Item JJ_PigCage = new("mar_lanrelix_pets", "JJ_PigCage");
            JJ_PigCage.Name.English("Piggy Cage");
            JJ_PigCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            JJ_PigCage.DropsFrom.Add("Draugr_Elite", 0.01f, 1, 1);

            ItemManager.Item JJ_SheepCage = new("mar_lanrelix_pets", "JJ_SheepCage");
            JJ_SheepCage.Name.English("Lamb Cage");
            JJ_SheepCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            JJ_SheepCage.DropsFrom.Add("Ulv", 0.01f, 1, 1);

            ItemManager.Item JJ_RabbitCage = new("mar_lanrelix_pets", "JJ_RabbitCage");
            JJ_RabbitCage.Name.English("Rabbit Cage");
            JJ_RabbitCage.Description.English("Throw the cage on the floor and wait a few seconds.");
            JJ_RabbitCage.DropsFrom.Add("SeekerBrute", 0.01f, 1, 1);

            #endregion Cages

            #region Rag
            // The farm Rag ids end in "RAG" with no underscore, unlike the cats' and dogs' "_Rag".
            // Only the donkey, goatling, piggy and lamb get one. RegisterPrefab returns the loaded
            // GameObject, which each local holds for the rest of Awake.
            GameObject JJ_DonkeyBabyRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_DonkeyBabyRAG");
            GameObject JJ_GoatlingRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_GoatlingRAG");
            GameObject JJ_PiggyRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_PiggyRAG");
            GameObject JJ_LambRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_LambRAG");
            #endregion Rag

            #region FarmHeim_Particles
            // The farm ids mix suffixes. Most end in "_farmheim_galdatia_fm" or "_galdatia_fm",
            // and a group such as "JJ_alert_donkey" or "JJ_hit_pig" has neither. Each string is
            // still looked up exactly as written.
            GameObject fh_sfx_consume_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fh_sfx_consume_galdatia_fm");
            GameObject fx_add_corns_g_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_add_corns_g_farmheim_galdatia_fm");
            GameObject fx_backstab_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_backstab_farmheim_galdatia_fm");
            GameObject fx_crit_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_crit_farmheim_galdatia_fm");
            GameObject fx_death_aves_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_death_aves_farmheim_galdatia_fm");
            GameObject fx_death_avespq_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_death_avespq_farmheim_galdatia_fm");
            GameObject fx_egg_add_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_egg_add_farmheim_galdatia_fm");
            GameObject fx_egg_exit_g_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_egg_exit_g_farmheim_galdatia_fm");
            GameObject fx_lay_egg_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_lay_egg_farmheim_galdatia_fm");
            GameObject fx_pet_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_pet_farmheim_galdatia_fm");
            GameObject fx_tamed_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_tamed_farmheim_galdatia_fm");
            GameObject JJ_alert_donkey = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_alert_donkey");
            GameObject JJ_anim_goatfm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_anim_goatfm");
            GameObject JJ_anim_goatling = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_anim_goatling");
            GameObject JJ_anim_ram01 = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_anim_ram01");
            GameObject JJ_anim_ram02 = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_anim_ram02");
            GameObject JJ_anim_sheep01 = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_anim_sheep01");
            GameObject JJ_anim_sheep02 = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_anim_sheep02");
            GameObject JJ_animation_pig = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_animation_pig");
            GameObject JJ_attack_goat = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_attack_goat");
            GameObject JJ_birth_donkey_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_birth_donkey_galdatia_fm");
            GameObject JJ_birth_pig_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_birth_pig_galdatia_fm");
            GameObject JJ_call_babydonkey1 = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_call_babydonkey1");
            GameObject JJ_call_donkey = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_call_donkey");
            GameObject JJ_death_donkey_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_death_donkey_galdatia_fm");
            GameObject JJ_death_duck_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_death_duck_galdatia_fm");
            GameObject JJ_death_pig_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_death_pig_galdatia_fm");
            GameObject JJ_eat_pig = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_eat_pig");
            GameObject JJ_fungando_pig1 = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_fungando_pig1");
            GameObject JJ_hit_donkey = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_hit_donkey");
            GameObject JJ_hit_duck = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_hit_duck");
            GameObject JJ_hit_goat = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_hit_goat");
            GameObject JJ_hit_pig = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_hit_pig");
            GameObject JJ_idle_duck = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_duck");
            GameObject JJ_idle_goat = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_goat");
            GameObject JJ_idle_goatling = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_goatling");
            GameObject JJ_idle_goatmale = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_goatmale");
            GameObject JJ_idle_lamb = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_lamb");
            GameObject JJ_idle_pig = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_pig");
            GameObject JJ_idle_ram = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_ram");
            GameObject JJ_idle_sheep = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_idle_sheep");
            GameObject JJ_love_donkey = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_love_donkey");
            GameObject JJ_love_pig = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_love_pig");
            GameObject JJ_love_sheepram = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_love_sheepram");
            GameObject JJ_patinho = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_patinho");
            GameObject JJ_pet_donkey_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_pet_donkey_galdatia_fm");
            GameObject JJ_pet_goat_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_pet_goat_galdatia_fm");
            GameObject JJ_pet_pig_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_pet_pig_galdatia_fm");
            GameObject JJ_pet_sheepram_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_pet_sheepram_galdatia_fm");
            GameObject JJ_sfx_rabbit_alerted_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_rabbit_alerted_galdatia_fm");
            GameObject JJ_sfx_rabbit_eat_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_rabbit_eat_galdatia_fm");
            GameObject JJ_sfx_rabbit_footstep_run_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_rabbit_footstep_run_galdatia_fm");
            GameObject JJ_sfx_rabbit_idle_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_rabbit_idle_galdatia_fm");
            GameObject JJ_sfx_rabbitdeath_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_rabbitdeath_galdatia_fm");
            GameObject JJ_soothed_donkey1_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_soothed_donkey1_galdatia_fm");
            GameObject sfx_add_milkcow_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_add_milkcow_galdatia_fm");
            GameObject sfx_addcorns_milkcow_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_addcorns_milkcow_galdatia_fm");
            GameObject sfx_build_cultivator_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_build_cultivator_farmheim_galdatia_fm");
            GameObject sfx_build_hammer_stone_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_build_hammer_stone_farmheim_galdatia_fm");
            GameObject sfx_build_hammer_wood_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_build_hammer_wood_farmheim_galdatia_fm");
            GameObject sfx_bush_hit_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_bush_hit_farmheim_galdatia_fm");
            GameObject sfx_door_close_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_door_close_farmheim_galdatia_fm");
            GameObject sfx_door_open_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_door_open_farmheim_galdatia_fm");
            GameObject sfx_hurt_chick_FH_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_hurt_chick_FH_galdatia_fm");
            GameObject sfx_idle_chick_FH_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_idle_chick_FH_galdatia_fm");
            GameObject sfx_mill_add_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_mill_add_farmheim_galdatia_fm");
            GameObject sfx_mill_produce_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_mill_produce_farmheim_galdatia_fm");
            GameObject sfx_out_milkcow_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_out_milkcow_galdatia_fm");
            GameObject sfx_petbase_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_petbase_farmheim_galdatia_fm");
            GameObject sfx_pickable_pick_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_pickable_pick_farmheim_galdatia_fm");
            GameObject sfx_Potion_health_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_Potion_health_farmheim_galdatia_fm");
            GameObject sfx_Potion_stamina_Start_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_Potion_stamina_Start_farmheim_galdatia_fm");
            GameObject sfx_rock_destroyed_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_rock_destroyed_farmheim_galdatia_fm");
            GameObject sfx_wood_destroyed_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_wood_destroyed_farmheim_galdatia_fm");
            GameObject vfx_birth_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_birth_farmheim_galdatia_fm");
            GameObject vfx_bush_destroyed_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_bush_destroyed_farmheim_galdatia_fm");
            GameObject vfx_bush_leaf_puff_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_bush_leaf_puff_farmheim_galdatia_fm");
            GameObject vfx_corpse_mini_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_mini_farmheim_galdatia_fm");
            GameObject vfx_corpse_normal_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_normal_farmheim_galdatia_fm");
            GameObject vfx_corpse_small_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_small_farmheim_galdatia_fm");
            GameObject vfx_death_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_death_farmheim_galdatia_fm");
            GameObject vfx_grain_produce_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_grain_produce_farmheim_galdatia_fm");
            GameObject vfx_grow_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_grow_farmheim_galdatia_fm");
            GameObject vfx_hit_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_hit_farmheim_galdatia_fm");
            GameObject vfx_HitSparks_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_HitSparks_farmheim_galdatia_fm");
            GameObject vfx_love_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_love_farmheim_galdatia_fm");
            GameObject vfx_milkproduce_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_milkproduce_farmheim_galdatia_fm");
            GameObject vfx_pickable_pick_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_pickable_pick_farmheim_galdatia_fm");
            GameObject vfx_Place_smallitem_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Place_smallitem_farmheim_galdatia_fm");
            GameObject vfx_Place_windmill_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Place_windmill_farmheim_galdatia_fm");
            GameObject vfx_Place_wood_pole_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Place_wood_pole_farmheim_galdatia_fm");
            GameObject vfx_Place_wood_wall_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Place_wood_wall_farmheim_galdatia_fm");
            GameObject vfx_Place_workbench_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Place_workbench_farmheim_galdatia_fm");
            GameObject vfx_Potion_health_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Potion_health_farmheim_galdatia_fm");
            GameObject vfx_Potion_stamina_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Potion_stamina_farmheim_galdatia_fm");
            GameObject vfx_SawDust_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_SawDust_farmheim_galdatia_fm");
            GameObject vfx_soothed_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_soothed_farmheim_galdatia_fm");
            GameObject vfx_wsurface_medium_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_medium_farmheim_galdatia_fm");
            GameObject vfx_wsurface_small_farmheim_galdatia_fm = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_small_farmheim_galdatia_fm");

            #endregion FarmHeim_Particles

            // War Elephant
            #region JJ_ElephantWar01
            CreatureManager.Creature JJ_ElephantWar01 = new("mar_lanrelix_pets", "JJ_ElephantWar01");
            // The mounts call ConfigureFoodItems before EnableStars and EnableTaming, while the
            // pets tame first. The Localize chain starts with English here, which sets the same
            // two languages.
            JJ_ElephantWar01.Localize().English("War Elephant").Portuguese_Brazilian("Elefante de Guerra");
            // The mounts reuse the farm animals' single "Dandelion" food string rather than the
            // meat list.
            JJ_ElephantWar01.ConfigureFoodItems("Dandelion", true);
            JJ_ElephantWar01.EnableStars(true, true);
            // Back to true, false for taming, the same pair the cats and dogs pass.
            JJ_ElephantWar01.EnableTaming(true, false);
            // 2500 is the highest health passed anywhere in this file.
            JJ_ElephantWar01.ConfigureHealth(2500f, true);
            JJ_ElephantWar01.ConfigureRegenAllHpTime(3600f, true);
            JJ_ElephantWar01.ConfigureDrops();
            // Each mount drops its own egg item. The eggs are constructed further down, so this
            // entry names "JJ_Egg_ElephantWar01" by id only.
            JJ_ElephantWar01.Drops["JJ_Egg_ElephantWar01"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_ElephantWar01.Drops["JJ_Egg_ElephantWar01"].DropChance = 100f;
            // The elephant Rag id adds "_RAG" to the creature id. The elemental creatures and
            // horses in the Rags region add "RAG" with no underscore.
            GameObject JJ_ElephantWar01RAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_ElephantWar01_RAG");
            // The three war elephants are the only creatures passed to MaterialReplacer, each with
            // UseUnityShader. The call takes the GameObject that the Creature wrapper loaded,
            // through its Prefab property.
            MaterialReplacer.RegisterGameObjectForShaderSwap(JJ_ElephantWar01.Prefab, MaterialReplacer.ShaderType.UseUnityShader);
            #endregion

            #region JJ_ElephantWar02
            CreatureManager.Creature JJ_ElephantWar02 = new("mar_lanrelix_pets", "JJ_ElephantWar02");
            JJ_ElephantWar02.Localize().English("War Elephant Fire").Portuguese_Brazilian("Elefante de Guerra de Fogo");
            JJ_ElephantWar02.ConfigureFoodItems("Dandelion", true);
            JJ_ElephantWar02.EnableStars(true, true);
            JJ_ElephantWar02.EnableTaming(true, false);
            JJ_ElephantWar02.ConfigureHealth(2500f, true);
            JJ_ElephantWar02.ConfigureRegenAllHpTime(3600f, true);
            JJ_ElephantWar02.ConfigureDrops();
            JJ_ElephantWar02.Drops["JJ_Egg_ElephantWar02"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_ElephantWar02.Drops["JJ_Egg_ElephantWar02"].DropChance = 100f;
            GameObject JJ_ElephantWar02RAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_ElephantWar02_RAG");
            MaterialReplacer.RegisterGameObjectForShaderSwap(JJ_ElephantWar02.Prefab, MaterialReplacer.ShaderType.UseUnityShader);
            #endregion

            #region JJ_ElephantWar03
            CreatureManager.Creature JJ_ElephantWar03 = new("mar_lanrelix_pets", "JJ_ElephantWar03");
            JJ_ElephantWar03.Localize().English("War Elephant Ice").Portuguese_Brazilian("Elefante de Guerra de Gelo");
            JJ_ElephantWar03.ConfigureFoodItems("Dandelion", true);
            JJ_ElephantWar03.EnableStars(true, true);
            JJ_ElephantWar03.EnableTaming(true, false);
            JJ_ElephantWar03.ConfigureHealth(2500f, true);
            JJ_ElephantWar03.ConfigureRegenAllHpTime(3600f, true);
            JJ_ElephantWar03.ConfigureDrops();
            JJ_ElephantWar03.Drops["JJ_Egg_ElephantWar03"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_ElephantWar03.Drops["JJ_Egg_ElephantWar03"].DropChance = 100f;
            GameObject JJ_ElephantWar03RAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_ElephantWar03_RAG");
            MaterialReplacer.RegisterGameObjectForShaderSwap(JJ_ElephantWar03.Prefab, MaterialReplacer.ShaderType.UseUnityShader);
            #endregion

            #region JJ_CreatureFire

            // The elemental creatures share the elephants' food and order of setup with 800
            // health. They get no shader swap, and their Rag prefabs are registered later in the
            // Rags region.
            CreatureManager.Creature JJ_CreatureFire = new("mar_lanrelix_pets", "JJ_CreatureFire");
            JJ_CreatureFire.Localize().English("Fire Creature").Portuguese_Brazilian("Criatura de Fogo");
            JJ_CreatureFire.ConfigureFoodItems("Dandelion", true);
            JJ_CreatureFire.EnableStars(true, true);
            JJ_CreatureFire.EnableTaming(true, false);
            JJ_CreatureFire.ConfigureHealth(800f, true);
            JJ_CreatureFire.ConfigureRegenAllHpTime(3600f, true);
            JJ_CreatureFire.ConfigureDrops();
            JJ_CreatureFire.Drops["JJ_Egg_CreatureFire"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_CreatureFire.Drops["JJ_Egg_CreatureFire"].DropChance = 100f;
            #endregion

            #region JJ_CreatureIce

            CreatureManager.Creature JJ_CreatureIce = new("mar_lanrelix_pets", "JJ_CreatureIce");
            JJ_CreatureIce.Localize().English("Ice Creature").Portuguese_Brazilian("Criatura de gelo");
            JJ_CreatureIce.ConfigureFoodItems("Dandelion", true);
            JJ_CreatureIce.EnableStars(true, true);
            JJ_CreatureIce.EnableTaming(true, false);
            JJ_CreatureIce.ConfigureHealth(800f, true);
            JJ_CreatureIce.ConfigureRegenAllHpTime(3600f, true);
            JJ_CreatureIce.ConfigureDrops();
            JJ_CreatureIce.Drops["JJ_Egg_CreatureIce"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_CreatureIce.Drops["JJ_Egg_CreatureIce"].DropChance = 100f;
            #endregion

            #region JJ_CreatureToxic

            CreatureManager.Creature JJ_CreatureToxic = new("mar_lanrelix_pets", "JJ_CreatureToxic");
            JJ_CreatureToxic.Localize().English("Toxic Creature").Portuguese_Brazilian("Criatura tóxica");
            JJ_CreatureToxic.ConfigureFoodItems("Dandelion", true);
            JJ_CreatureToxic.EnableStars(true, true);
            JJ_CreatureToxic.EnableTaming(true, false);
            JJ_CreatureToxic.ConfigureHealth(800f, true);
            JJ_CreatureToxic.ConfigureRegenAllHpTime(3600f, true);
            JJ_CreatureToxic.ConfigureDrops();
            JJ_CreatureToxic.Drops["JJ_Egg_CreatureToxic"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_CreatureToxic.Drops["JJ_Egg_CreatureToxic"].DropChance = 100f;
            #endregion

            #region JJ_UndeadHorse_Toxic
            // The undead horses follow the same steps with 1200 health, each dropping its own egg.
            CreatureManager.Creature JJ_UndeadHorse_Toxic = new("mar_lanrelix_pets", "JJ_UndeadHorse_Toxic");
            JJ_UndeadHorse_Toxic.Localize().English("Undead Toxic Horse").Portuguese_Brazilian("Cavalo tóxico zumbi");
            JJ_UndeadHorse_Toxic.ConfigureFoodItems("Dandelion", true);
            JJ_UndeadHorse_Toxic.EnableStars(true, true);
            JJ_UndeadHorse_Toxic.EnableTaming(true, false);
            JJ_UndeadHorse_Toxic.ConfigureHealth(1200f, true);
            JJ_UndeadHorse_Toxic.ConfigureRegenAllHpTime(3600f, true);
            JJ_UndeadHorse_Toxic.ConfigureDrops();
            JJ_UndeadHorse_Toxic.Drops["JJ_Egg_UndeadHorse_Toxic"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_UndeadHorse_Toxic.Drops["JJ_Egg_UndeadHorse_Toxic"].DropChance = 100f;
            #endregion

            #region JJ_UndeadHorse_Fire
            CreatureManager.Creature JJ_UndeadHorse_Fire = new("mar_lanrelix_pets", "JJ_UndeadHorse_Fire");
            JJ_UndeadHorse_Fire.Localize().English("Undead Fire Horse").Portuguese_Brazilian("Cavalo de fogo zumbi");
            JJ_UndeadHorse_Fire.ConfigureFoodItems("Dandelion", true);
            JJ_UndeadHorse_Fire.EnableStars(true, true);
            JJ_UndeadHorse_Fire.EnableTaming(true, false);
            JJ_UndeadHorse_Fire.ConfigureHealth(1200f, true);
            JJ_UndeadHorse_Fire.ConfigureRegenAllHpTime(3600f, true);
            JJ_UndeadHorse_Fire.ConfigureDrops();
            JJ_UndeadHorse_Fire.Drops["JJ_Egg_UndeadHorse_Fire"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_UndeadHorse_Fire.Drops["JJ_Egg_UndeadHorse_Fire"].DropChance = 100f;
            #endregion

            #region JJ_UndeadHorse_Ice
            CreatureManager.Creature JJ_UndeadHorse_Ice = new("mar_lanrelix_pets", "JJ_UndeadHorse_Ice");
            JJ_UndeadHorse_Ice.Localize().English("Undead Ice Horse").Portuguese_Brazilian("Cavalo de gelo zumbi");
            JJ_UndeadHorse_Ice.ConfigureFoodItems("Dandelion", true);
            JJ_UndeadHorse_Ice.EnableStars(true, true);
            JJ_UndeadHorse_Ice.EnableTaming(true, false);
            JJ_UndeadHorse_Ice.ConfigureHealth(1200f, true);
            JJ_UndeadHorse_Ice.ConfigureRegenAllHpTime(3600f, true);
            JJ_UndeadHorse_Ice.ConfigureDrops();
            JJ_UndeadHorse_Ice.Drops["JJ_Egg_UndeadHorse_Ice"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_UndeadHorse_Ice.Drops["JJ_Egg_UndeadHorse_Ice"].DropChance = 100f;
            #endregion

            #region JJ_UndeadHorse_Rotten
            CreatureManager.Creature JJ_UndeadHorse_Rotten = new("mar_lanrelix_pets", "JJ_UndeadHorse_Rotten");
            JJ_UndeadHorse_Rotten.Localize().English("Undead Rotten Horse").Portuguese_Brazilian("Cavalo zumbi podre");
            JJ_UndeadHorse_Rotten.ConfigureFoodItems("Dandelion", true);
            JJ_UndeadHorse_Rotten.EnableStars(true, true);
            JJ_UndeadHorse_Rotten.EnableTaming(true, false);
            JJ_UndeadHorse_Rotten.ConfigureHealth(1200f, true);
            JJ_UndeadHorse_Rotten.ConfigureRegenAllHpTime(3600f, true);
            JJ_UndeadHorse_Rotten.ConfigureDrops();
            // The key ends in lowercase "rotten" while the creature id ends in "Rotten". It must
            // equal the egg item id "JJ_Egg_UndeadHorse_rotten" character for character.
            JJ_UndeadHorse_Rotten.Drops["JJ_Egg_UndeadHorse_rotten"].Amount = new CreatureManager.Range(1f, 1f);
            JJ_UndeadHorse_Rotten.Drops["JJ_Egg_UndeadHorse_rotten"].DropChance = 100f;
            #endregion

            #region JJ_Egg_ElephantWar01
            // The eggs carry English and Brazilian Portuguese names and descriptions, and all ten
            // share the same description text. Each drops at the 0.01 fraction from one game
            // creature, here GoblinKing.
            ItemManager.Item JJ_Egg_ElephantWar01 = new("mar_lanrelix_pets", "JJ_Egg_ElephantWar01");
            JJ_Egg_ElephantWar01.Name.English("War elephant egg");
            JJ_Egg_ElephantWar01.Name.Portuguese_Brazilian("Ovo de elefante de guerra");
            JJ_Egg_ElephantWar01.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_ElephantWar01.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_ElephantWar01.DropsFrom.Add("GoblinKing", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_ElephantWar02
            ItemManager.Item JJ_Egg_ElephantWar02 = new("mar_lanrelix_pets", "JJ_Egg_ElephantWar02");
            JJ_Egg_ElephantWar02.Name.English("War elephant fire egg");
            JJ_Egg_ElephantWar02.Name.Portuguese_Brazilian("Ovo de elefante de guerra de fogo");
            JJ_Egg_ElephantWar02.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_ElephantWar02.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            // Each egg has a different source: Fader here, then SeekerQueen, Morgen, Fenring,
            // Abomination, FallenValkyrie, Dragon, Gjall and Bonemass.
            JJ_Egg_ElephantWar02.DropsFrom.Add("Fader", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_ElephantWar03
            ItemManager.Item JJ_Egg_ElephantWar03 = new("mar_lanrelix_pets", "JJ_Egg_ElephantWar03");
            JJ_Egg_ElephantWar03.Name.English("War elephant ice egg");
            JJ_Egg_ElephantWar03.Name.Portuguese_Brazilian("Ovo de elefante de guerra de gelo");
            JJ_Egg_ElephantWar03.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_ElephantWar03.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_ElephantWar03.DropsFrom.Add("SeekerQueen", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_CreatureFire
            ItemManager.Item JJ_Egg_CreatureFire = new("mar_lanrelix_pets", "JJ_Egg_CreatureFire");
            JJ_Egg_CreatureFire.Name.English("Fire Creature Egg");
            JJ_Egg_CreatureFire.Name.Portuguese_Brazilian("Ovo de criatura de fogo");
            JJ_Egg_CreatureFire.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_CreatureFire.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_CreatureFire.DropsFrom.Add("Morgen", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_CreatureIce
            ItemManager.Item JJ_Egg_CreatureIce = new("mar_lanrelix_pets", "JJ_Egg_CreatureIce");
            JJ_Egg_CreatureIce.Name.English("Ice Creature Egg");
            JJ_Egg_CreatureIce.Name.Portuguese_Brazilian("Ovo de criatura de Gelo");
            JJ_Egg_CreatureIce.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_CreatureIce.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_CreatureIce.DropsFrom.Add("Fenring", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_CreatureToxic
            ItemManager.Item JJ_Egg_CreatureToxic = new("mar_lanrelix_pets", "JJ_Egg_CreatureToxic");
            JJ_Egg_CreatureToxic.Name.English("Toxic Creature Egg");
            JJ_Egg_CreatureToxic.Name.Portuguese_Brazilian("Ovo de criatura Tóxica");
            JJ_Egg_CreatureToxic.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_CreatureToxic.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_CreatureToxic.DropsFrom.Add("Abomination", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_UndeadHorse_Fire
            ItemManager.Item JJ_Egg_UndeadHorse_Fire = new("mar_lanrelix_pets", "JJ_Egg_UndeadHorse_Fire");
            JJ_Egg_UndeadHorse_Fire.Name.English("Egg Undead Horse Fire");
            JJ_Egg_UndeadHorse_Fire.Name.Portuguese_Brazilian("Ovo de cavalo de fogo zumbi");
            JJ_Egg_UndeadHorse_Fire.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_UndeadHorse_Fire.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_UndeadHorse_Fire.DropsFrom.Add("FallenValkyrie", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_UndeadHorse_Ice
            ItemManager.Item JJ_Egg_UndeadHorse_Ice = new("mar_lanrelix_pets", "JJ_Egg_UndeadHorse_Ice");
            JJ_Egg_UndeadHorse_Ice.Name.English("Egg Undead Horse Ice");
            JJ_Egg_UndeadHorse_Ice.Name.Portuguese_Brazilian("Ovo de cavalo de gelo zumbi");
            JJ_Egg_UndeadHorse_Ice.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_UndeadHorse_Ice.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_UndeadHorse_Ice.DropsFrom.Add("Dragon", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_UndeadHorse_rotten
            ItemManager.Item JJ_Egg_UndeadHorse_rotten = new("mar_lanrelix_pets", "JJ_Egg_UndeadHorse_rotten");
            JJ_Egg_UndeadHorse_rotten.Name.English("Egg Undead Horse Rotten");
            JJ_Egg_UndeadHorse_rotten.Name.Portuguese_Brazilian("Ovo Cavalo Podre Zumbi");
            JJ_Egg_UndeadHorse_rotten.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_UndeadHorse_rotten.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_UndeadHorse_rotten.DropsFrom.Add("Gjall", 0.01f, 1, 1);
            #endregion
            #region JJ_Egg_UndeadHorse_Toxic
            ItemManager.Item JJ_Egg_UndeadHorse_Toxic = new("mar_lanrelix_pets", "JJ_Egg_UndeadHorse_Toxic");
            JJ_Egg_UndeadHorse_Toxic.Name.English("Egg Undead Horse Toxic");
            JJ_Egg_UndeadHorse_Toxic.Name.Portuguese_Brazilian("Ovo de cavalo tóxico zumbi");
            JJ_Egg_UndeadHorse_Toxic.Description.English("For your mount to be summoned, throw the egg on the ground and wait a few seconds.");
            JJ_Egg_UndeadHorse_Toxic.Description.Portuguese_Brazilian("Para que a sua montaria seja invocada, jogue o ovo no chão e aguarde alguns segundos.");
            JJ_Egg_UndeadHorse_Toxic.DropsFrom.Add("Bonemass", 0.01f, 1, 1);
            #endregion

            #region Equipaments
            // The three saddles use Configurability.Disabled, so ItemManager generates no config
            // for them. No DropsFrom entry is added for any saddle in this code.
            ItemManager.Item JJ_SaddleCreature = new("mar_lanrelix_pets", "JJ_SaddleCreature");
            JJ_SaddleCreature.Name.English("Creature saddle");
            JJ_SaddleCreature.Name.Portuguese_Brazilian("Sela da criatura");
            JJ_SaddleCreature.Description.English("Saddle used to ride OdinMount creatures");
            JJ_SaddleCreature.Description.Portuguese_Brazilian("Sela usada para montar nas criaturas do OdinMount");
            JJ_SaddleCreature.Configurable = Configurability.Disabled;
            ItemManager.Item JJ_SaddleElephantWar = new("mar_lanrelix_pets", "JJ_SaddleElephantWar");
            JJ_SaddleElephantWar.Name.English("War elephant saddle");
            JJ_SaddleElephantWar.Name.Portuguese_Brazilian("Sela do Elefante de Guerra");
            JJ_SaddleElephantWar.Description.English("Saddle used to ride the OdinMount war elephant");
            JJ_SaddleElephantWar.Description.Portuguese_Brazilian("Sela usada para montar o elefante de guerra do OdinMount");
            JJ_SaddleElephantWar.Configurable = Configurability.Disabled;
            ItemManager.Item JJ_SaddleUndeadHorse = new("mar_lanrelix_pets", "JJ_SaddleUndeadHorse");
            JJ_SaddleUndeadHorse.Name.English("Undead Horse saddle");
            JJ_SaddleUndeadHorse.Name.Portuguese_Brazilian("Sela do cavalo zumbi");
            JJ_SaddleUndeadHorse.Description.English("Saddle used to ride OdinMount's Undead Horses");
            JJ_SaddleUndeadHorse.Description.Portuguese_Brazilian("Sela usada para montar os cavalos zumbis de OdinMount");
            JJ_SaddleUndeadHorse.Configurable = Configurability.Disabled;
            #endregion

            #region Rags
            // Rag prefabs for the three elemental creatures and four undead horses. Each id is the
            // creature id with "RAG" appended.
            GameObject JJ_CreatureFireRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_CreatureFireRAG");
            GameObject JJ_CreatureIceRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_CreatureIceRAG");
            GameObject JJ_CreatureToxicRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_CreatureToxicRAG");
            GameObject JJ_UndeadHorse_ToxicRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_UndeadHorse_ToxicRAG");
            GameObject JJ_UndeadHorse_FireRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_UndeadHorse_FireRAG");
            GameObject JJ_UndeadHorse_IceRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_UndeadHorse_IceRAG");
            GameObject JJ_UndeadHorse_RottenRAG = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_UndeadHorse_RottenRAG");
            #endregion

            #region Animations
            #region CreatureFire
            // Mount attack items follow the cat and dog pattern: Stats-only config, English text
            // only, and a "_galdatia_om" suffix on the prefab name.
            ItemManager.Item JJ_AnimationCreatureFire1 = new("mar_lanrelix_pets", "JJ_CreatureFire_Attack1_galdatia_om");
            JJ_AnimationCreatureFire1.Name.English("CreatureFire_Attack1");
            JJ_AnimationCreatureFire1.Description.English("CreatureFire_Attack1");
            JJ_AnimationCreatureFire1.Configurable = Configurability.Stats;
            ItemManager.Item JJ_AnimationCreatureFire2 = new("mar_lanrelix_pets", "JJ_CreatureFire_Attack2_galdatia_om");
            JJ_AnimationCreatureFire2.Name.English("JJ_CreatureFire_Attack2");
            JJ_AnimationCreatureFire2.Description.English("JJ_CreatureFire_Attack2");
            JJ_AnimationCreatureFire2.Configurable = Configurability.Stats;
            #endregion

            #region CreatureIce
            // Fire, ice and toxic creatures each get two attack items, Attack1 and Attack2, six in
            // all, with the "_galdatia_om" suffix dropped from the display text.
            ItemManager.Item JJ_AnimationCreatureIce1 = new("mar_lanrelix_pets", "JJ_CreatureIce_Attack1_galdatia_om");
            JJ_AnimationCreatureIce1.Name.English("JJ_CreatureIce_Attack1");
            JJ_AnimationCreatureIce1.Description.English("JJ_CreatureIce_Attack1");
            JJ_AnimationCreatureIce1.Configurable = Configurability.Stats;
            ItemManager.Item JJ_AnimationCreatureIce2 = new("mar_lanrelix_pets", "JJ_CreatureIce_Attack2_galdatia_om");
            JJ_AnimationCreatureIce2.Name.English("JJ_CreatureIce_Attack2");
            JJ_AnimationCreatureIce2.Description.English("JJ_CreatureIce_Attack2");
            JJ_AnimationCreatureIce2.Configurable = Configurability.Stats;
            #endregion

            #region CreatureToxic
            ItemManager.Item JJ_AnimationCreatureToxic1 = new("mar_lanrelix_pets", "JJ_CreatureToxic_Attack1_galdatia_om");
            JJ_AnimationCreatureToxic1.Name.English("JJ_CreatureToxic_Attack1");
            JJ_AnimationCreatureToxic1.Description.English("JJ_CreatureToxic_Attack1");
            JJ_AnimationCreatureToxic1.Configurable = Configurability.Stats;
            ItemManager.Item JJ_AnimationCreatureToxic2 = new("mar_lanrelix_pets", "JJ_CreatureToxic_Attack2_galdatia_om");
            JJ_AnimationCreatureToxic2.Name.English("JJ_CreatureToxic_Attack2");
            JJ_AnimationCreatureToxic2.Description.English("JJ_CreatureToxic_Attack2");
            JJ_AnimationCreatureToxic2.Configurable = Configurability.Stats;
            #endregion CreatureToxic

            #region JJ_attack
            // The elephant and horse attack ids use "atk" where the other attack ids spell out
            // "Attack". The display text drops only the suffix.
            ItemManager.Item JJ_attack_elephant_bite = new("mar_lanrelix_pets", "JJ_atk_elephant_bite_galdatia_om");
            JJ_attack_elephant_bite.Name.English("JJ_atk_elephant_bite");
            JJ_attack_elephant_bite.Description.English("JJ_atk_elephant_bite");
            JJ_attack_elephant_bite.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_elephant_stomp = new("mar_lanrelix_pets", "JJ_atk_elephant_stomp_galdatia_om");
            JJ_attack_elephant_stomp.Name.English("JJ_atk_elephant_stomp");
            JJ_attack_elephant_stomp.Description.English("JJ_atk_elephant_stomp");
            JJ_attack_elephant_stomp.Configurable = Configurability.Stats;

            // Each of the four undead horse variants has two attack items, numbered 1 and 2, eight
            // in all.
            ItemManager.Item JJ_attack_undeadhorsefire1 = new("mar_lanrelix_pets", "JJ_atk_undeadhorsefire1_galdatia_om");
            JJ_attack_undeadhorsefire1.Name.English("JJ_atk_undeadhorsefire1");
            JJ_attack_undeadhorsefire1.Description.English("JJ_atk_undeadhorsefire1");
            JJ_attack_undeadhorsefire1.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorsefire2 = new("mar_lanrelix_pets", "JJ_atk_undeadhorsefire2_galdatia_om");
            JJ_attack_undeadhorsefire2.Name.English("JJ_atk_undeadhorsefire2");
            JJ_attack_undeadhorsefire2.Description.English("JJ_atk_undeadhorsefire2");
            JJ_attack_undeadhorsefire2.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorseice1 = new("mar_lanrelix_pets", "JJ_atk_undeadhorseice1_galdatia_om");
            JJ_attack_undeadhorseice1.Name.English("JJ_atk_undeadhorseice1");
            JJ_attack_undeadhorseice1.Description.English("JJ_atk_undeadhorseice1");
            JJ_attack_undeadhorseice1.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorseice2 = new("mar_lanrelix_pets", "JJ_atk_undeadhorseice2_galdatia_om");
            JJ_attack_undeadhorseice2.Name.English("JJ_atk_undeadhorseice2");
            JJ_attack_undeadhorseice2.Description.English("JJ_atk_undeadhorseice2");
            JJ_attack_undeadhorseice2.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorserotten1 = new("mar_lanrelix_pets", "JJ_atk_undeadhorserotten1_galdatia_om");
            JJ_attack_undeadhorserotten1.Name.English("JJ_atk_undeadhorserotten1");
            JJ_attack_undeadhorserotten1.Description.English("JJ_atk_undeadhorserotten1");
            JJ_attack_undeadhorserotten1.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorserotten2 = new("mar_lanrelix_pets", "JJ_atk_undeadhorserotten2_galdatia_om");
            JJ_attack_undeadhorserotten2.Name.English("JJ_atk_undeadhorserotten2");
            JJ_attack_undeadhorserotten2.Description.English("JJ_atk_undeadhorserotten2");
            JJ_attack_undeadhorserotten2.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorsetoxic1 = new("mar_lanrelix_pets", "JJ_atk_undeadhorsetoxic1_galdatia_om");
            JJ_attack_undeadhorsetoxic1.Name.English("JJ_atk_undeadhorsetoxic1");
            JJ_attack_undeadhorsetoxic1.Description.English("JJ_atk_undeadhorsetoxic1");
            JJ_attack_undeadhorsetoxic1.Configurable = Configurability.Stats;

            ItemManager.Item JJ_attack_undeadhorsetoxic2 = new("mar_lanrelix_pets", "JJ_atk_undeadhorsetoxic2_galdatia_om");
            JJ_attack_undeadhorsetoxic2.Name.English("JJ_atk_undeadhorsetoxic2");
            JJ_attack_undeadhorsetoxic2.Description.English("JJ_atk_undeadhorsetoxic2");
            JJ_attack_undeadhorsetoxic2.Configurable = Configurability.Stats;
            #endregion
            #endregion Animations

            #region PARTICLES

            // The mount effects and sounds end in "_galdatia_om". Several elephant sound ids carry
            // "CreatureFire_Attack1" in the middle, and that text is part of the exact id.
            GameObject JJ_sfx_undeadhorse_attack_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_undeadhorse_attack_galdatia_om");
            GameObject JJ_sfx_undeadhorse_eat_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_undeadhorse_eat_galdatia_om");
            GameObject fx_backstab_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_backstab_galdatia_om");
            GameObject fx_crit_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_crit_galdatia_om");
            GameObject fx_pet_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_pet_galdatia_om");
            GameObject fx_tamed_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_tamed_galdatia_om");
            GameObject vfx_birth_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_birth_galdatia_om");
            GameObject vfx_corpse_big_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_big_galdatia_om");
            GameObject vfx_corpse_mini_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_mini_galdatia_om");
            GameObject vfx_corpse_small_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_corpse_small_galdatia_om");
            GameObject vfx_death_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_death_galdatia_om");
            GameObject vfx_elephant_groundslam_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_elephant_groundslam_galdatia_om");
            GameObject vfx_hit_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_hit_galdatia_om");
            GameObject vfx_HitSparks_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_HitSparks_galdatia_om");
            GameObject vfx_love_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_love_galdatia_om");
            GameObject vfx_SawDust_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_SawDust_galdatia_om");
            GameObject vfx_soothed_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_soothed_galdatia_om");
            GameObject vfx_wsurface_medium_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_medium_galdatia_om");
            GameObject vfx_wsurface_small_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_wsurface_small_galdatia_om");
            GameObject JJ_sfx_creature_attack_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_creature_attack_galdatia_om");
            GameObject JJ_sfx_creature_attack_hit_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_creature_attack_hit_galdatia_om");
            GameObject JJ_sfx_creature_die_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_creature_die_galdatia_om");
            GameObject JJ_sfx_creature_hit_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_creature_hit_galdatia_om");
            GameObject JJ_sfx_creature_idle_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_creature_idle_galdatia_om");
            GameObject fx_elephant_deathCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "fx_elephant_deathCreatureFire_Attack1_galdatia_om");
            GameObject JJ_sfx_elephant_attackCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_elephant_attackCreatureFire_Attack1_galdatia_om");
            GameObject JJ_sfx_elephant_attack_hitCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_elephant_attack_hitCreatureFire_Attack1_galdatia_om");
            GameObject JJ_sfx_elephant_attack_stompCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_elephant_attack_stompCreatureFire_Attack1_galdatia_om");
            GameObject JJ_sfx_elephant_idleCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_elephant_idleCreatureFire_Attack1_galdatia_om");
            GameObject JJ_sfx_elephant_rock_destroyedCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_elephant_rock_destroyedCreatureFire_Attack1_galdatia_om");
            GameObject JJ_sfx_elephant_trombaCreatureFire_Attack1_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_sfx_elephant_trombaCreatureFire_Attack1_galdatia_om");
            GameObject sfx_build_hammer_wood_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_build_hammer_wood_galdatia_om");
            GameObject sfx_wood_destroyed_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_wood_destroyed_galdatia_om");
            GameObject vfx_Place_wood_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_Place_wood_galdatia_om");
            GameObject sfx_metal_blocked_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_metal_blocked_galdatia_om");
            GameObject sfx_build_hammer_metal_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_build_hammer_metal_galdatia_om");
            #endregion PARTICLES

            #region Items
            // Bags, a crate, the mount spawn effect, and chest and oven sounds.
            // "chest_close_odinmounts" and "chest_open_odinmounts" use their own suffix instead of
            // "_galdatia_om".
            GameObject JJ_CreatureBags = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_CreatureBags");
            GameObject JJ_ElephantCrate = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_ElephantCrate");
            GameObject JJ_HorseBags = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "JJ_HorseBags");
            GameObject vfx_spawn_mount_odinmouns_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "vfx_spawn_mount_odinmouns_galdatia_om");
            GameObject chest_close_odinmounts = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "chest_close_odinmounts");
            GameObject chest_open_odinmounts = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "chest_open_odinmounts");
            GameObject sfx_oven_close_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_oven_close_galdatia_om");
            GameObject sfx_oven_open_galdatia_om = PrefabManager.RegisterPrefab("mar_lanrelix_pets", "sfx_oven_open_galdatia_om");
            #endregion
            // Started only after all registration above, so no config reload can be triggered
            // while Awake is still running.
            SetupWatcher();
        }

        /// <summary>
        /// BepInEx writes every bound entry back to the cfg file when Unity destroys the plugin.
        /// That write changes the watched file, so the watcher may still call ReadConfigValues
        /// afterwards.
        /// </summary>
        private void OnDestroy() => Config.Save();

        /// <summary>
        /// Looking for file changes to make Config update in real time
        /// </summary>
        private void SetupWatcher()
        {
            // The filter is ModGUID + ".cfg", the same text as ConfigFileName. The chained
            // assignment also stores the watcher in _watcher, so it stays referenced after this
            // method returns.
            FileSystemWatcher watcher = _watcher = new(BepInEx.Paths.ConfigPath, ModGUID + ".cfg");
            // Changed, Created and Renamed all go to ReadConfigValues, and Deleted is not
            // subscribed. If the file is missing when the handler runs, its File.Exists check
            // returns early.
            watcher.Changed += ReadConfigValues;
            watcher.Created += ReadConfigValues;
            watcher.Renamed += ReadConfigValues;
            // With subdirectories included, a file of the same name anywhere below the config
            // directory also raises events. Each of those events reloads the top-level file.
            watcher.IncludeSubdirectories = true;
            // BepInEx's ThreadingHelper marshals each event onto Unity's main thread.
            // Config.Reload and any handlers it triggers therefore run there, not on a thread-pool
            // thread.
            watcher.SynchronizingObject = ThreadingHelper.SynchronizingObject;
            // Set last, after the handlers and options, so no event is raised before the watcher
            // is fully configured.
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Reload the Configuration from file when the file changes.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            // The watcher can fire for a same-named file in a subdirectory, or after the file is
            // gone. This looks only at the top-level path and skips the reload without logging
            // when the file is missing.
            if (!File.Exists(ConfigFileFullPath)) return;
            try
            {
                // Written at debug level, so it appears only when the BepInEx log level includes
                // debug.
                NordeLia.LogDebug("ReadConfigValues called");
                // Re-reads the whole file and updates the bound entries from its text, including
                // the Force Server Config lock.
                Config.Reload();
            }
            catch
            {
                // Any exception from Reload is caught and not rethrown. The two lines name the
                // file so a user can look for the bad entry, and the watcher stays subscribed for
                // the next change.
                NordeLia.LogError($"There was an issue loading your {ConfigFileName}");
                NordeLia.LogError("Please check your config entries for spelling and format!");
            }
        }
        #region ConfigOptions
        /// <summary>
        ///     Creates a configuration entry for the server config files in mod.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            // Appends a tag that says whether the entry follows the server. Example: "Force Server
            // Config" with synchronizedSetting true becomes "Force Server Config [Synced with
            // Server]", and with false it ends in " [Not Synced with Server]". AcceptableValues
            // and Tags are copied, so range checks still apply.
            ConfigDescription extendedDescription = new(description.Description + (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"), description.AcceptableValues, description.Tags);
            // When the file already holds a value for this group and name, Bind returns that
            // value. The default given here is used only when the key is absent. Binding the same
            // group and name again returns the existing entry.
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);
            // Every entry created here is registered with ConfigSync, synced or not. The flag on
            // the next line decides which.
            var syncedConfigEntry = ConfigSync.AddConfigEntry(configEntry);
            // With false the entry stays local, and the server does not override it even while the
            // lock entry is true.
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;

            // Returns the BepInEx entry rather than the ServerSync wrapper. Callers read .Value as
            // with any config entry and see the server's value there once ConfigSync applies it.
            return configEntry;
        }

        /// <summary>
        /// The string form wraps the text in a ConfigDescription with no acceptable-value range and
        /// no tags, then defers to the overload above. The Force Server Config entry is created
        /// through this path.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, string description, bool synchronizedSetting = true) 
            => config(group, name, value, new ConfigDescription(description), synchronizedSetting);

        #endregion ConfigOptions

        /// <summary>
        /// Counts network objects whose prefab hash equals prefabHash by visiting each ZDO in
        /// ZDOMan's per-sector lists. ZDOMan.instance is dereferenced without a check, so it has to
        /// exist before this is called. The cost grows with the total number of ZDOs held.
        /// </summary>
        private static int GetZDOCount(int prefabHash)
        {
            int count = 0;

            // m_objectsBySector holds one list slot for each sector of the grid. Only this array
            // is walked, so ZDOs kept anywhere else are not counted.
            foreach (List<ZDO> zdoList in ZDOMan.instance.m_objectsBySector)
            {
                // A sector slot with no list is null and is skipped, so empty sectors add nothing.
                if (zdoList == null) { continue; }
                for (int i = 0; i < zdoList.Count; ++i)
                {
                    var zdo = zdoList[i];
                    // GetPrefab returns the prefab hash stored on the ZDO, the stable hash the
                    // game derives from a prefab name. Example: with the slots null, [A, B] and
                    // [A], and prefabHash equal to A's hash, the count ends at 2.
                    if (zdo.GetPrefab() == prefabHash)
                    {
                        count++;
                    }
                }
            }
            // Zero when no ZDO matches, or when every sector slot is null.
            return count;

        }

        /// <summary>
        /// Walks the same per-sector lists with the same test as GetZDOCount and returns the number
        /// of ZDOs whose prefab hash equals prefabHash. ZDOMan.instance must likewise already
        /// exist.
        /// </summary>
        private static int GetPrefabCount(int prefabHash)
        {
            int count = 0;

            foreach (List<ZDO> zdoList in ZDOMan.instance.m_objectsBySector)
            {
                // Null sector slots are skipped, and objects outside the per-sector array are
                // never visited.
                if (zdoList == null) { continue; }
                for (int i = 0; i < zdoList.Count; ++i)
                {
                    var zdo = zdoList[i];
                    // A match is an exact comparison of the int hash. A hash that no prefab
                    // produces yields 0.
                    if (zdo.GetPrefab() == prefabHash)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}

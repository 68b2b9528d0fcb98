/*
 * Checks how the plug-in handles its BepInEx config file and the console. Each test starts from a
 * fresh scene and config file through Game.StartPlugin. On start the plug-in writes a
 * server-synced locking entry, and it drops console lines that carry a platform user id. Edits to
 * the file are applied only when the engine steps, and destroying the plug-in writes its current
 * values to disk.
 */
using System.IO;
using System.Reflection;
using System.Threading;
using BepInEx.Configuration;
using ServerSync;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace NordeLia.Tests {
    public class PluginTests {
        /// <summary>
        /// Binding a section and key that already exist returns the plug-in's own entry, so the
        /// default given here is not used.
        /// </summary>
        private static ConfigEntry<bool> ForceServerConfig(NordeLiaPlugin plugin) => plugin.Config.Bind("General", "Force Server Config", false, new ConfigDescription(""));

        [Fact]
        public void StartWritesTheLockingEntryToTheConfigFile() {
            NordeLiaPlugin plugin = Game.StartPlugin();

            string config = File.ReadAllText(Game.ConfigFile);
            Assert.Contains("[General]", config);
            Assert.Contains("## Force Server Config [Synced with Server]", config);
            Assert.Contains("Force Server Config = true", config);
            // ConfigSync is a private static field, read by reflection to confirm this very entry
            // is its lock.
            var sync = (ConfigSync)typeof(NordeLiaPlugin).GetField("ConfigSync", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Same(ForceServerConfig(plugin), sync.m_lockingEntry);
        }

        [Fact]
        public void LogFilterDropsOnlyLinesWithThePlatformUserId() {
            Game.StartPlugin();

            using ConsoleLog log = new();
            Debug.Log("Got PlatformUserID 1234");
            Debug.Log("kept");
            Debug.Log(null);

            // Each logged line ends in a newline, so "kept\n\n" splits into kept and two empty
            // strings; the null message gives the empty line and the user-id line gives none.
            Assert.Equal(new[] { "kept", "", "" }, log.Text.Split('\n'));
        }

        [Fact]
        public void ConfigFileChangesAreReloadedOnTheMainThread() {
            NordeLiaPlugin plugin = Game.StartPlugin();
            ConfigEntry<bool> entry = ForceServerConfig(plugin);
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            File.WriteAllText(Game.ConfigFile, "[General]\nForce Server Config = false\n");
            // The half-second wait shows the new value isn't applied off the main thread; it
            // changes only once the engine steps.
            Thread.Sleep(500);
            Assert.True(entry.Value);
            Assert.True(Game.StepUntil(() => !entry.Value));

            using ConsoleLog log = new();
            // A value that can't be read as a bool makes the reload log an error and leaves the
            // previous value in place.
            File.WriteAllText(Game.ConfigFile, "[General]\nForce Server Config = maybe\n");
            Assert.True(Game.StepUntil(() => log.Text.Contains("Please check your config entries for spelling and format!")));
            Assert.Contains("There was an issue loading your galdatia.NordeLia.cfg", log.Text);
            Assert.False(entry.Value);

            // With the file moved away, twenty steps must bring no reload, judged only on log text
            // written after this point.
            File.Move(Game.ConfigFile, Game.ConfigFile + ".old", true);
            string before = log.Text;
            Game.StepUntil(() => false, 20);
            Assert.DoesNotContain("ReadConfigValues called", log.Text.Substring(before.Length));
        }

        [Fact]
        public void DestroyingThePluginSavesItsConfig() {
            NordeLiaPlugin plugin = Game.StartPlugin();
            ForceServerConfig(plugin).Value = false;

            // The file is read right after this call, so the value changed in memory must already
            // be saved.
            Object.Destroy(plugin.gameObject);

            Assert.Contains("Force Server Config = false", File.ReadAllText(Game.ConfigFile));
        }
    }
}

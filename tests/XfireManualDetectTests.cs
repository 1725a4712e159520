/*
 * Tests XfireManualDetect in two ways: end to end, by starting the executable under Mono with
 * XDG_CONFIG_HOME pointed at a fresh temporary folder, and directly, by calling
 * MOHXfireIntegration's private parseFileAndUpdateIni through reflection. Each test gets its own
 * folder from SetUp, holding an Xfire subfolder for XfireUser.ini and a MOHAA folder used as the
 * game path. TearDown deletes that folder afterwards. The registry test writes under HKCU and
 * removes its value in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using NUnit.Framework;
using XfireManualDetect;

namespace Tests
{
    public class XfireManualDetectTests
    {
        private string configHome;
        private string ini;
        private string game;

        [SetUp]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits without dashes, so each test gets a folder that
            // no other run uses.
            configHome = Path.Combine(Path.GetTempPath(), "xfire-test-" + Guid.NewGuid().ToString("N"));
            ini = Path.Combine(configHome, "Xfire", "XfireUser.ini");
            game = Path.Combine(configHome, "MOHAA");
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            Directory.CreateDirectory(game);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(configHome, true);
        }

        // Runs XfireManualDetect.exe under Mono with its standard input closed, as a user's console would end.
        private string Run(params string[] args)
        {
            string exe = Path.Combine(TestContext.CurrentContext.TestDirectory, "XfireManualDetect.exe");
            // Each argument is wrapped in quotes so that a temporary path containing spaces stays
            // a single argument.
            var startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;
            startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(startInfo))
            {
                // Output is read to its end before WaitForExit, so a full output pipe cannot stall
                // the child while the test waits on it.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Test]
        public void MOHPathIsWrittenUnderGameInstallDirWithABackup()
        {
            File.WriteAllText(ini, "[GameInstallDir]\n4114=C:\\old\n");

            string output = Run("MOHPath=" + game);

            StringAssert.Contains("Success!", output);
            // The old 4114 value is replaced in place, and the missing 4152 and 4150 keys follow
            // it in that order.
            CollectionAssert.AreEqual(new[] { "[GameInstallDir]", "4114=" + game, "4152=" + game, "4150=" + game }, File.ReadAllLines(ini));
            // The pattern needs at least one character after ".ini", and Find also skips the ini
            // itself, so the match left is the backup holding the old text.
            string[] backups = Directory.GetFiles(Path.GetDirectoryName(ini), "XfireUser.ini?*");
            Assert.AreEqual("[GameInstallDir]\n4114=C:\\old\n", File.ReadAllText(Array.Find(backups, b => b != ini)));
        }

        [Test]
        public void WithoutMOHPathTheRegistryBasepathIsUsed()
        {
            File.WriteAllText(ini, "[GameInstallDir]\n");
            // CreateSubKey opens the key if it already exists; only the value is removed
            // afterwards, so the key itself stays behind.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\2015\\MOHAA");
            key.SetValue("basepath", game);
            key.Flush(); // Mono writes its registry to disk lazily; the program reads it in another process
            try
            {
                StringAssert.Contains("Success!", Run());
            }
            finally
            {
                key.DeleteValue("basepath");
                key.Close();
            }
            // Checked after cleanup, so the registry value is gone even when this assert fails.
            StringAssert.Contains("4114=" + game, File.ReadAllText(ini));
        }

        [Test]
        public void RefusesAPathThatIsNoFolderAndAMissingIni()
        {
            // The first run passes a folder that does not exist; the second passes a real folder
            // but no ini exists, and no ini may be created.
            StringAssert.Contains("Unable to detect a valid Medal of Honor path!", Run("MOHPath=" + Path.Combine(game, "missing")));
            StringAssert.Contains("No changes were made", Run("MOHPath=" + game));
            Assert.IsFalse(File.Exists(ini));
        }

        [Test]
        public void IniRules()
        {
            var integration = new MOHXfireIntegration("D:\\MOH");
            // parseFileAndUpdateIni is non-public, so it is reached by reflection; its bool result
            // tells whether the file was changed.
            MethodInfo parse = typeof(MOHXfireIntegration).GetMethod("parseFileAndUpdateIni", BindingFlags.NonPublic | BindingFlags.Instance);

            // a missing [GameInstallDir] is appended with its three keys
            File.WriteAllText(ini, "[Games]\nname=1\n");
            Assert.IsTrue((bool)parse.Invoke(integration, new object[] { ini }));
            CollectionAssert.AreEqual(new[] { "[Games]", "name=1", "[GameInstallDir]", "4114=D:\\MOH", "4152=D:\\MOH", "4150=D:\\MOH" }, File.ReadAllLines(ini));

            // keys before the header stay untouched
            File.WriteAllText(ini, "[Other]\n4114=keep\n[GameInstallDir]\n4150=old\n4114=old\n4152=old\n");
            Assert.IsTrue((bool)parse.Invoke(integration, new object[] { ini }));
            // Keys keep their existing order within [GameInstallDir] and are only rewritten there.
            CollectionAssert.AreEqual(new[] { "[Other]", "4114=keep", "[GameInstallDir]", "4150=D:\\MOH", "4114=D:\\MOH", "4152=D:\\MOH" }, File.ReadAllLines(ini));

            // missing keys go into [GameInstallDir] and a later section keeps its own
            File.WriteAllText(ini, "[GameInstallDir]\n4114=old\n[Other]\n4152=keep\n");
            Assert.IsTrue((bool)parse.Invoke(integration, new object[] { ini }));
            CollectionAssert.AreEqual(new[] { "[GameInstallDir]", "4114=D:\\MOH", "4152=D:\\MOH", "4150=D:\\MOH", "[Other]", "4152=keep" }, File.ReadAllLines(ini));

            // an empty file stays empty
            File.WriteAllText(ini, "");
            // An empty file gets no appended section, and the method reports false.
            Assert.IsFalse((bool)parse.Invoke(integration, new object[] { ini }));
            Assert.AreEqual("", File.ReadAllText(ini));
        }
    }
}

/*
 * NUnit tests that drive the Main form through reflection against a python3 server started once
 * per fixture, whose port becomes the web proxy for every request. Before each test a fresh
 * temporary game folder and an options.txt pointing at it are created. Handlers are called by name
 * while a WinForms timer records and closes each modal dialog they open, so tests check both
 * dialog text and the files left behind. Teardown disposes every open form and removes the
 * run-folder files and the game folder, so no state carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MOHAADownloaderNS;
using MOHAADownloaderNS.Classes;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// Runs Main's handlers against the stand-in mods site (stubs/mods_site.py), which the fixture starts.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class DownloaderTests
    {
        /// <summary>
        /// Lets the tests reach Main's private fields and event handlers, which they read and call
        /// directly.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Run folder where the app keeps options.txt, json.txt and the mohdl_temp unpack folder;
        /// names are appended to it directly.
        /// </summary>
        private static readonly string runPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The server process, killed once all tests have run.
        /// </summary>
        private Process site;
        /// <summary>
        /// Set as the default proxy in every SetUp so Main's requests reach the server; one test
        /// swaps it for a closed port.
        /// </summary>
        private IWebProxy siteProxy;
        private string game;
        private Main main;
        private List<string> dialogs = new List<string>();
        private Action<Form> answer; // how a dialog is answered; null closes it

        [OneTimeSetUp]
        public void StartSite()
        {
            // Climbs from the test directory until a folder holding stubs appears, so any build
            // output depth works. At the drive root the parent is null and Path.Combine throws.
            string root = TestContext.CurrentContext.TestDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            // Quoted so a path with spaces stays a single argument.
            var startInfo = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "mods_site.py") + "\"");
            startInfo.UseShellExecute = false;
            // Redirected because the script's first output line is the port it listens on.
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            site = Process.Start(startInfo);
            // Standard error is drained by an empty handler; left unread, a full pipe could stall
            // the server.
            site.ErrorDataReceived += (s, e) => { };
            site.BeginErrorReadLine();
            // Blocks until the port line arrives; a missing line gives int.Parse a null, and a
            // non-number makes it throw, so the fixture fails.
            siteProxy = new WebProxy("127.0.0.1", int.Parse(site.StandardOutput.ReadLine()));
        }

        [OneTimeTearDown]
        public void StopSite()
        {
            site.Kill();
        }

        [SetUp]
        public void SetUp()
        {
            // Restored each time because NoConnectionSaysSoAndListsNothing replaces the default
            // proxy.
            WebRequest.DefaultWebProxy = siteProxy;
            // A unique folder under temp, for example "moh-test-" plus 32 hex digits from the N
            // format.
            game = Path.Combine(Path.GetTempPath(), "moh-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(game);
            // These two empty files mark Allied Assault and Spearhead as present but not
            // Breakthrough.
            File.WriteAllText(Path.Combine(game, "MOHAA.exe"), "");
            File.WriteAllText(Path.Combine(game, "moh_spearhead.exe"), "");
            // Main opens with this path; DetectReadsTheRegistryBasepath deletes the file to make
            // it use the registry.
            File.WriteAllText(runPath + "options.txt", game);
            dialogs.Clear();
            answer = null;
        }

        [TearDown]
        public void TearDown()
        {
            // Copied to a list first, because disposing a form removes it from OpenForms during
            // the enumeration.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // File.Delete does nothing for a missing file, so names a test never created can be
            // listed.
            foreach (string file in new[] { "options.txt", "json.txt", "daf3490deaOWN3mAllDevMode___lol.txt" })
                File.Delete(runPath + file);
            // Recursive, so backups and installed package files go too.
            Directory.Delete(game, true);
        }

        // Runs the action while a timer closes each modal dialog that it opens, keeping the dialog's text.
        private void WithDialogs(Action action)
        {
            // A WinForms timer ticks through the UI message loop, which a modal dialog keeps
            // pumping, so ticks run while the action is blocked in ShowDialog or MessageBox.Show.
            var timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // Only modal forms are handled, so Main and a non-modal Success or CreateDownload
                // stay open.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // A message box keeps its text in a private msgbox_text field. Other forms
                    // record their controls' texts joined by | in the order they were added, so
                    // ShowDesc gives "&OK|description|name".
                    FieldInfo text = form.GetType().GetField("msgbox_text", Any);
                    dialogs.Add(form.GetType().Name + ": " + (text != null ? text.GetValue(form) : string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text))));
                    if (answer != null)
                        answer(form);
                    else
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally, so a throwing action cannot leave the timer closing dialogs
                // in later tests.
                timer.Dispose();
            }
        }

        /// <summary>
        /// Show raises Load, so any dialog raised at start, such as the connection error, is
        /// recorded. The instance is kept in main for Get and Call.
        /// </summary>
        private Main Open()
        {
            main = new Main();
            WithDialogs(() => main.Show());
            return main;
        }

        private T Get<T>(string field)
        {
            // A wrong field name yields a null FieldInfo and a NullReferenceException.
            return (T)typeof(Main).GetField(field, Any).GetValue(main);
        }

        private object Call(string method, params object[] args)
        {
            object result = null;
            // Run inside WithDialogs so the member's dialogs are recorded; an exception it throws
            // arrives wrapped in a TargetInvocationException.
            WithDialogs(() => result = typeof(Main).GetMethod(method, Any).Invoke(main, args));
            return result;
        }

        private MOHDownloadDef Def(string name)
        {
            // First throws when no package has that name, so a typo fails at the lookup.
            return Get<List<MOHDownloadDef>>("AvailableDownloads").First(d => d.Name == name);
        }

        // "yes", "no" or "unknown", as the grid's column for that game shows it.
        private string State(string game, string name)
        {
            // Builds both names from the game; for example, State("MOHSH", x) passes x's
            // MOHSHFiles to checkIfMOHSHDownloadExists.
            return (string)Call("checkIf" + game + "DownloadExists", typeof(MOHDownloadDef).GetProperty(game + "Files").GetValue(Def(name)));
        }

        private void ClickCell(int column, string name)
        {
            DataGridView grid = Get<DataGridView>("DataGrid");
            // Matches on the name in the first cell, so the tests do not depend on row order.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name).Index;
            // Column 1 goes to the double-click handler, which shows the description; every other
            // column goes to the click handler, where 5 opens info, 6 installs and 7 uninstalls.
            Call(column == 1 ? "DataGrid_CellDoubleClick" : "DataGrid_CellClick", grid, new DataGridViewCellEventArgs(column, row));
        }

        private string SuccessText()
        {
            // SingleOrDefault gives null when no Success is open and throws when two are, which is
            // why UninstallRestoresBackupsAndDeletesTheRest disposes the install's form.
            Success success = Application.OpenForms.OfType<Success>().SingleOrDefault();
            return success == null ? null : string.Join("|", success.Controls.Cast<Control>().Select(c => c.Text));
        }

        private string GameFile(string path)
        {
            return Path.Combine(game, path);
        }

        [Test]
        public void StartListsThePackagesAndDetectedGames()
        {
            Directory.CreateDirectory(GameFile("main"));
            // Content expected to match the package's MD5, so Alpha Map Pack reads as installed
            // for Allied Assault.
            File.WriteAllText(GameFile("main/alpha_maps.pk3"), "Alpha Map Pack for Allied Assault (sample data)\n");

            Open();

            Assert.AreEqual(game, Get<TextBox>("mohPathTxt").Text);
            Assert.IsTrue(Get<CheckBox>("mohaaInstalledCB").Checked && Get<Button>("launchMOHAAButton").Visible);
            Assert.IsTrue(Get<CheckBox>("mohSpearInstalledCB").Checked && Get<Button>("launchMOHSPButton").Visible);
            Assert.IsFalse(Get<CheckBox>("mohBrInstalledCB").Checked || Get<Button>("launchMOHBRButton").Visible);
            CollectionAssert.AreEqual(new[] { "Alpha Map Pack", "Beta Sound Fix" }, Get<DataGridView>("DataGrid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.AreEqual("yes", State("MOHAA", "Alpha Map Pack"));
            Assert.AreEqual("no", State("MOHSH", "Alpha Map Pack"));
            // A successful start raises no dialog at all.
            CollectionAssert.IsEmpty(dialogs);
        }

        [Test]
        public void DetectReadsTheRegistryBasepath()
        {
            File.Delete(runPath + "options.txt");
            // CreateSubKey also opens an existing key; only the basepath value is removed
            // afterwards.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\2015\\MOHAA");
            try
            {
                key.SetValue("basepath", game);
                Open();
                Assert.AreEqual(game, Get<TextBox>("mohPathTxt").Text);
                Assert.IsTrue(Get<CheckBox>("mohSpearInstalledCB").Checked);

                string other = GameFile("other");
                Directory.CreateDirectory(other);
                File.WriteAllText(Path.Combine(other, "MOHAA.exe"), "");
                key.SetValue("basepath", other);
                // Detect re-reads the registry. The new folder holds only MOHAA.exe, so Spearhead
                // becomes unchecked.
                Call("detectButton_Click", null, EventArgs.Empty);
                Assert.AreEqual(other, Get<TextBox>("mohPathTxt").Text);
                Assert.IsFalse(Get<CheckBox>("mohSpearInstalledCB").Checked);
            }
            finally
            {
                key.DeleteValue("basepath");
                key.Close();
            }
        }

        [Test]
        public void NoConnectionSaysSoAndListsNothing()
        {
            // Port 0 lets the system pick a free port, which is closed again, so the proxy points
            // at nothing and requests are refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", closedPort);

            Open();

            CollectionAssert.AreEqual(new[] { "MessageBoxForm: Unable to connect to the internet!" }, dialogs);
            Assert.AreEqual(0, Get<DataGridView>("DataGrid").Rows.Count);
        }

        [Test]
        public void InstallBacksUpAndCopiesThePackageFiles()
        {
            Directory.CreateDirectory(GameFile("main"));
            // An existing file that the package replaces, so the install must back it up first.
            File.WriteAllText(GameFile("main/pak_sound.pk3"), "original");
            Open();

            ClickCell(6, "Beta Sound Fix");

            // The backup keeps the file's relative path under mohdownloader_backups in the game
            // folder.
            Assert.AreEqual("original", File.ReadAllText(GameFile("mohdownloader_backups/main/pak_sound.pk3")));
            Assert.AreEqual("Beta Sound Fix for Allied Assault (sample data)\n", File.ReadAllText(GameFile("main/pak_sound.pk3")));
            Assert.IsTrue(File.Exists(GameFile("main/sound/beta_soundfix.txt")));
            // The unpacked copy stays in mohdl_temp;
            // InstallAndUninstallKeepToTheGameFolderAndTheHashes copies from it.
            Assert.IsTrue(File.Exists(runPath + "mohdl_temp/main/pak_sound.pk3"));
            StringAssert.Contains("Beta Sound Fix package have been successfully installed", SuccessText());
            Assert.AreEqual("yes", State("MOHAA", "Beta Sound Fix"));
            CollectionAssert.IsEmpty(dialogs);
        }

        [Test]
        public void InstallFromAFailingURLSaysSoWithoutSuccess()
        {
            Open();
            Def("Alpha Map Pack").MOHSHDownloadURL = "http://mods.example/files/mohaa/mohdler/files/missing.zip";

            ClickCell(6, "Alpha Map Pack");

            CollectionAssert.AreEqual(new[] { "MessageBoxForm: Unable to download or unzip the following file from the URL: http://mods.example/files/mohaa/mohdler/files/missing.zip" }, dialogs);
            Assert.IsNull(SuccessText());
            // Allied Assault still ends up installed although the Spearhead download failed, while
            // no Success form appears.
            Assert.AreEqual("yes", State("MOHAA", "Alpha Map Pack"));
        }

        [Test]
        public void UninstallRestoresBackupsAndDeletesTheRest()
        {
            Directory.CreateDirectory(GameFile("main"));
            File.WriteAllText(GameFile("main/pak_sound.pk3"), "original");
            Open();
            ClickCell(6, "Beta Sound Fix");
            // Disposed so that SuccessText later sees only the uninstall's form.
            Application.OpenForms.OfType<Success>().Single().Dispose();

            ClickCell(7, "Beta Sound Fix");

            Assert.AreEqual("original", File.ReadAllText(GameFile("main/pak_sound.pk3")));
            Assert.IsFalse(File.Exists(GameFile("main/sound/beta_soundfix.txt")));
            StringAssert.Contains("Beta Sound Fix package have been successfully removed", SuccessText());
            Assert.AreEqual("no", State("MOHAA", "Beta Sound Fix"));
        }

        [Test]
        public void UninstallLeavesChangedOrMissingFilesAndRefusesAnAbsentPackage()
        {
            Open();
            ClickCell(7, "Beta Sound Fix");
            // Uninstalling a package that is not present only raises this dialog.
            StringAssert.Contains("\"Beta Sound Fix\" does not currently exist on your system and CANNOT be uninstalled", dialogs.Single());

            ClickCell(6, "Alpha Map Pack");
            // Appending changes the file's MD5, so uninstall must leave the file in place.
            File.AppendAllText(GameFile("mainta/alpha_maps.pk3"), "changed");
            dialogs.Clear();
            ClickCell(7, "Alpha Map Pack");

            // The untouched main copy is removed and the altered mainta copy kept; one dialog
            // reports both the mismatch and the absent maintt file.
            Assert.IsFalse(File.Exists(GameFile("main/alpha_maps.pk3")));
            Assert.IsTrue(File.Exists(GameFile("mainta/alpha_maps.pk3")));
            StringAssert.Contains("mainta\\alpha_maps.pk3 was NOT removed or restored with a previous backup due to a MD5 hash mismatch", dialogs.Single());
            StringAssert.Contains("maintt\\alpha_maps.pk3 was NOT removed or restored with a previous backup because it does NOT exist", dialogs.Single());
        }

        [Test]
        public void InstallAndUninstallKeepToTheGameFolderAndTheHashes()
        {
            string inner = GameFile("inner");
            Directory.CreateDirectory(inner);
            File.WriteAllText(Path.Combine(inner, "MOHAA.exe"), "");
            // The game folder becomes inner, inside the test folder, so a path climbing one level
            // reaches files beside the game folder.
            File.WriteAllText(runPath + "options.txt", inner);
            Open();
            MOHAAFile sound = Def("Beta Sound Fix").MOHAAFiles[0];
            // The ..\ makes the target resolve outside inner.
            sound.RelativeDirectory = "..\\mohdl_temp\\main"; // the unpacked file, and the same path beside the game folder
            sound.CreateBackup = false;
            // "0" cannot equal a 32-digit hex MD5, so this file fails its check.
            Def("Beta Sound Fix").MOHAAFiles[1].MD5Hash = "0";

            ClickCell(6, "Beta Sound Fix");

            // Neither file is placed: the one outside the folder and the one with the bad hash
            // each raise a "was NOT installed" dialog, and no Success appears.
            Assert.IsFalse(File.Exists(GameFile("mohdl_temp/main/pak_sound.pk3")));
            Assert.IsFalse(File.Exists(Path.Combine(inner, "main/sound/beta_soundfix.txt")));
            Assert.AreEqual(2, dialogs.Count(d => d.Contains("was NOT installed")));
            Assert.IsNull(SuccessText());

            // A copy is planted outside inner so the check can show that uninstall does not delete
            // it through the same ..\ path.
            Directory.CreateDirectory(GameFile("mohdl_temp/main"));
            File.Copy(runPath + "mohdl_temp/main/pak_sound.pk3", GameFile("mohdl_temp/main/pak_sound.pk3"));
            ClickCell(7, "Beta Sound Fix");
            Assert.IsTrue(File.Exists(GameFile("mohdl_temp/main/pak_sound.pk3")));
        }

        [Test]
        public void InfoOpensOnlyAWebLink()
        {
            Open();
            string program = GameFile("info.sh");
            // A script that leaves a marker file when run; InfoURL is set to its path instead of a
            // web address.
            File.WriteAllText(program, "#!/bin/sh\ntouch \"" + program + ".started\"\n");
            Process.Start("chmod", "+x \"" + program + "\"").WaitForExit();
            Def("Beta Sound Fix").InfoURL = program;

            ClickCell(5, "Beta Sound Fix");

            // Gives a started process a second to write its marker; none may appear.
            Thread.Sleep(1000);
            Assert.IsFalse(File.Exists(program + ".started"));
        }

        [Test]
        public void DoubleClickShowsTheDescription()
        {
            Open();

            ClickCell(1, "Alpha Map Pack");

            StringAssert.StartsWith("ShowDesc: ", dialogs.Single());
            // The controls join as OK text, description, then name, so the description sits
            // between two | marks.
            StringAssert.Contains("|" + Def("Alpha Map Pack").Description + "|Alpha Map Pack", dialogs.Single());
        }

        [Test]
        public void PlayStartsEachGameAndRefusesAMissingOne()
        {
            // Created before Open so Breakthrough is detected too.
            File.WriteAllText(GameFile("moh_breakthrough.exe"), "");
            Open();
            foreach (string exe in new[] { "MOHAA.exe", "moh_spearhead.exe", "moh_breakthrough.exe" })
            {
                // Each executable becomes a script that writes its working directory to
                // <exe>.started in that directory, so the marker lands in the game folder only if
                // the game starts there.
                File.WriteAllText(GameFile(exe), "#!/bin/sh\necho \"$PWD\" > " + exe + ".started\n");
                Process.Start("chmod", "+x \"" + GameFile(exe) + "\"").WaitForExit();
            }

            Call("launchMOHAAButton_Click", null, EventArgs.Empty);
            Call("launchMOHSPButton_Click", null, EventArgs.Empty);
            Call("launchMOHBRButton_Click", null, EventArgs.Empty);

            // Polls up to 50 × 100 ms, about 5 seconds, for all three markers, since the games
            // start as separate processes.
            for (int i = 0; i < 50 && Directory.GetFiles(game, "*.started").Length < 3; i++)
                Thread.Sleep(100);
            Assert.AreEqual(3, Directory.GetFiles(game, "*.started").Length);
            // Trimmed because echo adds a trailing newline.
            Assert.AreEqual(game, File.ReadAllText(GameFile("MOHAA.exe.started")).Trim());
            CollectionAssert.IsEmpty(dialogs);

            File.Delete(GameFile("MOHAA.exe"));
            // With MOHAA.exe gone, launching raises this dialog instead of starting anything.
            Call("launchMOHAAButton_Click", null, EventArgs.Empty);
            StringAssert.Contains("Unable to find an exact binary match for game type", dialogs.Single());
        }

        [Test]
        public void BrowseTakesOnlyAFolderWithMOHAAExe()
        {
            string other = GameFile("other");
            Directory.CreateDirectory(other);
            Open();
            FolderBrowserDialog folderBrowserDialog = Get<FolderBrowserDialog>("folderBrowserDialog");
            // Presses the OK button of each dialog, so the folder browser returns OK with
            // SelectedPath, and the message box that follows is dismissed too.
            answer = form => form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "OK").PerformClick();

            folderBrowserDialog.SelectedPath = other;
            Call("browseButton_Click", null, EventArgs.Empty);
            // Last, because the folder browser itself is recorded before the error message.
            StringAssert.Contains(other + " is not a valid MOHAA directory", dialogs.Last());

            File.WriteAllText(Path.Combine(other, "MOHAA.exe"), "");
            folderBrowserDialog.SelectedPath = other;
            Call("browseButton_Click", null, EventArgs.Empty);
            // A valid pick becomes the game path and re-runs detection: there is no Spearhead
            // binary in it and no package files there.
            Assert.AreEqual(other, Get<TextBox>("mohPathTxt").Text);
            Assert.IsFalse(Get<CheckBox>("mohSpearInstalledCB").Checked);
            Assert.AreEqual("no", State("MOHAA", "Alpha Map Pack"));
        }

        [Test]
        public void MenusAndOptionsFile()
        {
            Open();
            Call("iconKeyMapToolStripMenuItem_Click", null, EventArgs.Empty);
            StringAssert.StartsWith("IconMap: ", dialogs.Single());

            // Deleted first so the assertion proves Exit writes the current path back before
            // hiding Main.
            File.Delete(runPath + "options.txt");
            Call("exitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.IsFalse(main.Visible);
            Assert.AreEqual(game, File.ReadAllText(runPath + "options.txt"));
            // A fresh Main starts from the path Exit wrote.
            Open();
            Assert.AreEqual(game, Get<TextBox>("mohPathTxt").Text);
        }

        [Test]
        public void DevModeWritesJsonAndCreateDownloadSavesOnlyAList()
        {
            // Its presence in the run folder makes Main open CreateDownload and write json.txt at
            // start.
            File.WriteAllText(runPath + "daf3490deaOWN3mAllDevMode___lol.txt", "");
            Open();
            CreateDownload form = Application.OpenForms.OfType<CreateDownload>().Single();
            TextBox jsonTxt = (TextBox)form.Controls["jsonTxt"];
            MethodInfo save = typeof(CreateDownload).GetMethod("saveButton_Click", Any);
            StringAssert.Contains("\"MMDL Auto Downloader\"", jsonTxt.Text);
            // The editor holds exactly what was written to json.txt at start.
            Assert.AreEqual(jsonTxt.Text, File.ReadAllText(runPath + "json.txt"));

            jsonTxt.Text = jsonTxt.Text.Replace("MMDL Auto Downloader", "Edited");
            // Called outside WithDialogs, since a valid list raises no dialog.
            save.Invoke(form, new object[] { null, EventArgs.Empty });
            StringAssert.Contains("\"Edited\"", File.ReadAllText(runPath + "json.txt"));

            string saved = File.ReadAllText(runPath + "json.txt");
            // A single object, not an array, so parsing it as a list fails.
            jsonTxt.Text = "{\"Name\": \"not a list\"}";
            WithDialogs(() => save.Invoke(form, new object[] { null, EventArgs.Empty }));
            StringAssert.Contains("not a valid list", dialogs.Single());
            // The rejected text leaves json.txt exactly as it was.
            Assert.AreEqual(saved, File.ReadAllText(runPath + "json.txt"));
        }
    }
}

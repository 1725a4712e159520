/*
 * Keeps a game folder, lists mod packages from a downloaded JSON list, and installs or removes
 * each package's files for the detected games. The folder comes from the saved options file, else
 * the registry, and is stored on close. Each change of the path box reruns game detection and then
 * rebuilds the grid. That order matters because the game checkboxes act as shared "game detected"
 * flags: the MD5 status checks, the installer and the launch buttons all read them. Installing
 * downloads each game's zip into one temporary folder, checks every file's location and hash,
 * keeps the first replaced original as a backup, and copies the file in. Uninstalling removes only
 * files whose hash still matches the definition and restores backups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MOHAADownloaderNS.Classes;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;


namespace MOHAADownloaderNS
{
    public partial class Main : Form
    {
        /// <summary>
        /// Folder the program runs from; the temporary unpack folder and the dev-mode json.txt are
        /// placed under it.
        /// </summary>
        private string runPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Game folder in use, where an empty string means none is known and grid clicks do
        /// nothing. Every target, backup and hash check joins this path with a relative directory
        /// and a file name.
        /// </summary>
        private string MOHAAPath = "";
        /// <summary>
        /// Folder name joined under the game folder. It mirrors each file's relative directory, so
        /// the original of main\x is kept at &lt;game&gt;\&lt;this folder&gt;\main\x.
        /// </summary>
        private string MOHDLBackupDir = "mohdownloader_backups";
        /// <summary>
        /// Unpack folder under runPath; installFiles deletes and recreates it on every install, and
        /// all game archives are extracted into this one tree.
        /// </summary>
        private string MOHDLTempDir = "mohdl_temp";
        /// <summary>
        /// Holds the saved game folder; FormClosing writes the bare path, while loadOptions also
        /// accepts a comma-separated line and keeps its first field.
        /// </summary>
        private string optionsFile = AppDomain.CurrentDomain.BaseDirectory + "options.txt";
        /// <summary>
        /// Only whether this file exists matters; checkForDevMode turns that into devMode.
        /// </summary>
        private string devFile = AppDomain.CurrentDomain.BaseDirectory + "daf3490deaOWN3mAllDevMode___lol.txt";
        private bool devMode = false;
        /// <summary>
        /// Definitions from the downloaded list. buildDownloadGrid re-sorts them by Name, and
        /// clicks find a row's definition again by matching its Name cell.
        /// </summary>
        private List<MOHDownloadDef> AvailableDownloads = new List<MOHDownloadDef>();
        /// <summary>
        /// These column indices must match the order in which the designer adds the grid columns
        /// and the cell order in addRecordToGrid. With name, description, three game states, info,
        /// install and uninstall at 0 to 7, changing one place without the others makes clicks act
        /// on the wrong column.
        /// </summary>
        private int installColumn = 6;
        private int uninstallColumn = 7;
        private int mohbtColumn = 4;
        private int mohshColumn = 3;
        private int mohaaColumn = 2;
        private int dlNameColumn = 0;
        private int descColumn = 1;
        private int infoColumn = 5;
        /// <summary>
        /// Row clicked last, selected again after each rebuild; a header click stores -1, which the
        /// range check in buildDownloadGrid skips.
        /// </summary>
        private int lastSelectedRow = 0;
        /// <summary>
        /// Shared with uninstall. deleteFiles resets these three before a run, uninstall adds to
        /// them once per file, and deleteFiles reads them afterwards to choose its message.
        /// </summary>
        private int MD5MismatchErrors = 0;
        private string MD5MismatchErrorStr = "";
        /// <summary>
        /// Paths already handled in the current uninstall run; a repeated path still adds to the
        /// error count but not to the message text.
        /// </summary>
        private List<string> FilesToUninstall = new List<string>();

        public Main()
        {
            // Creates every control that Main_Load and the handlers touch, so it must run first.
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Order matters here. loadOptions sets the game checkboxes through
            // enableDisableControls, and the hash checks run by buildDLInfo read those checkboxes,
            // so the folder must be known before the grid is built.
            devMode = checkForDevMode();
            loadOptions();

            // Registry detection is used only when no saved path was loaded.
            if (MOHAAPath == "")
                detectMOHAAPath();

            buildDLInfo(); // this will call buildDownloadGrid

            if (devMode)
            {
                // Dev mode builds a sample definition in code: three games, each with two
                // backed-up binaries and one file in a game-specific subfolder. It writes the
                // definition to json.txt beside the program and opens CreateDownload without
                // blocking.
                MOHDownloadDef def = new MOHDownloadDef();

                def.Name = "MMDL Auto Downloader";
                def.Description = "MMDL is a client-side modification that downloads and installs custom maps in-game when connecting to a server powered by MMDL. Don't spend hours searching for maps online.  Simply allow the game to install them for you.";
                def.MOHAADownloadURL = "http://mods.example/files/mohaa/mohdler/files/MMDL_v0.12_aa.zip";
                def.MOHSHDownloadURL = "http://mods.example/files/mohaa/mohdler/files/MMDL_v0.12_sh.zip";
                def.MOHBTDownloadURL = "http://mods.example/files/mohaa/mohdler/files/MMDL_v0.12_bt.zip";

                List<MOHAAFile> MOHAAFiles = new List<MOHAAFile>();
                List<MOHSHFile> MOHSHFiles = new List<MOHSHFile>();
                List<MOHBTFile> MOHBTFiles = new List<MOHBTFile>();

                MOHAAFile file1 = new MOHAAFile();
                file1.FileName = "system86.dll";
                file1.CreateBackup = true;
                file1.MD5Hash = "0daa0efda71b60b70b35b630a9180499";

                MOHAAFile file2 = new MOHAAFile();
                file2.FileName = "MOHAA.exe";
                file2.CreateBackup = true;
                file2.MD5Hash = "40b3e5e4dcc6b7048bb36195f9256dd4";

                MOHAAFile file3 = new MOHAAFile();
                file3.FileName = "mmdl.pk3";
                file3.CreateBackup = false;
                file3.MD5Hash = "e260e07b4f2007543f7896f240649d10";
                // RelativeDirectory is left unset for the two binaries above, so their target
                // paths carry no subfolder name.
                file3.RelativeDirectory = "main";

                MOHAAFiles.Add(file1);
                MOHAAFiles.Add(file2);
                MOHAAFiles.Add(file3);
                def.MOHAAFiles = MOHAAFiles;

                MOHSHFile file4 = new MOHSHFile();
                file4.FileName = "system86ta.dll";
                file4.CreateBackup = true;
                file4.MD5Hash = "688f125f006e48ee5231978d8febd651";

                MOHSHFile file5 = new MOHSHFile();
                file5.FileName = "moh_spearhead.exe";
                file5.CreateBackup = true;
                file5.MD5Hash = "318c5f52b567c59e6b1d2afb6890f4bb";

                MOHSHFile file6 = new MOHSHFile();
                file6.FileName = "mmdl.pk3";
                file6.CreateBackup = false;
                file6.MD5Hash = "e260e07b4f2007543f7896f240649d10";
                file6.RelativeDirectory = "mainta";

                MOHSHFiles.Add(file4);
                MOHSHFiles.Add(file5);
                MOHSHFiles.Add(file6);
                def.MOHSHFiles = MOHSHFiles;

                MOHBTFile file7 = new MOHBTFile();
                file7.FileName = "system86tt.dll";
                file7.CreateBackup = true;
                file7.MD5Hash = "052d53142a55d938eceef88fd9db9378";

                MOHBTFile file8 = new MOHBTFile();
                file8.FileName = "moh_Breakthrough.exe";
                file8.CreateBackup = true;
                file8.MD5Hash = "6c2add52e0f89c6103045bc882a63938";

                MOHBTFile file9 = new MOHBTFile();
                file9.FileName = "mmdl.pk3";
                file9.RelativeDirectory = "maintt";
                file9.CreateBackup = false;
                file9.MD5Hash = "e260e07b4f2007543f7896f240649d10";

                MOHBTFiles.Add(file7);
                MOHBTFiles.Add(file8);
                MOHBTFiles.Add(file9);
                def.MOHBTFiles = MOHBTFiles;

                List<MOHDownloadDef> defList = new List<MOHDownloadDef>();
                defList.Add(def);

                // The definition is serialized inside a list because buildDLInfo reads the remote
                // text as List<MOHDownloadDef>, so json.txt has the same shape as the download
                // list.
                string json = JsonConvert.SerializeObject(defList);
                File.WriteAllText(runPath + "json.txt", json);
                var form = new CreateDownload();
                form.Show();
            }
        }

        private bool checkForDevMode()
        {
            if (File.Exists(devFile))
            {
                return true;
            }
            return false;
        }

        private void loadOptions()
        {

            // Without the file MOHAAPath stays empty, and Main_Load falls back to registry
            // detection.
            if (File.Exists(optionsFile))
            {
                string file = File.ReadAllText(optionsFile);

                // For example, "C:\Games\MOHAA,x" gives "C:\Games\MOHAA"; text without a comma, as
                // FormClosing writes it, is taken whole.
                if (file.IndexOf(',') != -1)
                {
                    string[] options = file.Split(',');

                    if (options != null && options.Length > 0)
                    {
                        MOHAAPath = options[0];
                    }
                }
                else
                {
                    MOHAAPath = file;
                }

                if (!string.IsNullOrEmpty(MOHAAPath))
                {
                    // The box starts empty, so this raises TextChanged, which reruns detection and
                    // rebuilds the grid. At this point of Main_Load the list is still empty, so no
                    // rows appear until buildDLInfo runs.
                    mohPathTxt.Text = MOHAAPath;
                    enableDisableControls();
                }
            }
        }

        private void buildDLInfo()
        {
            // Without a connection the error box is shown and the grid is not built, so it stays
            // empty.
            if (CheckForInternetConnection())
            {
                string json = getLatestDownloads();

                if (!string.IsNullOrEmpty(json))
                {
                    // An empty reply keeps the current list. A reply of JSON null sets the list to
                    // null, which buildDownloadGrid treats as having no rows.
                    AvailableDownloads = JsonConvert.DeserializeObject<List<MOHDownloadDef>>(json);
                }
                // Runs even when the fetch returned nothing, which leaves the grid cleared.
                buildDownloadGrid();
            }
            else
            {
                MessageBox.Show("Unable to connect to the internet!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void detectMOHAAPath()
        {
            string pathsStr = "HKEY_CURRENT_USER\\Software\\2015\\MOHAA";

            try
            {
                // Registry.GetValue returns null when the key is missing, so ToString throws and
                // the catch clears the path. A missing value under an existing key returns the ""
                // default instead.
                MOHAAPath = Registry.GetValue(pathsStr, "basepath", "").ToString();
                MOHAAPath = Helpers.stripInvalidCharsFromRegistryStr(MOHAAPath);
            }
            catch
            {
                MOHAAPath = "";
            }

            // When the text changes, TextChanged reruns game detection and rebuilds the grid; this
            // is how the Detect button refreshes the whole window.
            mohPathTxt.Text = MOHAAPath;
        }

        private void enableDisableControls()
        {
            // A game counts as present when any of its listed binaries exists. The empty-path test
            // is needed because with an empty path the candidates become "\MOHAA.exe" at the root
            // of the current drive. The check state set here later decides whether that game's
            // files are hashed, installed or launched.
            if ((File.Exists(MOHAAPath + "\\MOHAA.exe") || File.Exists(MOHAAPath + "\\MOHAA_server.exe") || File.Exists(MOHAAPath + "\\mohaa_lnxded")) && !string.IsNullOrEmpty(MOHAAPath))
            {
                mohaaInstalledCB.Checked = true;
                launchMOHAAButton.Visible = true;
            }
            else
            {
                mohaaInstalledCB.Checked = false;
                launchMOHAAButton.Visible = false;
            }

            if ((File.Exists(MOHAAPath + "\\moh_spearhead.exe") || File.Exists(MOHAAPath + "\\moh_spearhead_server.exe") || File.Exists(MOHAAPath + "\\spearhead_lnxded")) && !string.IsNullOrEmpty(MOHAAPath))
            {
                mohSpearInstalledCB.Checked = true;
                launchMOHSPButton.Visible = true;
            }
            else
            {
                mohSpearInstalledCB.Checked = false;
                launchMOHSPButton.Visible = false;
            }

            // Breakthrough is recognized only by its client executable.
            if (File.Exists(MOHAAPath + "\\moh_breakthrough.exe") && !string.IsNullOrEmpty(MOHAAPath))
            {
                mohBrInstalledCB.Checked = true;
                launchMOHBRButton.Visible = true;
            }
            else
            {
                mohBrInstalledCB.Checked = false;
                launchMOHBRButton.Visible = false;
            }
        }

        private void buildDownloadGrid()
        {
            // Every call empties the grid and rebuilds it, hashing every listed file again.
            clearGrid();

            if (AvailableDownloads != null && AvailableDownloads.Count > 0)
            {
                // Sorting by Name gives the same row order on each rebuild, so lastSelectedRow
                // points at the same package after an install or uninstall while the list is
                // unchanged.
                AvailableDownloads = AvailableDownloads.OrderBy(o => o.Name).ToList();

                foreach (MOHDownloadDef dl in AvailableDownloads)
                {
                    processDownloadRecord(dl);
                }

                // For example, if row 4 was clicked and the grid now has 3 rows, no selection is
                // restored.
                if (lastSelectedRow >= 0 && lastSelectedRow < DataGrid.Rows.Count)
                {
                    DataGrid.CurrentCell = DataGrid.Rows[lastSelectedRow].Cells[descColumn];
                    DataGrid.Rows[lastSelectedRow].Selected = true;
                }
            }
        }

        private void processDownloadRecord(MOHDownloadDef MOHDownloadRecord)
        {
            // The three statuses are computed separately; each check returns "no" for a game whose
            // checkbox is unchecked.
            string doesMOHAAModExist = checkIfMOHAADownloadExists(MOHDownloadRecord.MOHAAFiles);
            string doesMOHSHModExist = checkIfMOHSHDownloadExists(MOHDownloadRecord.MOHSHFiles);
            string doesMOHBTModExist = checkIfMOHBTDownloadExists(MOHDownloadRecord.MOHBTFiles);

            addRecordToGrid(MOHDownloadRecord, doesMOHAAModExist, doesMOHSHModExist, doesMOHBTModExist);
        }

        private void processDownloadRecord(MOHDownloadDef MOHDownloadRecord, int row)
        {
            string doesMOHAAModExist = checkIfMOHAADownloadExists(MOHDownloadRecord.MOHAAFiles);
            string doesMOHSHModExist = checkIfMOHSHDownloadExists(MOHDownloadRecord.MOHSHFiles);
            string doesMOHBTModExist = checkIfMOHBTDownloadExists(MOHDownloadRecord.MOHBTFiles);

            DataGrid.Rows.RemoveAt(row);
            addRecordToGrid(MOHDownloadRecord, doesMOHAAModExist, doesMOHSHModExist, doesMOHBTModExist, row);
        }

        private void addRecordToGrid(MOHDownloadDef record, string insMOHAA, string insMOHSH, string insMOHBT, int row = -1)
        {
            // The default of -1 appends the row. Any other value inserts at that index and shifts
            // later rows down, and the cell order must follow the column index fields.
            if (row == -1)
            {
                DataGrid.Rows.Add(new object[] { record.Name, record.Description, getStateImage(insMOHAA), getStateImage(insMOHSH), getStateImage(insMOHBT), Properties.Resources.info_i_mark, "Install", "Uninstall" });
            }
            else
            {
                DataGrid.Rows.Insert(row, new object[] { record.Name, record.Description, getStateImage(insMOHAA), getStateImage(insMOHSH), getStateImage(insMOHBT), Properties.Resources.info_i_mark, "Install", "Uninstall" });
            }
        }

        private Image getStateImage(string state)
        {
            // Any string other than the three cases, null included, shows the question mark.
            Image retImage = Properties.Resources.questionmark;

            switch (state)
            {
                case "yes":
                    retImage = Properties.Resources.checkmark;
                    break;
                case "no":
                    retImage = Properties.Resources.X;
                    break;
                case "unknown":
                    retImage = Properties.Resources.questionmark;
                    break;
            }

            return retImage;
        }

        private string checkIfMOHBTDownloadExists(List<MOHBTFile> MOHBTFiles)
        {
            // When the game is not detected, the result is "no" without reading any file.
            if (mohBrInstalledCB.Checked)
            {
                int fileCounter = 0;

                foreach (MOHBTFile file in MOHBTFiles)
                {
                    string filename = MOHAAPath + "\\" + file.RelativeDirectory + "\\" + file.FileName;

                    if (File.Exists(filename))
                    {
                        string md5Hash = getMD5Hash(filename);

                        // ToHex gives lower-case hex and == is case-sensitive, so a definition
                        // hash written in upper case never matches.
                        if (md5Hash == file.MD5Hash)
                        {
                            fileCounter = fileCounter + 1;
                        }
                    }
                }

                // For example, with 3 listed files: all 3 matching gives "yes", 2 gives "unknown"
                // and 0 gives "no". An empty list gives 0 == 0 and reports "yes".
                if (fileCounter == MOHBTFiles.Count)
                {
                    return "yes";
                }
                else
                {
                    if (fileCounter > 0)
                    {
                        return "unknown";
                    }
                    else
                    {
                        return "no";
                    }
                }
            }
            else
            {
                return "no";
            }
        }

        private string checkIfMOHSHDownloadExists(List<MOHSHFile> MOHSHFiles)
        {
            // Same counting as the Breakthrough check, based on the Spearhead checkbox.
            if (mohSpearInstalledCB.Checked)
            {
                int fileCounter = 0;

                foreach (MOHSHFile file in MOHSHFiles)
                {
                    string filename = MOHAAPath + "\\" + file.RelativeDirectory + "\\" + file.FileName;

                    if (File.Exists(filename))
                    {
                        string md5Hash = getMD5Hash(filename);

                        if (md5Hash == file.MD5Hash)
                        {
                            fileCounter = fileCounter + 1;
                        }
                    }
                }

                if (fileCounter == MOHSHFiles.Count)
                {
                    return "yes";
                }
                else
                {
                    if (fileCounter > 0)
                    {
                        return "unknown";
                    }
                    else
                    {
                        return "no";
                    }
                }
            }
            else
            {
                return "no";
            }
        }

        private string checkIfMOHAADownloadExists(List<MOHAAFile> MOHAAFiles)
        {
            // Same counting as the Breakthrough check, based on the MOHAA checkbox.
            if (mohaaInstalledCB.Checked)
            {
                int fileCounter = 0;

                foreach (MOHAAFile file in MOHAAFiles)
                {
                    string filename = MOHAAPath + "\\" + file.RelativeDirectory + "\\" + file.FileName;

                    if (File.Exists(filename))
                    {
                        string md5Hash = getMD5Hash(filename);

                        if (md5Hash == file.MD5Hash)
                        {
                            fileCounter = fileCounter + 1;
                        }
                    }
                }

                if (fileCounter == MOHAAFiles.Count)
                {
                    return "yes";
                }
                else
                {
                    if (fileCounter > 0)
                    {
                        return "unknown";
                    }
                    else
                    {
                        return "no";
                    }
                }
            }
            else
            {
                return "no";
            }
        }

        private string getMD5Hash(string filename)
        {
            // Hashes the whole file and returns 32 lower-case hex characters. Opening a missing
            // file throws, so callers test File.Exists first.
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(filename))
                {
                    return ToHex(md5.ComputeHash(stream), false);
                }
            }
        }

        // a path built from the download definition must stay inside the folder it is joined to
        private bool isInsideFolder(string path, string folder)
        {
            // The added separator stops a sibling folder with a longer name from matching.
            // C:\Games\MOHAA becomes C:\Games\MOHAA\, so C:\Games\MOHAA2\x fails while
            // C:\Games\MOHAA\main\x passes. GetFullPath resolves ".." first, so main\..\..\x is
            // judged by where it really lands.
            string folderFullPath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Case is ignored, as in Windows paths.
            return Path.GetFullPath(path).StartsWith(folderFullPath, StringComparison.OrdinalIgnoreCase);
        }

        public string ToHex(byte[] bytes, bool upperCase)
        {
            // Two characters per byte, so a 16-byte MD5 hash gives 32 characters.
            StringBuilder result = new StringBuilder(bytes.Length * 2);

            for (int i = 0; i < bytes.Length; i++)
                result.Append(bytes[i].ToString(upperCase ? "X2" : "x2"));

            return result.ToString();
        }

        public bool CheckForInternetConnection()
        {
            // A well-known public site is tried first. If opening it throws, the catch sets result
            // so that the mod host is tried next. The method returns true as soon as either one
            // opens and false when both fail.
            bool result = false;

            try
            {
                // Opening the stream is enough for the test; nothing is read from it.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch (Exception)
            {
                result = true;
            }

            if (result)
            {
                try
                {
                    using (var client = new WebClient())
                    using (client.OpenRead("http://www.mods.example"))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    result = true;
                }
            }

            return false;
        }

        public string getLatestDownloads()
        {
            string JSON = "";

            try
            {
                // The client is built with 2000, the same value installFiles uses.
                WebClientTimeout client = new WebClientTimeout(2000);
                Stream stream = client.OpenRead("http://mods.example/files/mohaa/mohdler/downloads.txt");
                // The reader takes over the response stream and disposes it when the block ends.
                using (StreamReader reader = new StreamReader(stream))
                {
                    JSON = reader.ReadToEnd();
                }
            }
            catch
            {
                // The failure is reported here and "" is returned, which buildDLInfo treats as
                // keeping the current list.
                MessageBox.Show("Unable to download the list of available downloads!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return JSON;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                string folder = folderBrowserDialog.SelectedPath;

                // Only a folder containing MOHAA.exe is accepted, although enableDisableControls
                // also recognizes server-only or Spearhead-only folders. A rejected folder leaves
                // the current path unchanged.
                if (File.Exists(folder + "\\MOHAA.exe"))
                {
                    MOHAAPath = folder;
                    // Changing the text reruns detection and rebuilds the grid through
                    // TextChanged.
                    mohPathTxt.Text = folder;
                }
                else
                {
                    MessageBox.Show(folder + " is not a valid MOHAA directory. No binary found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void DataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks do nothing until a game folder is known.
            if (!string.IsNullOrEmpty(MOHAAPath))
            {
                int rowIndex = e.RowIndex;
                // Stored before the row check, so a header click stores -1.
                lastSelectedRow = e.RowIndex;

                if (rowIndex >= 0)
                {
                    // install mod
                    if (e.ColumnIndex == installColumn)
                    {
                        // The row is matched to its definition by Name. First throws when nothing
                        // matches, and with duplicate names the earliest in sorted order is used.
                        MOHDownloadDef def = AvailableDownloads.Where(c => c.Name == DataGrid.Rows[e.RowIndex].Cells[dlNameColumn].Value.ToString()).First();
                        installFiles(def);
                        // The grid is rebuilt so the status icons hash the changed files again.
                        refreshMohModInstallStatus();
                    }
                    else if (e.ColumnIndex == uninstallColumn)
                    {
                        // uninstall mod
                        string DLName = DataGrid.Rows[rowIndex].Cells[dlNameColumn].Value.ToString();

                        if (!string.IsNullOrEmpty(DLName))
                        {
                            MOHDownloadDef DLRecord = AvailableDownloads.Where(c => c.Name == DLName).First();
                            deleteFiles(DLRecord);
                            refreshMohModInstallStatus();
                        }
                    }
                    else if (e.ColumnIndex == infoColumn)
                    {
                        string DLName = DataGrid.Rows[rowIndex].Cells[dlNameColumn].Value.ToString();

                        if (!string.IsNullOrEmpty(DLName))
                        {
                            MOHDownloadDef DLRecord = AvailableDownloads.Where(c => c.Name == DLName).First();

                            Uri infoUri;

                            // open only a web link, never a program or file that the download list names
                            if (Uri.TryCreate(DLRecord.InfoURL, UriKind.Absolute, out infoUri) && (infoUri.Scheme == Uri.UriSchemeHttp || infoUri.Scheme == Uri.UriSchemeHttps))
                            {
                                // A link that is not an absolute http or https address is skipped
                                // without any message.
                                Process.Start(DLRecord.InfoURL);
                            }
                        }
                    }
                }
            }
        }

        private void refreshMohModInstallStatus()
        {
            // A full rebuild, not an update of the single row.
            buildDownloadGrid();
        }

        private void installFiles(MOHDownloadDef download)
        {
            string rootDirectory = runPath + "\\" + MOHDLTempDir;
            if (System.IO.Directory.Exists(rootDirectory))
                System.IO.Directory.Delete(rootDirectory, true); // no files of an earlier install are taken for this one
            System.IO.Directory.CreateDirectory(rootDirectory);
            // Counts download, unzip, location and hash failures. Any nonzero count hides the
            // success form, but files that passed stay installed.
            int errors = 0;

            // One client is reused for up to three downloads.
            WebClientTimeout client = new WebClientTimeout(2000);

            // Each game gets its own zip name, but all are unpacked into the same root folder. A
            // file at the same relative path in more than one archive ends up as the copy from the
            // last one unpacked, in the order MOHAA, Spearhead, Breakthrough.
            string mohaaZip = rootDirectory + "\\mohaa.zip";
            string mohbtZip = rootDirectory + "\\mohbt.zip";
            string mohshZip = rootDirectory + "\\mohsh.zip";

            // An archive is downloaded only when the definition has a URL for that game and the
            // game is detected. A failure is counted and reported, but the copy loops still run
            // and install whatever was unpacked.
            if (!string.IsNullOrEmpty(download.MOHAADownloadURL) && mohaaInstalledCB.Checked)
            {
                try
                {
                    client.DownloadFile(download.MOHAADownloadURL, mohaaZip);
                    UnZip(mohaaZip, rootDirectory);
                }
                catch
                {
                    errors = errors + 1;
                    MessageBox.Show("Unable to download or unzip the following file from the URL: " + download.MOHAADownloadURL, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (!string.IsNullOrEmpty(download.MOHSHDownloadURL) && mohSpearInstalledCB.Checked)
            {
                try
                {
                    client.DownloadFile(download.MOHSHDownloadURL, mohshZip);
                    UnZip(mohshZip, rootDirectory);
                }
                catch
                {
                    errors = errors + 1;
                    MessageBox.Show("Unable to download or unzip the following file from the URL: " + download.MOHSHDownloadURL, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (!string.IsNullOrEmpty(download.MOHBTDownloadURL) && mohBrInstalledCB.Checked)
            {
                try
                {
                    client.DownloadFile(download.MOHBTDownloadURL, mohbtZip);
                    UnZip(mohbtZip, rootDirectory);
                }
                catch
                {
                    errors = errors + 1;
                    MessageBox.Show("Unable to download or unzip the following file from the URL: " + download.MOHBTDownloadURL, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // A file is copied only if it was unpacked; files not found in the archives are
            // skipped without counting an error.
            foreach (MOHAAFile file in download.MOHAAFiles)
            {
                if (mohaaInstalledCB.Checked)
                {
                    if (!string.IsNullOrEmpty(file.FileName))
                    {
                        // Source and target use the same relative layout, so archive entry main\x
                        // installs to <game>\main\x.
                        string unpackedFile = rootDirectory + "\\" + file.RelativeDirectory + "\\" + file.FileName;
                        string loc = MOHAAPath + "\\" + file.RelativeDirectory + "\\" + file.FileName;
                        string diffloc = MOHAAPath + "\\" + MOHDLBackupDir + "\\" + file.RelativeDirectory + "\\" + file.FileName;

                        if (File.Exists(unpackedFile))
                        {
                            // Both checks run before anything is written, so a rejected file
                            // leaves the game copy and any backup untouched. The location test
                            // comes first, so the hash is computed only for a target inside the
                            // game folder.
                            if (!isInsideFolder(loc, MOHAAPath) || getMD5Hash(unpackedFile) != file.MD5Hash)
                            {
                                errors = errors + 1;
                                MessageBox.Show(loc + " was NOT installed because it lies outside the game folder or does not match the MD5 hash of the download definition!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }

                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(loc));
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(unpackedFile));
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(diffloc));

                            // A backup is made only when none exists yet. After repeated installs
                            // the backup is still the first file that was replaced, and that is
                            // the file uninstall restores.
                            if (File.Exists(loc) && !File.Exists(diffloc) && file.CreateBackup == true)
                                File.Copy(loc, diffloc);

                            // File.Copy without overwrite throws when the target exists, so the
                            // old file is deleted first; File.Delete does nothing when the file is
                            // missing.
                            File.Delete(loc);
                            File.Copy(unpackedFile, loc);
                        }
                    }
                }
            }

            foreach (MOHSHFile file in download.MOHSHFiles)
            {
                // Same steps as the MOHAA loop, for Spearhead files.
                if (mohSpearInstalledCB.Checked)
                {
                    if (!string.IsNullOrEmpty(file.FileName))
                    {
                        string unpackedFile = rootDirectory + "\\" + file.RelativeDirectory + "\\" + file.FileName;
                        string loc = MOHAAPath + "\\" + file.RelativeDirectory + "\\" + file.FileName;
                        string diffloc = MOHAAPath + "\\" + MOHDLBackupDir + "\\" + file.RelativeDirectory + "\\" + file.FileName;

                        if (File.Exists(unpackedFile))
                        {
                            if (!isInsideFolder(loc, MOHAAPath) || getMD5Hash(unpackedFile) != file.MD5Hash)
                            {
                                errors = errors + 1;
                                MessageBox.Show(loc + " was NOT installed because it lies outside the game folder or does not match the MD5 hash of the download definition!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }

                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(loc));
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(unpackedFile));
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(diffloc));

                            if (File.Exists(loc) && !File.Exists(diffloc) && file.CreateBackup == true)
                                File.Copy(loc, diffloc);

                            File.Delete(loc);
                            File.Copy(unpackedFile, loc);
                        }
                    }
                }
            }

            foreach (MOHBTFile file in download.MOHBTFiles)
            {
                // Same steps as the MOHAA loop, for Breakthrough files.
                if (mohBrInstalledCB.Checked)
                {
                    if (!string.IsNullOrEmpty(file.FileName))
                    {
                        string unpackedFile = rootDirectory + "\\" + file.RelativeDirectory + "\\" + file.FileName;
                        string loc = MOHAAPath + "\\" + file.RelativeDirectory + "\\" + file.FileName;
                        string diffloc = MOHAAPath + "\\" + MOHDLBackupDir + "\\" + file.RelativeDirectory + "\\" + file.FileName;

                        if (File.Exists(unpackedFile))
                        {
                            if (!isInsideFolder(loc, MOHAAPath) || getMD5Hash(unpackedFile) != file.MD5Hash)
                            {
                                errors = errors + 1;
                                MessageBox.Show(loc + " was NOT installed because it lies outside the game folder or does not match the MD5 hash of the download definition!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }

                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(loc));
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(unpackedFile));
                            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(diffloc));

                            if (File.Exists(loc) && !File.Exists(diffloc) && file.CreateBackup == true)
                                File.Copy(loc, diffloc);

                            File.Delete(loc);
                            File.Copy(unpackedFile, loc);
                        }
                    }
                }
            }

            // The success form appears only when no error was counted.
            if (errors == 0)
            {
                Success successForm = new Success("The files for the " + download.Name + " package have been successfully installed for your supported and detected Medal of Honor games!");
                successForm.Show();
            }
        }

        /// <summary>
        /// Extracts every file entry under folderPath and keeps the entry's relative path. It
        /// throws on the first entry that would land outside folderPath, and files already
        /// extracted stay on disk.
        /// </summary>
        public static void UnZip(string zipFile, string folderPath)
        {
            ZipFile file = null;
            FileStream fs = null;
            try
            {
                fs = File.OpenRead(zipFile);
                file = new ZipFile(fs);

                // Adds a trailing separator for the same prefix reason as isInsideFolder.
                string baseFullPath = Path.GetFullPath(folderPath);
                if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseFullPath += Path.DirectorySeparatorChar;

                foreach (ZipEntry zipEntry in file)
                {
                    if (!zipEntry.IsFile)
                    {
                        // No directories are created from these entries; each file's folder is
                        // created from its own path below.
                        continue; // Ignore directories
                    }
                    String entryFileName = zipEntry.Name;

                    byte[] buffer = new byte[4096];     // 4K is optimum
                    Stream zipStream = file.GetInputStream(zipEntry);

                    // GetFullPath resolves "..", so an entry named ..\x resolves outside the
                    // target folder and fails the prefix test. The exception reaches the catch in
                    // installFiles and is counted there as a download or unzip failure.
                    String fullZipToPath = Path.GetFullPath(Path.Combine(folderPath, entryFileName));
                    if (!fullZipToPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidDataException("Zip entry " + entryFileName + " lies outside the target folder.");
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);

                    // Unzip file in buffered chunks. This is just as fast as unpacking
                    // to a buffer the full size of the file, but does not waste memory.
                    // The "using" will close the stream even if an exception occurs.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (file != null)
                {
                    file.IsStreamOwner = true; // Makes close also shut the underlying stream
                    file.Close(); // Ensure we release resources
                }
                else if (fs != null)
                {
                    fs.Close(); // the zip could not be read, so only the stream is open
                }
            }
        }

        /// <summary>
        /// Works through all three game lists whether or not each game is detected, so files of
        /// absent games are reported as missing.
        /// </summary>
        private void deleteFiles(MOHDownloadDef download)
        {
            MD5MismatchErrors = 0;
            MD5MismatchErrorStr = "";
            // Clears the state left by the previous run so its errors do not mix into this one's
            // messages.
            FilesToUninstall = new List<string>();

            // add up the total amount of files that can be deleted just to
            // give a general user know how many would actually be able to be uninstalled
            // if the MD5 hashes and all of that matched up.
            //
            // we can use this as a means of seeing if the amount of total files we can
            // process equals the amount of errors/total files to see if the def
            // works on the binaries of the detected installed and supported games
            //  (or any games that we work with)
            int totalFilesToCheck = ((download.MOHAAFiles == null) ? 0 : download.MOHAAFiles.Count()) + ((download.MOHSHFiles == null) ? 0 : download.MOHSHFiles.Count()) + ((download.MOHBTFiles == null) ? 0 : download.MOHBTFiles.Count());


            foreach (MOHAAFile file in download.MOHAAFiles)
            {
                uninstall(file.FileName, file.RelativeDirectory, file.CreateBackup, file.MD5Hash);
            }

            foreach (MOHSHFile file in download.MOHSHFiles)
            {
                uninstall(file.FileName, file.RelativeDirectory, file.CreateBackup, file.MD5Hash);
            }

            foreach (MOHBTFile file in download.MOHBTFiles)
            {
                uninstall(file.FileName, file.RelativeDirectory, file.CreateBackup, file.MD5Hash);
            }

            // Example: 3 files per game with only MOHAA installed and matching gives 6 missing
            // files; 6 is not 9, so the warning lists those six. With nothing present 9 equals 9,
            // and the package is reported as not installed. The empty-text test shows success when
            // every counted error was a repeated path whose message was left out.
            if (MD5MismatchErrors == 0 || string.IsNullOrEmpty(MD5MismatchErrorStr))
            {
                Success successForm = new Success("The files for the " + download.Name + " package have been successfully removed to the best of this program's abilities based on the download definition for your supported and detected Medal of Honor games!");
                successForm.Show();
            }
            else
            {
                if (MD5MismatchErrors == totalFilesToCheck)
                {
                    MessageBox.Show("The download package named \"" + download.Name + "\" does not currently exist on your system and CANNOT be uninstalled!", "Mod Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("The download package named \"" + download.Name + "\" was uninstalled, but the following errors or warnings occurred:\r\n\r\n" + MD5MismatchErrorStr, "Error(s) / Warning(s) Encountered While Uninstalling Mod", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void uninstall(string FileName, string RelativeDir, bool restoreBackup, string originalMD5Hash)
        {
            // The relative segment is left out when empty: ("MOHAA.exe", null) gives
            // <game>\MOHAA.exe and ("mmdl.pk3", "main") gives <game>\main\mmdl.pk3. The backup
            // path mirrors this under the backup folder.
            string loc = MOHAAPath + "\\" + (string.IsNullOrEmpty(RelativeDir) ? "" : (RelativeDir + "\\")) + FileName;
            string diffloc = MOHAAPath + "\\" + MOHDLBackupDir + "\\" + (string.IsNullOrEmpty(RelativeDir) ? "" : (RelativeDir + "\\")) + FileName;

            // The location test applies only to existing files; a missing path outside the folder
            // falls through to the does-not-exist branch.
            if (File.Exists(loc) && !isInsideFolder(loc, MOHAAPath))
            {
                MD5MismatchErrors = MD5MismatchErrors + 1;
                MD5MismatchErrorStr = MD5MismatchErrorStr + loc + " was NOT removed because it lies outside the game folder!\r\n\r\n";
            }
            else if (File.Exists(loc))
            {
                string md5Hash = getMD5Hash(loc);

                // Only a file whose hash still matches the definition is touched; a file with
                // different content is left in place and reported.
                if (md5Hash == originalMD5Hash)
                {
                    // Three outcomes. With the backup flag set and a backup present, the file is
                    // deleted and the backup copied back. With the flag off, the file is deleted.
                    // With the flag on but no backup, the file stays in place and no error is
                    // counted.
                    if (File.Exists(diffloc) && restoreBackup != false)
                    {
                        File.Delete(loc);
                    }
                    else if (restoreBackup == false) // or we don't want to restore a backup, so delete
                    {
                        File.Delete(loc);
                    }
                    if (File.Exists(diffloc))
                    {
                        if (restoreBackup == true)
                        {
                            // The backup is kept after restoring, so a later install finds it and
                            // does not replace it.
                            File.Copy(diffloc, loc);
                        }
                    }
                }
                else
                {
                    MD5MismatchErrors = MD5MismatchErrors + 1;
                    // The count goes up for every error, but the text is added only once per path.
                    if (!FilesToUninstall.Contains(loc))
                    {
                        MD5MismatchErrorStr = MD5MismatchErrorStr + loc + " was NOT removed or restored with a previous backup due to a MD5 hash mismatch!\r\n\r\n";
                    }
                }
            }
            else
            {
                MD5MismatchErrors = MD5MismatchErrors + 1;
                if (!FilesToUninstall.Contains(loc))
                {
                    MD5MismatchErrorStr = MD5MismatchErrorStr + loc + " was NOT removed or restored with a previous backup because it does NOT exist!\r\n\r\n";
                }
            }
            // Added in every branch, so a later call with the same path counts as a repeat.
            FilesToUninstall.Add(loc);
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the path is saved. An empty path writes an empty file, which the next start
            // treats as unknown, so it falls back to registry detection.
            File.WriteAllText(optionsFile, MOHAAPath);
        }

        private void detectButton_Click(object sender, EventArgs e)
        {
            // detect game install paths for mods
            detectMOHAAPath();
        }

        private void DataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks, with row -1, are ignored; the dialog is modal.
            if (!string.IsNullOrEmpty(MOHAAPath) && e.RowIndex >= 0)
            {
                int rowIndex = e.RowIndex;
                string name = DataGrid.Rows[rowIndex].Cells[dlNameColumn].Value.ToString();
                string description = DataGrid.Rows[rowIndex].Cells[descColumn].Value.ToString();
                ShowDesc frm = new ShowDesc(name, description);
                frm.ShowDialog(); // don't return until this returns
            }
        }

        private void mohPathTxt_TextChanged(object sender, EventArgs e)
        {
            // Detection runs first so that the rebuilt grid's hash checks see the current checkbox
            // states.
            enableDisableControls();
            buildDownloadGrid();
        }

        private void clearGrid()
        {
            DataGrid.Rows.Clear();
        }

        private void launchMOHAAButton_Click(object sender, EventArgs e)
        {
            launchMOHAA(MOHAAPath + "\\MOHAA.exe");
        }

        private void launchMOHSPButton_Click(object sender, EventArgs e)
        {
            launchMOHAA(MOHAAPath + "\\moh_spearhead.exe");
        }

        private void launchMOHBRButton_Click(object sender, EventArgs e)
        {
            launchMOHAA(MOHAAPath + "\\moh_breakthrough.exe");
        }

        private void launchMOHAA(string path)
        {
            if (File.Exists(path))
            {
                var startInfo = new ProcessStartInfo();
                // The game starts with the game folder as its working directory instead of this
                // program's folder.
                startInfo.WorkingDirectory = MOHAAPath;
                startInfo.FileName = path;

                Process.Start(startInfo);
            }
            else
            {
                MessageBox.Show("Unable to find an exact binary match for game type. Please redetect installed games.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DataGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int column = e.ColumnIndex;

            // The hand cursor shows only over the info column, the one whose click opens a link.
            if (column == infoColumn)
            {
                this.DataGrid.Cursor = Cursors.Hand;
            }
            else
            {
                this.DataGrid.Cursor = Cursors.Default;
            }
        }

        private void iconKeyMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IconMap frm = new IconMap();
            frm.ShowDialog(); // freeze main window
        }

        private void aboutMOHDownloaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the program's forum thread with the system's default handler.
            Process.Start("http://forums.example/showthread.php?2383-BETA-Medal-of-Honor-Downloader-%28Install-Package-and-Manage-Mods-All-in-One%29");
        }
    }
}

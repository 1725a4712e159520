/*
 * Points Xfire's per-user XfireUser.ini at a Medal of Honor install folder by setting three keys
 * in its [GameInstallDir] section. The constructor stores the folder, and DetectXfireRoamingPath
 * must run before parseXfireIni, because it fills xfirePath from the roaming application-data
 * folder. parseXfireIni then copies the file aside and hands it to parseFileAndUpdateIni, which
 * reads every line into memory, replaces or adds the keys and writes the whole file back. The
 * Boolean result is true only when the header and each of the three keys were counted exactly
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace XfireManualDetect {
    public class MOHXfireIntegration {
        /// <summary>
        /// Written verbatim as the value of each of the three keys; nothing here checks it.
        /// </summary>
        public string MOHPath;
        /// <summary>
        /// Stays empty unless DetectXfireRoamingPath finds the ini; both parseXfireIni and Program
        /// read the empty value as "not found".
        /// </summary>
        public string xfirePath = "";
        public string roamingDirPath = "";

        public MOHXfireIntegration(string path) {
            MOHPath = path;
        }

        public void DetectXfireRoamingPath() {
            //Detect the Xfire roaming path
            roamingDirPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Xfire";
            // Both the folder and the file must exist; otherwise xfirePath keeps whatever value it
            // had before.
            if (Directory.Exists(roamingDirPath) && File.Exists(roamingDirPath + @"\XfireUser.ini")) {
                //Xfire Roaming Directory Found!
                xfirePath = roamingDirPath + @"\XfireUser.ini";
            }
        }

        public bool IsWinXP() {
            OperatingSystem os = Environment.OSVersion;
            // Windows NT version 5.1 is XP, and major version 6 and above covers Vista onward.
            return ((os.Platform == PlatformID.Win32NT) && (os.Version.Major == 5) && (os.Version.Minor == 1));
        }

        public bool IsWinVistaOrHigher() {
            OperatingSystem os = Environment.OSVersion;
            return ((os.Platform == PlatformID.Win32NT) && (os.Version.Major >= 6));
        }

        internal bool parseXfireIni() {
            //if the Xfire roaming path is not found, abort.
            if ((xfirePath == string.Empty) || !File.Exists(xfirePath)) return false;

            //Backup the original XfireUser.ini file
            try {
                // The stamp is appended directly after ".ini", so the copy sits beside the
                // original. A second run within the same minute gives the same name, so File.Copy
                // throws, the catch swallows it and no new copy is made.
                string dateTimeOutput = DateTime.Now.ToString("MM_dd_yyyy_h_mm_tt");
                File.Copy(xfirePath, xfirePath + dateTimeOutput);
            } catch { }

            return parseFileAndUpdateIni(xfirePath);
        }

        private bool parseFileAndUpdateIni(string xfirePath) {
            bool foundGIDHeader = false;
            bool inGIDSection = false;
            // Index just past the last line read inside a [GameInstallDir] section, which is where
            // missing keys get inserted; with several such sections it ends up after the last one.
            int endOfGIDSection = 0;
            bool foundMOHAA = false;
            bool found4152 = false;
            bool found4150 = false;
            // Counts the header plus every key replaced or inserted. Example: a section holding
            // only 4114 gives 1 header + 1 replaced + 2 inserted = 4, so true; a repeated key or
            // header pushes it past 4, so false.
            int slotsFilledIn = 0;

            List<string> fileLines = new List<string>();
            string readLine = "";
            var readFile = new StreamReader(xfirePath);
            while ((readLine = readFile.ReadLine()) != null) {
                if (readLine.StartsWith("[GameInstallDir]")) {
                    foundGIDHeader = true;
                    inGIDSection = true;
                    slotsFilledIn++;
                } else if (readLine.StartsWith("[")) {
                    inGIDSection = false;
                }
                // Keys are only replaced inside [GameInstallDir]; the same numbers in other
                // sections stay untouched.
                if (inGIDSection) {
                    if (readLine.StartsWith("4114=")) {
                        foundMOHAA = true;
                        readLine = "4114=" + MOHPath;
                        slotsFilledIn++;
                    } else if (readLine.StartsWith("4152=")) {
                        found4152 = true;
                        readLine = "4152=" + MOHPath;
                        slotsFilledIn++;
                    } else if (readLine.StartsWith("4150=")) {
                        found4150 = true;
                        readLine = "4150=" + MOHPath;
                        slotsFilledIn++;
                    }
                }
                fileLines.Add(readLine);
                // The header line itself also sets this, so keys missing from an empty section
                // land right after the header.
                if (inGIDSection) endOfGIDSection = fileLines.Count;
            }
            readFile.Close();

            // An empty file gets no section or keys added, leaving the count at 0, so the result
            // is false.
            if (fileLines.Count > 0) {
                if (!foundGIDHeader) {
                    // A missing section is added at the end of the file; missing keys are
                    // inserted at the end of the section.
                    fileLines.Add("[GameInstallDir]");
                    endOfGIDSection = fileLines.Count;
                    slotsFilledIn++;
                }
                if (!foundMOHAA) {
                    // The post-increment makes each later insert follow the previous one, keeping
                    // the order 4114, 4152, 4150.
                    fileLines.Insert(endOfGIDSection++, "4114=" + MOHPath);
                    slotsFilledIn++;
                }
                if (!found4152) {
                    fileLines.Insert(endOfGIDSection++, "4152=" + MOHPath);
                    slotsFilledIn++;
                }
                if (!found4150) {
                    fileLines.Insert(endOfGIDSection++, "4150=" + MOHPath);
                    slotsFilledIn++;
                }
            }

            // The original is overwritten in full even when the result will be false.
            File.WriteAllLines(xfirePath, fileLines.ToArray());
            if (slotsFilledIn == 4)
                return true;

            return false;
        }
    }
}

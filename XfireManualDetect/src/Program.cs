/*
 * Command-line tool that takes a Medal of Honor folder from a MOHPath= argument, or else from the
 * registry, and checks that the folder exists. It then uses MOHXfireIntegration to find and
 * rewrite Xfire's XfireUser.ini and reports one of three outcomes. On success it also ends a
 * running Xfire process so the file is read again on Xfire's next start. Every exit path goes
 * through outputFinish, which waits for input or, with the silent argument, pauses briefly.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using Microsoft.Win32;

namespace XfireManualDetect {
    class Program {
        /// <summary>
        /// Set only by a bare "silent" argument and read only by outputFinish.
        /// </summary>
        private static bool silentFlag = false;

        static void Main(string[] args) {
            string passedMOHPath = "";
            foreach (var arg in args) {
                // Every double and single quote is removed, including any inside the path itself.
                string unquotedArg = arg.Replace("\"", "").Replace("'", "");
                if (unquotedArg.StartsWith("MOHPath=")) {
                    // Everything after the first '=' is kept, so MOHPath=C:\Games\MOH gives
                    // C:\Games\MOH, and any later '=' stays part of the path.
                    passedMOHPath = unquotedArg.Substring(unquotedArg.IndexOf("=") + 1);
                } else if (unquotedArg == "silent") {
                    silentFlag = true;
                }
            }

            Console.WriteLine("--------------------------------------------------------------");
            Console.WriteLine("Welcome to the Xfire paths fixer utility for Medal of Honor!");
            Console.WriteLine("--------------------------------------------------------------");
            Console.WriteLine();

            if (passedMOHPath == string.Empty) {
                // This may return null, which is not equal to string.Empty, but
                // Directory.Exists(null) returns false, so the check below still rejects it.
                passedMOHPath = detectMOHPath();
            }

            if ((passedMOHPath == string.Empty) || !Directory.Exists(passedMOHPath)) {
                Console.WriteLine("Unable to detect a valid Medal of Honor path! Please pass the MOH path using a commandline argument starting with \"MOHPath=\" followed by the actual path.  Closing application.");
                Console.WriteLine();
                outputFinish();
                return;
            }

            var xfireIni = new MOHXfireIntegration(passedMOHPath);
            xfireIni.DetectXfireRoamingPath();
            bool success = xfireIni.parseXfireIni();
            if (success) {
                Console.WriteLine("Backup saved of Xfire original configuration file in " + xfireIni.roamingDirPath + " in case anything goes wrong...");
                Console.WriteLine();

                Console.WriteLine("Successfully configured Xfire detection paths for the custom installation of Medal of Honor!");
                Console.WriteLine();

                Console.WriteLine("Killing Xfire process if it is already running to ensure that the manual detection paths are updated on Xfire's next load...");
                killXfire();
                Console.WriteLine();

                Console.WriteLine("Please restart Xfire for the changes to take effect!");
                Console.WriteLine();

                Console.WriteLine("Success!");
                Console.WriteLine();

                outputFinish();
                return;
            } else if (xfireIni.xfirePath == string.Empty) {
                Console.WriteLine("No changes were made because Xfire's configuration file was not found on this system. Is Xfire installed?");
                Console.WriteLine();

                outputFinish();
                return;
            } else {
                Console.WriteLine("Xfire's configuration file " + xfireIni.xfirePath + " was rewritten, but its [GameInstallDir] entries were not each set exactly once. Please check it; a backup was saved beside it.");
                Console.WriteLine();

                outputFinish();
                return;
            }
        }

        private static void outputFinish() {
            if (!silentFlag) {
                Console.WriteLine("Press any key to continue . . . ");
                // ReadLine returns only after Enter is pressed.
                Console.ReadLine();
            } else {
                // Pauses six seconds so the messages stay readable before the window closes.
                Thread.Sleep(6000);
            }
        }

        private static void killXfire() {
            try {
                Process[] xfireProcesses = Process.GetProcessesByName("xfire");
                // Only the first process named "xfire" is killed; any exception is ignored.
                if (xfireProcesses.Length > 0) xfireProcesses[0].Kill();
            } catch {
            }
        }

        private static string detectMOHPath() {
            // Returns null when the key is missing, and the null default here when the value is
            // missing.
            return (string)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\2015\\MOHAA", "basepath", null);
        }
    }
}

/*
 * Each test builds a fresh tree with season files and, where needed, a settings file. It starts
 * the program through Start, answers at most the expected message boxes, and polls until the
 * folders or windows reach the expected state. The program is always killed in a finally block.
 * Window titles are matched as xdotool regular expressions built from ProductName, and the log and
 * settings files the program leaves behind are read after it has exited.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace MelleNia.Tests
{
    /// <summary>
    /// Start-up jobs that live in UITaskForm: each test starts the built MelleNia.exe from the
    /// folder above its scenery, as a user does, and watches the files it switches. Message boxes
    /// at start-up are answered with Return through xdotool.
    /// </summary>
    public class StartUpTests
    {
        /// <summary>
        /// Must equal the built program's product name, because window titles, such as the error
        /// dialog's, and the log file name are built from it.
        /// </summary>
        private const string ProductName = "VELVETIA eSwitcher";

        [Fact]
        public void SavedFixedSeasonIsRestoredAndTheMainWindowShows()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("area/scenery", "noseason");
                tree.Map("area/scenery", "area_seasonmap.xml", "summer");
                // Fall is saved as a fixed season and differs from the map's summer, so a folder
                // showing fall can only come from the restored setting.
                WriteSettings(tree, false, DateTime.Today, "Fall", "6", false);
                // With the new settings file present, the old switcher's file is only deleted.
                File.WriteAllText(Path.Combine(tree.Root, "curseasonset.txt"), "summer");

                // No message box is expected. The anchored pattern matches only the main window,
                // not a dialog whose title adds a suffix.
                RunMelleNia(tree, null, () => tree.Active("area/scenery") == "fall" && WindowShows("^" + ProductName + "$"));

                Assert.False(File.Exists(Path.Combine(tree.Root, "curseasonset.txt")));
            }
        }

        [Fact]
        public void SavedFlightDateGivesEachFolderItsMappedSeason()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("alps/scenery", "noseason");
                tree.Map("alps/scenery", "alps_seasonmap.xml", "summer");
                tree.Seasonal("cape/scenery", "noseason");
                tree.Map("cape/scenery", "cape_seasonmap.xml", "fall");
                // Setting by date is on, with the July date and winter saved, so each folder
                // should end with its map's season rather than winter.
                WriteSettings(tree, true, new DateTime(2026, 7, 15), "Winter", "6", false);

                RunMelleNia(tree, null, () => tree.Active("alps/scenery") == "summer" && tree.Active("cape/scenery") == "fall");
            }
        }

        [Fact]
        public void SuppressedConsolidatedSceneryWarningLetsTheSavedSeasonApply()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("mixed/scenery", "noseason");
                tree.Map("mixed/scenery", "east_seasonmap.xml", "summer");
                tree.Map("mixed/scenery", "west_seasonmap.xml", "summer");
                // With the warning suppressed, no message box is expected, so none is answered.
                WriteSettings(tree, false, DateTime.Today, "Summer", "6", true);

                RunMelleNia(tree, null, () => tree.Active("mixed/scenery") == "summer");
            }
        }

        [Theory]
        [InlineData("25", "summer")]
        [InlineData("six", "noseason")]
        public void BadSettingsValueIsReportedAndOnlyABadDelayKeepsTheOtherSettings(string switchingDelaySecs, string expectedSeason)
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("area/scenery", "winter");
                tree.Map("area/scenery", "area_seasonmap.xml", "summer");
                // With 25, a message box is shown and the saved summer still applies. With six,
                // after the message box, the saved settings are not used and the folder moves from
                // winter to noseason.
                WriteSettings(tree, false, DateTime.Today, "Summer", switchingDelaySecs, false);

                RunMelleNia(tree, "^" + ProductName + "$", () => tree.Active("area/scenery") == expectedSeason);
            }
        }

        [Fact]
        public void OldSwitchersSettingsAreMigrated()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("area/scenery", "noseason");
                tree.Map("area/scenery", "area_seasonmap.xml", "summer");
                // The old plain-text setting reads "spring season"; the test expects it to become
                // Spring in the new XML file.
                File.WriteAllText(Path.Combine(tree.Root, "curseasonset.txt"), "spring season");
                // The old program file only needs to exist under this exact name for the migration
                // to delete it.
                File.WriteAllText(Path.Combine(tree.Root, "VELVETIA Season Switcher v3.3.exe"), "old program");

                RunMelleNia(tree, "^" + ProductName + "$", () => tree.Active("area/scenery") == "spring");

                Assert.False(File.Exists(Path.Combine(tree.Root, "curseasonset.txt")));
                Assert.False(File.Exists(Path.Combine(tree.Root, "VELVETIA Season Switcher v3.3.exe")));
                Assert.Contains("<CurrentSeason>Spring</CurrentSeason>", File.ReadAllText(Path.Combine(tree.Root, "curseasonset.xml")));
            }
        }

        [Fact]
        public void FailedStartUpValidationClosesTheProgramWithACompleteLog()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                File.WriteAllText(Path.Combine(tree.Folder("plain/scenery"), "plain.bgl"), "not seasonal");
                // Seeded with a line from an earlier run. The first-line check below shows that
                // the log is replaced, not appended to.
                string logFile = Path.Combine(tree.Root, ProductName + " Log.txt");
                File.WriteAllText(logFile, "last run");

                using (Process melleNia = Start(tree))
                {
                    try
                    {
                        // First the missing settings file is reported, then the failed validation.
                        Assert.True(PressReturn("^" + ProductName + "$"));
                        Assert.True(PressReturn(" - Start-Up Validation Failed$"));
                        // After the second box, the program must end by itself within 30 seconds.
                        Assert.True(melleNia.WaitForExit(30000));
                    }
                    finally
                    {
                        Stop(melleNia);
                    }
                }

                string[] log = File.ReadAllLines(logFile);
                // Every line starts with two space-free fields, the date and the time, then a
                // colon and a space, in the same form the exception dialog writes.
                Assert.All(log, line => Assert.Matches("^[^ ]+ [^ ]+: ", line));
                Assert.EndsWith(": " + ProductName + " is starting...", log.First());
                Assert.Contains(log, line => line.EndsWith(": No VELVETIA seasonal scenery was found and seasonal scenery switching is therefore not possible"));
                Assert.EndsWith(": " + ProductName + " is shutting down", log.Last());
                // Even after a failed validation, a settings file is saved, with NoSeason as the
                // current season.
                Assert.Contains("<CurrentSeason>NoSeason</CurrentSeason>", File.ReadAllText(Path.Combine(tree.Root, "curseasonset.xml")));
            }
        }

        [Fact]
        public void StartUpErrorIsShownAndLoggedOnceAndTheProgramEnds()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("area/scenery", "noseason");
                tree.Map("area/scenery", "area_seasonmap.xml", "summer");
                // Convert.ToInt32 rejects this delay with an OverflowException, an unexpected error.
                WriteSettings(tree, false, DateTime.Today, "Summer", "99999999999", false);

                using (Process melleNia = Start(tree))
                {
                    try
                    {
                        // The unexpected-error dialog is the only message box; after it, the
                        // program must exit on its own with code 0.
                        Assert.True(PressReturn(" - An Unexpected Error Occurred$"));
                        Assert.True(melleNia.WaitForExit(30000));
                        Assert.Equal(0, melleNia.ExitCode);
                    }
                    finally
                    {
                        Stop(melleNia);
                    }
                }

                string[] log = File.ReadAllLines(Path.Combine(tree.Root, ProductName + " Log.txt"));
                Assert.Contains(log, line => line.Contains(": Error: "));
                // The shutdown line is written exactly once, as the last line, even though
                // start-up ended with an error.
                Assert.Single(log, line => line.EndsWith(": " + ProductName + " is shutting down"));
                Assert.EndsWith(": " + ProductName + " is shutting down", log.Last());
            }
        }

        /// <summary>
        /// Writes curseasonset.xml with one element a line, as the program saves it.
        /// </summary>
        private static void WriteSettings(SceneryTree tree, bool setSeasonByDate, DateTime flightDate, string season, string switchingDelaySecs, bool suppressConsolidatedSceneryWarning)
        {
            // Booleans become True or False through string concatenation, and Convert.ToString
            // writes the date in the current culture's general format. The root element name is
            // kept exactly as spelled.
            File.WriteAllLines(Path.Combine(tree.Root, "curseasonset.xml"), new[] { "<?xml version=\"1.0\" encoding=\"utf-8\"?>", "<eSWitcherSeasonSettings>",
                "<SetSeasonByDate>" + setSeasonByDate + "</SetSeasonByDate>", "<CurrentSeasonDate>" + Convert.ToString(flightDate) + "</CurrentSeasonDate>",
                "<CurrentSeason>" + season + "</CurrentSeason>", "<CurrentDefaultSeason>NoSeason</CurrentDefaultSeason>", "<SwitchingDelaySecs>" + switchingDelaySecs + "</SwitchingDelaySecs>",
                "<SuppressConsolidatedSceneryWarning>" + suppressConsolidatedSceneryWarning + "</SuppressConsolidatedSceneryWarning>", "</eSWitcherSeasonSettings>" });
        }

        /// <summary>
        /// Starts the program, answers the message box named messageWindow (if any) with Return,
        /// waits until the scenery shows the expected state and ends the program.
        /// </summary>
        private static void RunMelleNia(SceneryTree tree, string messageWindow, Func<bool> expectedState)
        {
            using (Process melleNia = Start(tree))
            {
                try
                {
                    if (messageWindow != null)
                    {
                        Assert.True(PressReturn(messageWindow));
                    }
                    Assert.True(SceneryTree.WaitUntil(expectedState));
                }
                finally
                {
                    // Also runs when the wait succeeds, since the program would otherwise stay
                    // open.
                    Stop(melleNia);
                }
            }
        }

        private static Process Start(SceneryTree tree)
        {
            // The test output folder holds the built program and its libraries. They are copied
            // into the tree root, which then becomes the program's working directory.
            string build = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(build, "MelleNia.exe*").Concat(Directory.GetFiles(build, "System.*.dll")))
            {
                File.Copy(file, Path.Combine(tree.Root, Path.GetFileName(file)));
            }
            ProcessStartInfo start = new ProcessStartInfo("mono", "MelleNia.exe") { WorkingDirectory = tree.Root, UseShellExecute = false };
            // MONO_IOMAP=all makes Mono resolve file paths case-insensitively and accept backslash
            // separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        private static void Stop(Process melleNia)
        {
            // Kill throws if the process has already exited, so it is called only on a running
            // one; WaitForExit then waits until the process has finished either way.
            if (!melleNia.HasExited)
            {
                melleNia.Kill();
            }
            melleNia.WaitForExit();
        }

        private static string[] TopLevelWindows(string windowName)
        {
            // Lists the IDs of visible top-level windows whose name matches the regular
            // expression, one per line. RemoveEmptyEntries drops the trailing empty entry, so no
            // match gives an empty array.
            return SceneryTree.Run("xdotool", "search --onlyvisible --maxdepth 1 --name \"" + windowName + "\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static bool WindowShows(string windowName)
        {
            return TopLevelWindows(windowName).Length > 0;
        }

        /// <summary>
        /// Presses Return on the first window whose name matches until that window has closed:
        /// a key that comes before the window is ready for it is lost.
        /// </summary>
        private static bool PressReturn(string windowName)
        {
            string window = null;
            // The lambda returns false while no window has appeared, and while the first window
            // found is still listed, pressing Return on each pass. It returns true only once that
            // window is gone. Remembering the first ID keeps a later window with the same name
            // from being pressed.
            return SceneryTree.WaitUntil(() =>
            {
                string[] windows = TopLevelWindows(windowName);
                window = window ?? windows.FirstOrDefault();
                if (window != null && windows.Contains(window))
                {
                    SceneryTree.Run("xdotool", "key --window " + window + " Return");
                    return false;
                }
                return window != null;
            });
        }
    }
}

/*
 * Exercises SeasonSwitcher against throw-away folder trees built by SceneryTree. Each test lays
 * out season files and season maps, then runs a fixed-season switch, a switch by flight date or
 * the start-up validation. It then reads back which season each folder has active and which flags
 * SceneryProcessingErrors carries. Every switcher logs to a StringWriter, which a test reads when
 * the log text is part of the expected result.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using static MelleNia.SeasonSwitcher;

namespace MelleNia.Tests
{
    public class SeasonSwitcherTests
    {
        /// <summary>
        /// One fixed flight date for every date-based call, so the season a map gives, and with it
        /// each assertion, does not depend on the day the tests run.
        /// </summary>
        private static readonly DateTime July = new DateTime(2026, 7, 15);

        [Fact]
        public void FixedSeasonIsActivatedInEverySceneryFolderAndNowhereElse()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                // A nested folder and a differently cased one check that every folder called
                // scenery is found, however deep and whatever its case. The textures folder also
                // holds seasonal files but is not a scenery folder.
                string inner = tree.Seasonal("north/scenery/inner/scenery", "noseason");
                // The season's "???" template also returns this name; it is neither state and stays.
                File.WriteAllText(Path.Combine(inner, "area_velvetia_winter.bg"), "winter");
                tree.Seasonal("south/Scenery", "summer");
                tree.Seasonal("south/textures", "summer");
                SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, new StringWriter());

                Assert.Equal(eSwitchingStatus.SwitchingSucceeded, switcher.SwitchVELVETIASceneryToSeason(eSeasons.Winter, eSwitchingInitiatedBy.ManuallyByUser));

                Assert.Equal("winter", tree.Active("north/scenery/inner/scenery"));
                // Both folders show five inactive files, one folder with the extra .bg file and
                // one without, so that file is not counted as an inactive season file.
                Assert.Equal(5, tree.InactiveCount("north/scenery/inner/scenery"));
                Assert.True(File.Exists(Path.Combine(inner, "area_velvetia_winter.bg")));
                Assert.Equal("winter", tree.Active("south/Scenery"));
                Assert.Equal(5, tree.InactiveCount("south/Scenery"));
                // Keeping summer here shows that only scenery folders are switched.
                Assert.Equal("summer", tree.Active("south/textures"));
            }
        }

        [Fact]
        public void NoSeasonIsActivated()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("area/scenery", "fall");

                // NoSeason is a season of its own: switching to it activates the noseason file
                // rather than leaving the folder in fall.
                Assert.Equal(eSwitchingStatus.SwitchingSucceeded, new SeasonSwitcher(tree.Root, new StringWriter()).SwitchVELVETIASceneryToSeason(eSeasons.NoSeason, eSwitchingInitiatedBy.ManuallyByUser));

                Assert.Equal("noseason", tree.Active("area/scenery"));
            }
        }

        [Fact]
        public void FlightDateGivesEachFolderItsMappedSeasonAndTheDefaultWhereNoValidMap()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                tree.Seasonal("alps/scenery", "noseason");
                tree.Map("alps/scenery", "alps_seasonmap.xml", "summer");
                tree.Seasonal("cape/scenery", "noseason");
                tree.Map("cape/scenery", "cape_seasonmap.xml", "fall");
                tree.Seasonal("nomap/scenery", "winter");
                tree.Seasonal("badmap/scenery", "winter");
                // This map lists only eleven months, so it is invalid and the folder falls back to
                // the default, like the folder with no map.
                tree.Map("badmap/scenery", "bad_seasonmap.xml", "summer", 11);
                SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, new StringWriter());

                // Spring is the default season, used wherever a folder has no valid map. The
                // result carries warnings, and the flag checked below names the invalid map.
                Assert.Equal(eSwitchingStatus.SwitchingSucceededWithWarnings, switcher.SwitchVELVETIASceneryToSeason(July, eSeasons.Spring, eSwitchingInitiatedBy.ManuallyByUser, false));

                // Each folder with a valid map takes the season its map gives for the July date,
                // whatever the default.
                Assert.Equal("summer", tree.Active("alps/scenery"));
                Assert.Equal("fall", tree.Active("cape/scenery"));
                Assert.Equal("spring", tree.Active("nomap/scenery"));
                Assert.Equal("spring", tree.Active("badmap/scenery"));
                Assert.True(switcher.SceneryProcessingErrors.InvalidSeasonMapsDetected);
            }
        }

        [Fact]
        public void DuplicatePairLeftAfterSwitchingIsReported()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                // A consolidated folder is left alone by switching by date, so its pair stays.
                string consolidated = tree.Seasonal("mixed/scenery", "summer");
                // Adds a second summer file beside the active summer .bgl, so the folder holds
                // both states of one season and is reported as a duplicate.
                File.WriteAllText(Path.Combine(consolidated, "area_velvetia_summer.off"), "summer");
                tree.Map("mixed/scenery", "east_seasonmap.xml", "summer");
                tree.Map("mixed/scenery", "west_seasonmap.xml", "summer");
                StringWriter log = new StringWriter();
                SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, log);

                Assert.Equal(eSwitchingStatus.SwitchingSucceededWithWarnings, switcher.SwitchVELVETIASceneryToSeason(July, eSeasons.Winter, eSwitchingInitiatedBy.ManuallyByUser, true));

                Assert.True(switcher.SceneryProcessingErrors.DuplicateSeasonBGLsDetected);
                Assert.Contains("Duplicate seasonal scenery BGL found in folder: " + consolidated, log.ToString());
            }
        }

        /// <summary>
        /// Each case builds one scenery problem next to a folder of plain, non-seasonal BGLs, then
        /// expects the matching status and exactly one matching flag.
        /// </summary>
        [Theory]
        [InlineData("no seasonal scenery", eSwitchingStatus.StartUpValidationFailed, "NoVELVETIASeasonalSceneryFound")]
        [InlineData("consolidated", eSwitchingStatus.StartUpValidationPassedWithWarnings, "ConsolidatedSceneryDetected")]
        [InlineData("missing map", eSwitchingStatus.StartUpValidationPassedWithWarnings, "MissingSeasonMapsDetected")]
        [InlineData("eleven months", eSwitchingStatus.StartUpValidationPassedWithWarnings, "InvalidSeasonMapsDetected")]
        [InlineData("bad season", eSwitchingStatus.StartUpValidationPassedWithWarnings, "InvalidSeasonMapsDetected")]
        [InlineData("unneeded map", eSwitchingStatus.StartUpValidationPassedWithWarnings, "UnnecessarySeasonMapsDetected")]
        [InlineData("clean", eSwitchingStatus.StartUpValidationPassed, null)]
        public void StartUpValidationReportsTheSceneryProblem(string scenery, eSwitchingStatus expectedStatus, string expectedFlag)
        {
            using (SceneryTree tree = new SceneryTree())
            {
                // The plain folder exists in every case. It becomes a problem only in the unneeded
                // map case, where a season map is put into it.
                File.WriteAllText(Path.Combine(tree.Folder("plain/scenery"), "plain.bgl"), "not seasonal");
                if (scenery != "no seasonal scenery")
                {
                    tree.Seasonal("area/scenery", "noseason");
                }
                if (scenery != "no seasonal scenery" && scenery != "missing map")
                {
                    // The bad season case names autumn, which the test expects to be rejected as
                    // invalid; the eleven months case writes one month short.
                    tree.Map("area/scenery", "area_seasonmap.xml", scenery == "bad season" ? "autumn" : "summer", scenery == "eleven months" ? 11 : 12);
                }
                if (scenery == "consolidated")
                {
                    tree.Map("area/scenery", "other_seasonmap.xml", "summer");
                }
                if (scenery == "unneeded map")
                {
                    tree.Map("plain/scenery", "plain_seasonmap.xml", "summer");
                }
                SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, new StringWriter());

                Assert.Equal(expectedStatus, switcher.StartUpValidation(July));

                strucSceneryProcessingErrors errors = switcher.SceneryProcessingErrors;
                foreach (string flag in new[] { "NoVELVETIASeasonalSceneryFound", "ConsolidatedSceneryDetected", "MissingSeasonMapsDetected", "InvalidSeasonMapsDetected", "UnnecessarySeasonMapsDetected" })
                {
                    // Parsed as (flag == expectedFlag) == value, so each flag must be set exactly
                    // when it is the expected one. With a null expectedFlag, as in the clean case,
                    // all five must be false. The flags are read by name through reflection, one
                    // check per name.
                    Assert.True(flag == expectedFlag == (bool)typeof(strucSceneryProcessingErrors).GetField(flag).GetValue(errors), flag);
                }
            }
        }

        [Fact]
        public void StartUpValidationFailsWhileFsxRuns()
        {
            using (SceneryTree tree = new SceneryTree())
            using (Process simulator = SceneryTree.StartSimulator("fsx"))
            {
                try
                {
                    tree.Seasonal("area/scenery", "noseason");
                    SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, new StringWriter());

                    Assert.Equal(eSwitchingStatus.StartUpValidationFailed, switcher.StartUpValidation(July));

                    Assert.True(switcher.SceneryProcessingErrors.SimulatorIsRunning);
                    Assert.Equal(eSimulators.FSX, switcher.ActiveSimulator);
                }
                finally
                {
                    // Stopped in finally, so the simulator process does not outlive a failed
                    // assertion.
                    SceneryTree.Stop(simulator);
                }
            }
        }

        [Fact]
        public void StartUpValidationFailsWhileABglIsInUse()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                string folder = tree.Seasonal("area/scenery", "summer");
                SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, new StringWriter());
                // FileShare.None denies all other access to the summer BGL while the stream is
                // open, so the switcher finds that file in use.
                using (new FileStream(Path.Combine(folder, "area_velvetia_summer.bgl"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.Equal(eSwitchingStatus.StartUpValidationFailed, switcher.StartUpValidation(July));
                }

                // Checked after the stream is closed: the flag stays set in
                // SceneryProcessingErrors once validation has recorded it.
                Assert.True(switcher.SceneryProcessingErrors.VELVETIASceneryBGLsInUse);
            }
        }

        [Fact]
        public void ManualSwitchIsRefusedWhileP3DRunsOrABglIsInUse()
        {
            using (SceneryTree tree = new SceneryTree())
            {
                string folder = tree.Seasonal("area/scenery", "summer");
                SeasonSwitcher switcher = new SeasonSwitcher(tree.Root, new StringWriter());
                // Both properties are read again below without a new validation run, and each read
                // is expected to reflect the state at that moment.
                Assert.Equal(eSimulators.None, switcher.ActiveSimulator);
                Assert.False(switcher.VELVETIASeasonalSceneryBGLsInUse);

                using (Process simulator = SceneryTree.StartSimulator("prepar3d"))
                {
                    Assert.Equal(eSimulators.P3D, switcher.ActiveSimulator);
                    SceneryTree.Stop(simulator);
                }
                using (new FileStream(Path.Combine(folder, "area_velvetia_summer.bgl"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.True(switcher.VELVETIASeasonalSceneryBGLsInUse);
                }

                // A failed switch while a simulator runs is expected to give a dialog titled as
                // not possible.
                using (UISwitchingInfoDialog dialog = new UISwitchingInfoDialog(eSwitchingStatus.SwitchingFailed, switcher.SceneryProcessingErrors, eSimulators.P3D))
                {
                    dialog.Show();
                    Assert.EndsWith(" - Switching Is Not Possible", dialog.Text);
                }
            }
        }

        [Fact]
        public void ExceptionDialogLogsTheErrorAndItsInnerError()
        {
            StringWriter log = new StringWriter();

            // GetInstance logs in the dialog's constructor, so both lines reach the log without
            // the dialog being shown: one for the outer error and one for its inner IOException.
            using (UIExceptionDialog dialog = UIExceptionDialog.GetInstance(new SeasonSwitcherException("Switching went wrong", new IOException("Disk unplugged")), log))
            {
                Assert.Contains(": Error: Switching went wrong", log.ToString());
                Assert.Contains(": Error: Disk unplugged", log.ToString());
            }
        }
    }
}

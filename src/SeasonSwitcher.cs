/*
 * Switches seasonal scenery by renaming BGL files between an active ".bgl" and an inactive ".off"
 * extension in every folder under a root folder whose path ends in "scenery". A caller first runs
 * StartUpValidation, which probes running simulator processes, file locks, folders with several
 * season maps and missing or invalid season maps. It then calls one of the two
 * SwitchVELVETIASceneryToSeason overloads: one applies a fixed season everywhere, the other reads
 * each folder's *seasonmap.xml to pick a season for the flight date's month. Each scan walks the
 * folder tree with an explicit stack and passes matching folders to a per-folder worker. Workers
 * report problems by setting flags in one shared error struct and by writing timestamped lines to
 * the supplied log writer.
 */
using System;
using System.IO;
using System.Timers;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace MelleNia
{
    /// <summary>
    /// Interafce for scenery switching functionality for VELVETIA seasonal scenery BGLs
    /// </summary>
    public class SeasonSwitcher : IDisposable
    {
        /// <summary>
        /// Shared error flags. Probing and switching methods clear and set individual members of
        /// this field directly. Because the struct is a value type, the public property hands
        /// callers a snapshot copy.
        /// </summary>
        private strucSceneryProcessingErrors _SceneryProcessingErrors;
        /// <summary>
        /// Log destination supplied by the caller. Every AddActivityLogEntry call writes one line
        /// to it, and nothing in this class closes or flushes it.
        /// </summary>
        private TextWriter _ActivityLogFile;
        /// <summary>
        /// Set in the finally block of Dispose(bool) and read only there.
        /// </summary>
        private bool _Disposed;
        /// <summary>
        /// Root of every folder scan; each walk pushes it first. A root that does not exist makes
        /// the first GetDirectories call fail, so it shows up as FolderNotFound and a log line
        /// rather than as an exception from the scan.
        /// </summary>
        private string _SceneryRootFolder = string.Empty;
        /// <summary>
        /// Result of the most recent process probe; ActiveSim resets it to None and overwrites it
        /// on every call.
        /// </summary>
        private eSimulators _ActiveSim = eSimulators.None;

        /// <summary>
        /// Only stores the root folder and the log writer. No disk or process access happens until
        /// a probe, validation or switch method is called.
        /// </summary>
        public SeasonSwitcher(string SceneryRootFolder, TextWriter LogFile)
        {
            this._SceneryRootFolder = SceneryRootFolder;
            this._ActivityLogFile = LogFile;
            this._ActiveSim = eSimulators.None;

            // As a struct field, every flag already starts false. These lines set the eight
            // validation flags explicitly, while the five folder and file flags keep their default
            // false until a scan touches them.
            this._SceneryProcessingErrors.NoVELVETIASeasonalSceneryFound = false;
            this._SceneryProcessingErrors.SimulatorIsRunning = false;
            this._SceneryProcessingErrors.VELVETIASceneryBGLsInUse = false;
            this._SceneryProcessingErrors.ConsolidatedSceneryDetected = false;
            this._SceneryProcessingErrors.MissingSeasonMapsDetected = false;
            this._SceneryProcessingErrors.InvalidSeasonMapsDetected = false;
            this._SceneryProcessingErrors.UnnecessarySeasonMapsDetected = false;
            this._SceneryProcessingErrors.DuplicateSeasonBGLsDetected = false;
        }

        /// <summary>
        /// SeasonSwitcher obeject destructor
        /// </summary>
        ~SeasonSwitcher()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Structure for indicators of errors during season switching
        /// </summary>
        public strucSceneryProcessingErrors SceneryProcessingErrors
        {
            // Returns a copy of the struct, so a value the caller already holds does not change
            // when later calls update the flags. Read the property again after each operation.
            get
            {
                return this._SceneryProcessingErrors;
            }
        }

        /// <summary>
        /// Active simulator (results are FSX, P3D or None)
        /// </summary>
        public eSimulators ActiveSimulator
        {
            // Each read runs a fresh process probe, which rewrites SimulatorIsRunning and writes a
            // warning line for each simulator process found.
            get
            {
                return ActiveSim();
            }
        }

        /// <summary>
        /// If true, it was detected that one or more VELVETIA seasonal scenery BGL files
        /// are still in use by another process.
        /// Such errors are only set when a call is made that probes for these condition
        /// and the result is only valid for the instance of the most recent call
        /// SeasonSwitcher.VELVETIASeasonalSceneryBGLsInUse or SeasonSwitcher.VELVETIASceneryBGLsAreInUse
        /// </summary>
        public bool VELVETIASeasonalSceneryBGLsInUse
        {
            // Each read walks the whole tree and opens every seasonal BGL exclusively. As a side
            // effect it resets VELVETIASceneryBGLsInUse and the folder, file-access and I/O flags.
            get
            {
                return VELVETIASceneryBGLsInUse();
            }
        }

        /// <summary>
        /// Validates if seasonal scenery files are present and if conditions are otherwise appropriate
        /// to permit switching of VELVETIA seasonal scenery files
        /// </summary>
        /// <returns>eSwitchingStatus is returned</returns>
        public eSwitchingStatus StartUpValidation(DateTime FlightDate)
        {
            // The checks run in a fixed priority order and the first one that trips decides the
            // result: no seasonal scenery, running simulator, locked BGLs, consolidated scenery,
            // then season-map problems. The first three fail validation; the last two only
            // downgrade it to passed-with-warnings. Checks after the one that tripped are skipped,
            // so their flags keep the value cleared below, or an earlier call's value for flags
            // not cleared here.
            eSwitchingStatus validationResult = eSwitchingStatus.StartUpValidationFailed;
            this._SceneryProcessingErrors.SimulatorIsRunning = false;
            this._SceneryProcessingErrors.VELVETIASceneryBGLsInUse = false;
            this._SceneryProcessingErrors.ConsolidatedSceneryDetected = false;
            this._SceneryProcessingErrors.MissingSeasonMapsDetected = false;
            this._SceneryProcessingErrors.InvalidSeasonMapsDetected = false;

            this.AddActivityLogEntry("Checking that scenery switching can be performed...");
            
            // The probe runs before the scenery search, so its warning lines are logged whichever
            // branch is taken. Its result is kept in a local that shadows the method name.
            eSimulators ActiveSim = this.ActiveSim();
            // This search also clears the folder and file error flags and stops at the first
            // folder that holds seasonal BGLs.
            if (!this.VELVETIASeasonalSceneryFound())
            {
                validationResult = eSwitchingStatus.StartUpValidationFailed;
                AddActivityLogEntry("No VELVETIA seasonal scenery was found and seasonal scenery switching is therefore not possible");
            }
            else if (ActiveSim == eSimulators.FSX || ActiveSim == eSimulators.P3D)
            {
                // Converts the enum to the text used in the log message; only the FSX and P3D
                // values can reach this branch.
                string activeSim = string.Empty;
                if (ActiveSim == eSimulators.FSX)
                {
                    activeSim = "FSX";
                }
                else if (ActiveSim == eSimulators.P3D)
                {
                    activeSim = "P3D";
                }
                validationResult = eSwitchingStatus.StartUpValidationFailed;
                AddActivityLogEntry("Scenery switching cannot proceed - scenery files to be switched may be in use as " + activeSim + " is active.");
            }
            else if (this.VELVETIASceneryBGLsInUse())
            {
                validationResult = eSwitchingStatus.StartUpValidationFailed;
                AddActivityLogEntry("Scenery switching cannot proceed - scenery files to be switched may be in use by another application or prior file locks may not have been released");
            }
            else if (this.ConsolidatedSceneryFound())
            {
                // Season maps are not examined on this branch. In the date-based switch, a folder
                // with more than one map matches none of the map-count cases and is left
                // unchanged, so only fixed-season switching affects it.
                validationResult = eSwitchingStatus.StartUpValidationPassedWithWarnings;
                AddActivityLogEntry("Scenery switching by date has been disabled - consolidated scenery was detected which can only be switched to fixed seasons");
            }
            else if (this.SeasonMapsProblemDetected(FlightDate, false, false))
            {
                // When both kinds of map problem exist, only the missing-or-invalid message is
                // logged. The unnecessary-map message appears only when that is the sole kind
                // found.
                validationResult = eSwitchingStatus.StartUpValidationPassedWithWarnings;
                if (this._SceneryProcessingErrors.MissingSeasonMapsDetected || this._SceneryProcessingErrors.InvalidSeasonMapsDetected)
                {
                    AddActivityLogEntry("One or more seasonal sceneries are missing a season map or have an invalid season map - the last used default fixed season will be applied to those sceneries");
                }
                else if (this._SceneryProcessingErrors.UnnecessarySeasonMapsDetected)
                {
                    AddActivityLogEntry("One or more non-seasonal sceneries have scenery maps - although these are ignored during switching they should be removed");
                }
            }
            else
            {
                // Reached only when no seasonal-scenery, simulator, lock, consolidation or
                // season-map check tripped.
                validationResult = eSwitchingStatus.StartUpValidationPassed;
                AddActivityLogEntry("Full scenery switching has been enabled - scenery will be switched to the last used season");
            }

            return validationResult;
        }

        /// <summary>
        /// Checks if season maps are missing in one or more seasonal scenery folders or are invalid
        /// </summary>
        /// <returns>true if a season map problem is found</returns>
        public bool SeasonMapsAreMissingOrInvalid(DateTime FlightDate, bool skipUnnecessarySeasonMapsCheck)
        {
            // Passes true for log suppression, so the missing, invalid and unnecessary map
            // messages are not written, although folder and file scan errors are still logged. It
            // clears and then re-sets the three map flags and the five folder and file flags.
            return this.SeasonMapsProblemDetected(FlightDate, skipUnnecessarySeasonMapsCheck, true);
        }

        /// <summary>
        /// Checks if 1 or more VELVETIA seasonal BGLs are locked by another process (result may not be valid during switching)
        /// </summary>
        /// <returns>true if BGLs are in use</returns>
        public bool VELVETIASceneryBGLsAreInUse()
        {
            // Runs the same full-tree lock probe as the property. It resets
            // VELVETIASceneryBGLsInUse together with the folder, file-access and I/O flags;
            // FileNotFound is not among the flags it clears.
            return this.VELVETIASceneryBGLsInUse();
        }

        /// <summary>
        /// Switches the activation state of scenery BGLs in VELVETIA scenery folders to the selected fixed season.
        /// </summary>
        /// <returns>eSwitchingStatus is returned</returns>
        public eSwitchingStatus SwitchVELVETIASceneryToSeason(eSeasons TargetSeason, eSwitchingInitiatedBy InitiatedBy)
        {
            // Lists all six seasons, NoSeason included. A target of NoSeason therefore activates
            // the no-season BGLs and deactivates every other set.
            eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                       eSeasons.HardWinter,
                                                       eSeasons.Spring,
                                                       eSeasons.Summer,
                                                       eSeasons.Fall,
                                                       eSeasons.NoSeason };
            eSwitchingStatus switchingStatus = eSwitchingStatus.SwitchingFailed;
            // Only the duplicate flag and the five folder and file flags are cleared. The outcome
            // below is decided from these alone. Errors from all six passes accumulate, because
            // nothing clears them between passes.
            this._SceneryProcessingErrors.DuplicateSeasonBGLsDetected = false;
            this._SceneryProcessingErrors.FolderAccessError = false;
            this._SceneryProcessingErrors.FolderNotFound = false;
            this._SceneryProcessingErrors.FileAccessError = false;
            this._SceneryProcessingErrors.FileNotFound = false;
            this._SceneryProcessingErrors.FileIOError = false;

            // Only the log wording differs between the two initiators; the switching steps that
            // follow are the same.
            switch (InitiatedBy)
            {
                case eSwitchingInitiatedBy.AutomaticallyAtStartUp:
                    {
                        this.AddActivityLogEntry("Automatically switching scenery to " + this.SeasonNameFromValue(TargetSeason) + " at start-up...");
                        break;
                    }
                case eSwitchingInitiatedBy.ManuallyByUser:
                    {
                        this.AddActivityLogEntry("User chose to manually switch scenery to " + this.SeasonNameFromValue(TargetSeason) + " ...");
                        break;
                    }
            }

            // Activate the target season and deactivate all other seasons
            foreach (eSeasons season in seasonsArray)
            {
                // Each season gets its own full tree walk, giving six walks here plus six more for
                // the duplicate check. The other five seasons are deactivated as well as the
                // target activated, so BGLs left active by an earlier switch are renamed back to
                // .off.
                if (season == TargetSeason)
                {
                    this.SwitchToFixedSeason(season, eSwitchingActions.Activate);
                }
                else
                {
                    this.SwitchToFixedSeason(season, eSwitchingActions.Deactivate);
                }
            }

            // Check for duplicate states for sanity checking - this is not fatal
            if (!(this._SceneryProcessingErrors.FolderAccessError || this._SceneryProcessingErrors.FolderNotFound || this._SceneryProcessingErrors.FileAccessError || this._SceneryProcessingErrors.FileNotFound || this._SceneryProcessingErrors.FileIOError))
            {
                // The duplicate check is skipped once any I/O-type error is flagged, because the
                // status is then SwitchingFailed anyway. Example: a denied folder sets
                // FolderAccessError during the Winter pass; the remaining five passes still run,
                // this block is skipped, and SwitchingFailed is returned.
                foreach (eSeasons season in seasonsArray)
                {
                    this.SwitchToFixedSeason(season, eSwitchingActions.VerifyNoDuplicates);
                }
            }

            // Outcome precedence: any folder or file error fails the switch, duplicates only
            // produce a warning, and otherwise the switch succeeds.
            if (this._SceneryProcessingErrors.FolderAccessError || this._SceneryProcessingErrors.FolderNotFound || this._SceneryProcessingErrors.FileAccessError || this._SceneryProcessingErrors.FileNotFound || this._SceneryProcessingErrors.FileIOError)
            {
                switchingStatus = eSwitchingStatus.SwitchingFailed;
                AddActivityLogEntry("Scenery could not be switched due to a folder or file access or I/O error");
            }
            else if (this._SceneryProcessingErrors.DuplicateSeasonBGLsDetected)
            {
                switchingStatus = eSwitchingStatus.SwitchingSucceededWithWarnings;
                AddActivityLogEntry("Scenery switching may not have completed fully and seasonal BGL files may be duplicated (.bgl and .off state present at same time)");
            }
            else
            {
                switchingStatus = eSwitchingStatus.SwitchingSucceeded;
                AddActivityLogEntry("Scenery was successfully switched to " + this.SeasonNameFromValue(TargetSeason));
            }

            return switchingStatus;
        }

        /// <summary>
        /// Switches the activation state of scenery BGLs in VELVETIA scenery folders to the season found
        /// in the scenery's season map for the specified date.
        /// </summary>
        /// <returns>eSwitchingStatus is returned</returns>
        public eSwitchingStatus SwitchVELVETIASceneryToSeason(DateTime FlightDate, eSeasons DefaultSeasonIfMapIsMissingOrInvalid, eSwitchingInitiatedBy InitiatedBy, bool AllSeasonsMapsPresentAndValid)
        {
            // Here the six-season list serves only the duplicate check. SwitchToMappedSeason
            // decides per folder which season becomes active.
            eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                       eSeasons.HardWinter,
                                                       eSeasons.Spring,
                                                       eSeasons.Summer,
                                                       eSeasons.Fall,
                                                       eSeasons.NoSeason };
            eSwitchingStatus switchingStatus = eSwitchingStatus.SwitchingFailed;
            this._SceneryProcessingErrors.DuplicateSeasonBGLsDetected = false;
            // InvalidSeasonMapsDetected is cleared because the per-folder map reading sets it
            // again. MissingSeasonMapsDetected is not cleared here, so after this call it may also
            // carry a value from an earlier call.
            this._SceneryProcessingErrors.InvalidSeasonMapsDetected = false;
            this._SceneryProcessingErrors.FolderAccessError = false;
            this._SceneryProcessingErrors.FolderNotFound = false;
            this._SceneryProcessingErrors.FileAccessError = false;
            this._SceneryProcessingErrors.FileNotFound = false;
            this._SceneryProcessingErrors.FileIOError = false;

            switch (InitiatedBy)
            {
                case eSwitchingInitiatedBy.AutomaticallyAtStartUp:
                    {
                        this.AddActivityLogEntry("Automatically switching scenery to appropriate season(s) for " + FlightDate.ToShortDateString() + " ...");
                        // AllSeasonsMapsPresentAndValid comes from the caller and only decides
                        // whether the fallback season is mentioned in the log. The fallback is
                        // applied per folder whatever this flag says.
                        if (!AllSeasonsMapsPresentAndValid)
                        {
                            this.AddActivityLogEntry("(Previous user choice of default fallback season " + this.SeasonNameFromValue(DefaultSeasonIfMapIsMissingOrInvalid) + " will be applied to sceneries with missing or invalid season maps)");
                        }
                        break;
                    }
                case eSwitchingInitiatedBy.ManuallyByUser:
                    {
                        this.AddActivityLogEntry("User chose to manually switch scenery to appropriate season(s) for " + FlightDate.ToShortDateString() + " ...");
                        if (!AllSeasonsMapsPresentAndValid)
                        {
                            this.AddActivityLogEntry("(User chose default fallback season " + this.SeasonNameFromValue(DefaultSeasonIfMapIsMissingOrInvalid) + " to be applied to sceneries with missing or invalid season maps)");
                        }
                        break;
                    }
            }

            // One tree walk chooses and applies the season per folder, so different folders can
            // end up in different seasons. The fixed-season overload instead walks the tree once
            // per season.
            this.SwitchToMappedSeason(FlightDate, DefaultSeasonIfMapIsMissingOrInvalid);

            // Check for duplicate states for sanity checking - this is not fatal
            if (!(this._SceneryProcessingErrors.FolderAccessError || this._SceneryProcessingErrors.FolderNotFound || this._SceneryProcessingErrors.FileAccessError || this._SceneryProcessingErrors.FileNotFound || this._SceneryProcessingErrors.FileIOError))
            {
                // The same read-only duplicate pass as the fixed-season overload, run across the
                // whole tree for each season.
                foreach (eSeasons season in seasonsArray)
                {
                    this.SwitchToFixedSeason(season, eSwitchingActions.VerifyNoDuplicates);
                }
            }

            if (this._SceneryProcessingErrors.FolderAccessError || this._SceneryProcessingErrors.FolderNotFound || this._SceneryProcessingErrors.FileAccessError || this._SceneryProcessingErrors.FileNotFound || this._SceneryProcessingErrors.FileIOError)
            {
                switchingStatus = eSwitchingStatus.SwitchingFailed;
                AddActivityLogEntry("Scenery could not be switched due to a folder or file access or I/O error");
            }
            else if (this._SceneryProcessingErrors.DuplicateSeasonBGLsDetected)
            {
                switchingStatus = eSwitchingStatus.SwitchingSucceededWithWarnings;
                AddActivityLogEntry("Scenery switching may not have completed fully and seasonal BGL files may be duplicated (.bgl and .off state present at same time)");
            }
            else if (this._SceneryProcessingErrors.InvalidSeasonMapsDetected)
            {
                // Invalid maps are reported only when no I/O error and no duplicate was found.
                // Missing maps do not change the status at all, although the affected folders
                // still received the fallback season.
                switchingStatus = eSwitchingStatus.SwitchingSucceededWithWarnings;
                AddActivityLogEntry("Invalid or corrupted season map XML files were found during switching - last used default season " + this.SeasonNameFromValue(DefaultSeasonIfMapIsMissingOrInvalid) + " was applied to affected sceneries");
            }
            else
            {
                switchingStatus = eSwitchingStatus.SwitchingSucceeded;
                AddActivityLogEntry("Scenery was successfully switched to season(s) for " + FlightDate.ToShortDateString());
            }

            return switchingStatus;
        }


        /// <summary>
        /// Implement IDisposable interface - only here to support unexpected situations
        /// (clean-up occurs with a call to SeasonSwitcher.Dispose())
        /// </summary>
        public void Dispose()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(true) is optimal in terms of
            // readability and maintainability.
            Dispose(true);
            // Runs after the cleanup so the finalizer, which would call Dispose(false), is not run
            // for an object that is already disposed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Depth-first walk of the whole tree from the root, using an explicit stack in place of
        /// recursion; 1000 is only the starting capacity. A folder qualifies when its full path
        /// ends in "scenery" in any casing, e.g. "...\Addon\Scenery" or "...\MyScenery". Subfolders
        /// are pushed whether or not the folder qualified, so nested scenery folders are reached
        /// too. Popping visits the last-listed subfolder first.
        /// </summary>
        private void SwitchToFixedSeason(eSeasons targetSeason, eSwitchingActions switchingAction)
        {
            Stack<string> scanStack = new Stack<string>(1000);
            scanStack.Push(this._SceneryRootFolder);
            while (scanStack.Count > 0)
            {
                string scanFolder = scanStack.Pop();
                // The per-folder worker catches its own file errors, so these handlers mainly see
                // failures of listing subfolders. A folder whose listing fails is logged and
                // flagged, and its subtree is skipped, while the walk continues with what remains
                // on the stack.
                try
                {
                    if (scanFolder.EndsWith("scenery", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.SwitchVELVETIASeasonalSceneryBGLs(targetSeason, scanFolder, switchingAction);
                    }
                    string[] subFolders = Directory.GetDirectories(scanFolder);
                    foreach (string subFolder in subFolders)
                    {
                        scanStack.Push(subFolder);
                    }
                }
                catch (UnauthorizedAccessException exc)
                {
                    this.AddActivityLogEntry("Scenery folder scan error: UnauthorizedAccessException in: " + scanFolder);
                    this.AddActivityLogEntry("Scenery folder scan error: Details: " + exc.Message);
                    this._SceneryProcessingErrors.FolderAccessError = true;
                    continue;
                }
                catch (DirectoryNotFoundException exc)
                {
                    this.AddActivityLogEntry("Scenery folder not found: DirectoryNotFoundException: " + scanFolder);
                    this.AddActivityLogEntry("Scenery folder scan error: Details: " + exc.Message);
                    this._SceneryProcessingErrors.FolderNotFound = true;
                    continue;
                }
            }
       }

       /// <summary>
       /// Same stack walk and folder test as SwitchToFixedSeason. Each qualifying folder is
       /// switched once, to the season its own map gives for the date, or to the fallback season.
       /// </summary>
       private void SwitchToMappedSeason(DateTime calendarDate, eSeasons DefaultSeasonIfMapIsMissingOrInvalid)
       {
           Stack<string> scanStack = new Stack<string>(1000);
           scanStack.Push(this._SceneryRootFolder);
           while (scanStack.Count > 0)
           {
               string scanFolder = scanStack.Pop();
               try
               {

                   if (scanFolder.EndsWith("scenery", StringComparison.InvariantCultureIgnoreCase))
                   {
                       this.SwitchToMappedSeasonInFolder(scanFolder, calendarDate, DefaultSeasonIfMapIsMissingOrInvalid);
                   }
                   string[] subFolders = Directory.GetDirectories(scanFolder);
                   foreach (string subFolder in subFolders)
                   {
                       scanStack.Push(subFolder);
                   }
               }
               catch (UnauthorizedAccessException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: UnauthorizedAccessException in: " + scanFolder);
                   this.AddActivityLogEntry("Scenery folder scan error: Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderAccessError = true;
                   continue;
               }
               catch (DirectoryNotFoundException exc)
               {
                   this.AddActivityLogEntry("Scenery folder not found: DirectoryNotFoundException: " + scanFolder);
                   this.AddActivityLogEntry("Scenery folder scan error: Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderNotFound = true;
                   continue;
               }
           }
       }

       /// <summary>
       /// Folders with no seasonal BGL of any season are left alone, even when they hold a map. For
       /// seasonal folders the number of *seasonmap.xml files decides the case: exactly one is
       /// read, none gets the fallback season, and more than one matches no branch, so those BGLs
       /// are not renamed.
       /// </summary>
       private void SwitchToMappedSeasonInFolder(string sceneryFolder, DateTime calendarDate, eSeasons DefaultSeasonIfMapIsMissingOrInvalid)
       {
           eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                       eSeasons.HardWinter,
                                                       eSeasons.Spring,
                                                       eSeasons.Summer,
                                                       eSeasons.Fall,
                                                       eSeasons.NoSeason };
           // Same presence test as VELVETIASeasonalSceneryFoundInFolder: the first season whose
           // template matches any .bgl or .off file marks the folder as seasonal.
           bool seasonalSceneryFound = false;
           foreach (eSeasons season in seasonsArray)
           {
               if (Directory.GetFiles(sceneryFolder, GetBGLFilenameTemplate(season)).GetLength(0) > 0)
               {
                   seasonalSceneryFound = true;
                   break;  // season only present in single instance so we can stop testing now
               }
           }

           // Handling of missing or invalid season maps:
           //     If a season map is missing, is invalid or corrupt, the supplied default season is applied.

           if (seasonalSceneryFound)
           {
               // Any file name ending in seasonmap.xml counts, e.g. "Area_SeasonMap.xml".
               string[] seasonMapFiles = Directory.GetFiles(sceneryFolder, "*seasonmap.xml");
               if (seasonMapFiles.GetLength(0) == 1)    // Check that we have the expected season map and not multiple season maps in scenery folder
               {
                   // Validation runs with log lines suppressed. The map is then parsed again for
                   // each of the six seasons inside the loop, each time with the same file and
                   // date. Example: with jul mapped to summer and a July date, the Summer BGLs are
                   // activated and the other five sets deactivated.
                   if (this.SeasonMapIsValid(seasonMapFiles[0], true))
                   {
                       foreach (eSeasons season in seasonsArray)
                       {
                           if (season == this.SeasonFromScenerySeasonMap(seasonMapFiles[0], calendarDate, DefaultSeasonIfMapIsMissingOrInvalid))
                           {
                               this.SwitchVELVETIASeasonalSceneryBGLs(season, sceneryFolder, eSwitchingActions.Activate);
                           }
                           else
                           {
                               this.SwitchVELVETIASeasonalSceneryBGLs(season, sceneryFolder, eSwitchingActions.Deactivate);
                           }
                       }
                   }
                   else    // Map is invalid, corrupt, or key XML elements and values are missing.
                   {
                       // Fallback for a map that fails validation. It mirrors the missing-map
                       // branch below except for the flag it sets.
                       this._SceneryProcessingErrors.InvalidSeasonMapsDetected = true;
                       foreach (eSeasons season in seasonsArray)
                       {
                           if (season == DefaultSeasonIfMapIsMissingOrInvalid)
                           {
                               this.SwitchVELVETIASeasonalSceneryBGLs(season, sceneryFolder, eSwitchingActions.Activate);
                           }
                           else
                           {
                               this.SwitchVELVETIASeasonalSceneryBGLs(season, sceneryFolder, eSwitchingActions.Deactivate);
                           }
                       }
                   }
               }
               else if (seasonMapFiles.GetLength(0) == 0)   // Map is non-existent
               {
                   // The status logic of the date-based switch does not consult this flag. It is
                   // left for callers reading SceneryProcessingErrors.
                   this._SceneryProcessingErrors.MissingSeasonMapsDetected = true;
                   foreach (eSeasons season in seasonsArray)
                   {
                       if (season == DefaultSeasonIfMapIsMissingOrInvalid)
                       {
                           this.SwitchVELVETIASeasonalSceneryBGLs(season, sceneryFolder, eSwitchingActions.Activate);
                       }
                       else
                       {
                           this.SwitchVELVETIASeasonalSceneryBGLs(season, sceneryFolder, eSwitchingActions.Deactivate);
                       }
                   }
               }
           }
       }

       /// <summary>
       /// Streams through the map with XmlTextReader and stops at the first &lt;month&gt; element
       /// whose name matches the date's three-letter month in any casing. Example: for 15 July the
       /// target is "jul", so &lt;month name="Jul" season="Summer"/&gt; yields Summer. If no
       /// element matches, the fallback passed in is returned unchanged.
       /// </summary>
       private eSeasons SeasonFromScenerySeasonMap(string seasonMapFile, DateTime calendarDate, eSeasons DefaultSeasonIfMapIsInvalid)
       {
           string calendarMonthName = string.Empty;
           string monthSeasonMapping = string.Empty;
           eSeasons nextSeason = DefaultSeasonIfMapIsInvalid;

           // The file is opened before the try, so a failure to open it is not handled by the
           // catch below. The finally block only closes a reader that was actually created.
           StreamReader xmlFsReader = new StreamReader(seasonMapFile, Encoding.UTF8);

           try
           {
               //  Determine which scenery season map month/season mapping element contains the calendar month matching the calendar date
               string month = MonthShortName(calendarDate);
               XmlTextReader mapReader = new XmlTextReader(xmlFsReader);
               // A null resolver stops the reader from fetching external DTDs or entities
               // referenced by the map.
               mapReader.XmlResolver = null;
               while (mapReader.Read())
               {
                   // The single & evaluates both operands. The element name is compared
                   // case-insensitively, so <Month> and <MONTH> both count.
                   if (mapReader.IsStartElement() & (mapReader.Name.Equals("month", StringComparison.InvariantCultureIgnoreCase)))
                   {
                       calendarMonthName = mapReader.GetAttribute("name");
                       // Only the exact spellings name and Name are tried. Any other casing, such
                       // as NAME, counts as missing and ends the scan through the throw below.
                       if (calendarMonthName == null) calendarMonthName = mapReader.GetAttribute("Name");
                       if (calendarMonthName != null)
                       {
                           if (calendarMonthName.Equals(month, StringComparison.InvariantCultureIgnoreCase))
                           {
                               monthSeasonMapping = mapReader.GetAttribute("season");
                               if (monthSeasonMapping == null) monthSeasonMapping = mapReader.GetAttribute("Season");
                               if (monthSeasonMapping != null)
                               {
                                   nextSeason = this.SeasonStringToValue(monthSeasonMapping);
                                   // SeasonStringToValue returns NoSeason for any text it does not
                                   // know. An unknown season therefore falls back to the default
                                   // rather than activating the no-season BGLs.
                                   if (nextSeason != eSeasons.NoSeason)
                                   {
                                       // All's well with the SeasonMap
                                       break;
                                   }
                                   else
                                   {
                                       // Season map not valid
                                       nextSeason = DefaultSeasonIfMapIsInvalid;
                                       break;
                                   }
                               }
                               else
                               {
                                   // Season value is not valid
                                   throw new Exception();
                               }
                           }
                           else
                           {
                               // Not the month we're interested in if mapping is valid
                           }
                       }
                       else
                       {
                           // Month name value is not valid
                           throw new Exception();
                       }
                   }
               }

           }

           catch (Exception)
           {
               // Any failure, including the bare exceptions thrown above and XML parse errors,
               // marks the map invalid. nextSeason still holds the fallback here, because every
               // throw happens before the only assignment, which is immediately followed by break.
               this._SceneryProcessingErrors.InvalidSeasonMapsDetected = true;
           }

           finally
           {
               // Closing the StreamReader also closes its underlying file stream, so the map file
               // is released even when parsing failed.
               xmlFsReader.Close();
           }

           return nextSeason;
       }

       /// <summary>
       /// Renames one season's BGLs in one folder according to the action and returns true when the
       /// template matched any file. Both .bgl and .off files match, so the list can hold both
       /// states of one file, and the branches reduce either order to a single file. Example for
       /// Activate with A.off and A.bgl present: if .off comes first it is copied over .bgl and the
       /// .bgl entry then deletes the .off. If .bgl comes first, the .off is deleted and the later
       /// .off entry fails File.Exists.
       /// </summary>
       private bool SwitchVELVETIASeasonalSceneryBGLs(eSeasons targetSeason, string sceneryFolder, eSwitchingActions switchingAction)
       {
            bool seasonalSceneryFound = false;

            try
            {
                string currentFile = string.Empty;

                string[] seasonalScenariesHereFlat = Directory.GetFiles(sceneryFolder, GetBGLFilenameTemplate(targetSeason));
                if (seasonalScenariesHereFlat.Length > 0)
                {
                    seasonalSceneryFound = true;

                    foreach (string scenaryFilePath in seasonalScenariesHereFlat)
                    {
                        switch (switchingAction)
                        {
                            case eSwitchingActions.Activate:
                                {
                                    // An inactive file is renamed to .bgl when no active twin
                                    // exists. State and existence are checked again because an
                                    // earlier iteration of this loop may already have renamed or
                                    // deleted this file.
                                    if (this.BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Inactive)
                                    {
                                        currentFile = this.ToBGLFile(scenaryFilePath, eBGLSwitchedStates.Active);
                                        if (BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Inactive & File.Exists(scenaryFilePath) & !File.Exists(currentFile))
                                        {
                                            File.Move(scenaryFilePath, currentFile);
                                        }
                                        else if (BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Inactive & File.Exists(scenaryFilePath) & File.Exists(currentFile))
                                        {
                                            // The overwrite copy keeps the .off file. Both states
                                            // exist until the list's .bgl entry is processed and
                                            // deletes the .off.
                                            File.Copy(scenaryFilePath, currentFile, true);
                                        }
                                        else
                                        {
                                            // we cannot determine inital activiation state so we cannot proceed
                                        }
                                    }
                                    else if (this.BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Active)
                                    {
                                        // BGL is already active so remove any inactive duplicate
                                        currentFile = this.ToBGLFile(scenaryFilePath, eBGLSwitchedStates.Inactive);
                                        // Active file with a leftover .off twin: the twin is
                                        // deleted so only the active state remains.
                                        if (File.Exists(scenaryFilePath) & File.Exists(currentFile))
                                        {
                                            File.Delete(currentFile);
                                        }
                                    }
                                    else
                                    {
                                        // Scenery state is indeterminate or may not be VELVETIA seasonal scenery, so skip rest of the loop
                                        continue;
                                    }
                                    // Both this break and the continue above move on to the next
                                    // file; continue only skips the rest of the switch.
                                    break;
                                }
                            case eSwitchingActions.Deactivate:
                                {
                                    // Mirror of Activate with the states swapped: active files are
                                    // renamed to .off, and an inactive file with an active twin
                                    // has that twin deleted.
                                    if (this.BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Active)
                                    {
                                        currentFile = this.ToBGLFile(scenaryFilePath, eBGLSwitchedStates.Inactive);
                                        // Rechecked for the same reason as in Activate: an earlier
                                        // file in this list may have removed or renamed this one.
                                        if (BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Active & File.Exists(scenaryFilePath) & !File.Exists(currentFile))
                                        {
                                            File.Move(scenaryFilePath, currentFile);
                                        }
                                        else if (BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Active & File.Exists(scenaryFilePath) & File.Exists(currentFile))
                                        {
                                            File.Copy(scenaryFilePath, currentFile, true);
                                        }
                                        else
                                        {
                                            // we cannot determine inital activiation state so we cannot proceed
                                        }
                                    }
                                    else if (this.BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Inactive)
                                    {
                                        // BGL is already inactive so remove any active duplicate
                                        currentFile = this.ToBGLFile(scenaryFilePath, eBGLSwitchedStates.Active);
                                        if (File.Exists(scenaryFilePath) & File.Exists(currentFile))
                                        {
                                            File.Delete(currentFile);
                                        }
                                    }
                                    else
                                    {
                                        // Scenery state is indeterminate or may not be VELVETIA seasonal scenery, so skip rest of the loop
                                        continue;
                                    }
                                    break;
                                }
                            case eSwitchingActions.VerifyNoDuplicates:
                                {
                                    // Read-only pass that changes no file: it computes the twin
                                    // name in the opposite state and flags the folder when both
                                    // names exist.
                                    if (this.BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Active)
                                    {
                                        currentFile = this.ToBGLFile(scenaryFilePath, eBGLSwitchedStates.Inactive);
                                    }
                                    else if (this.BGLSwitchedState(scenaryFilePath) == eBGLSwitchedStates.Inactive)
                                    {
                                        currentFile = this.ToBGLFile(scenaryFilePath, eBGLSwitchedStates.Active);
                                    }
                                    // See whether both states exist concurrently
                                    if (File.Exists(scenaryFilePath) & File.Exists(currentFile))
                                    {
                                        this.AddActivityLogEntry("Duplicate seasonal scenery BGL found in folder: " + sceneryFolder);
                                        this.AddActivityLogEntry("Duplicate files: " + FilenameFromFilepath(scenaryFilePath) + ", " + FilenameFromFilepath(currentFile));
                                        this._SceneryProcessingErrors.DuplicateSeasonBGLsDetected = true;
                                    }
                                    // Goes straight to the next file; this action has no other
                                    // work per file.
                                    continue;
                                }
                        }
                    }
                }
                else
                {
                    // VELVETIA seasonal scenery BGLs are not present in this folder but could be in sub-folders
                }
            }

            catch (UnauthorizedAccessException exc)
            {
                this.AddActivityLogEntry("Scenery file access error: UnauthorizedAccessException - Details: " + exc.Message);
                // An exception ends processing of this season in this folder. Files already
                // renamed stay renamed and the rest of the list is skipped, while the surrounding
                // tree walk continues with other folders.
                this._SceneryProcessingErrors.FileAccessError = true;
            }
            catch (FileNotFoundException exc)
            {
                this.AddActivityLogEntry("Scenery file scan error: Details: " + exc.Message);
                this._SceneryProcessingErrors.FileNotFound = true;
            }
            catch (DirectoryNotFoundException exc)
            {
                this.AddActivityLogEntry("Scenery file scan error: DirectoryNotFoundException - Details: " + exc.Message);
                this._SceneryProcessingErrors.FolderNotFound = true;
            }
            catch (IOException exc)
            {
                this.AddActivityLogEntry("Scenery file I/O error: IOException - Details: " + exc.Message);
                this._SceneryProcessingErrors.FileIOError = true;
            }

            // True whenever the template matched at least one file, whether or not any rename
            // happened.
            return seasonalSceneryFound;
       }

       /// <summary>
       /// Stops the whole walk at the first qualifying folder that holds any seasonal BGL, so later
       /// folders are never visited and their errors are never seen. The error flags cleared below
       /// therefore describe only the part of the tree actually walked.
       /// </summary>
       private bool VELVETIASeasonalSceneryFound()
       {
           bool seasonalSceneryFound = false;
           // Written as the negation of the local so the two stay in step: true before the scan
           // and false after a hit.
           this._SceneryProcessingErrors.NoVELVETIASeasonalSceneryFound = !seasonalSceneryFound;
           this._SceneryProcessingErrors.FolderAccessError = false;
           this._SceneryProcessingErrors.FolderNotFound = false;
           this._SceneryProcessingErrors.FileAccessError = false;
           this._SceneryProcessingErrors.FileNotFound = false;
           this._SceneryProcessingErrors.FileIOError = false;

           Stack<string> scanStack = new Stack<string>(1000);
           scanStack.Push(this._SceneryRootFolder);
           while (scanStack.Count > 0)
           {
               string scanFolder = scanStack.Pop();
               try
               {
                   if (scanFolder.EndsWith("scenery", StringComparison.InvariantCultureIgnoreCase) && this.VELVETIASeasonalSceneryFoundInFolder(scanFolder))
                   {
                       seasonalSceneryFound = true;
                       this._SceneryProcessingErrors.NoVELVETIASeasonalSceneryFound = !seasonalSceneryFound;
                       // Leaves the while loop itself, ending the walk rather than just this
                       // folder.
                       break;
                   }
                   string[] subFolders = Directory.GetDirectories(scanFolder);
                   foreach (string subFolder in subFolders)
                   {
                       scanStack.Push(subFolder);
                   }
               }
               catch (UnauthorizedAccessException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: UnauthorizedAccessException - Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderAccessError = true;
                   continue;
               }
               catch (DirectoryNotFoundException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: DirectoryNotFoundException - Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderNotFound = true;
                   continue;
               }
           }

           return seasonalSceneryFound;
       }

       /// <summary>
       /// Checks the seasons in list order and returns true at the first season whose template
       /// matches any file, active or inactive. File-level errors are logged and flagged and give
       /// false for this folder.
       /// </summary>
       private bool VELVETIASeasonalSceneryFoundInFolder(string sceneryFolder)
       {
           bool seasonalSceneryFound = false;
           try
           {
               eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                          eSeasons.HardWinter,
                                                          eSeasons.Spring,
                                                          eSeasons.Summer,
                                                          eSeasons.Fall,
                                                          eSeasons.NoSeason };
               foreach (eSeasons season in seasonsArray)
               { 
                   if (Directory.GetFiles(sceneryFolder, GetBGLFilenameTemplate(season)).GetLength(0) > 0)
                   {
                       seasonalSceneryFound = true;
                       break;  // season only present in single instance so we can stop testing now
                   }
               }

           }

           catch (UnauthorizedAccessException exc)
           {
               this.AddActivityLogEntry("Scenery file access error: UnauthorizedAccessException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileAccessError = true;
           }
           catch (FileNotFoundException exc)
           {
               this.AddActivityLogEntry("Scenery file scan error: FileNotFoundException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileNotFound = true;
           }
           catch (IOException exc)
           {
               this.AddActivityLogEntry("Scenery file I/O error: IOException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileIOError = true;
           }

           return seasonalSceneryFound;
       }

       /// <summary>
       /// Probes process names on every call. Both checks always run, so when both simulators are
       /// running the second assignment wins: eSimulators.P3D is returned and both warnings are
       /// logged.
       /// </summary>
       private eSimulators ActiveSim()
        {
           this._ActiveSim = eSimulators.None;
           this._SceneryProcessingErrors.SimulatorIsRunning = false;

           // GetProcessesByName compares against the process name without its ".exe" extension.
           if (Process.GetProcessesByName("fsx").Length > 0)
           {
               this.AddActivityLogEntry("Warning: FSX was detected in the running state");
               this._ActiveSim = eSimulators.FSX;
               this._SceneryProcessingErrors.SimulatorIsRunning = true;
           }

           if (Process.GetProcessesByName("prepar3d").Length > 0)
           {
               this.AddActivityLogEntry("Warning: P3D was detected in the running state");
               this._ActiveSim = eSimulators.P3D;
               this._SceneryProcessingErrors.SimulatorIsRunning = true;
           }

           return this._ActiveSim;
       }

       /// <summary>
       /// Unlike the scenery search, this walk does not stop at the first hit. Every qualifying
       /// folder is checked, so every locked BGL in the tree is logged before the result is
       /// returned.
       /// </summary>
       private bool VELVETIASceneryBGLsInUse()
       {
           bool seasonalFilesAreLocked = false;
           this._SceneryProcessingErrors.VELVETIASceneryBGLsInUse = false;
           this._SceneryProcessingErrors.FolderAccessError = false;
           this._SceneryProcessingErrors.FolderNotFound = false;
           this._SceneryProcessingErrors.FileAccessError = false;
           this._SceneryProcessingErrors.FileIOError = false;

           Stack<string> scanStack = new Stack<string>(1000);
           scanStack.Push(this._SceneryRootFolder);
           while (scanStack.Count > 0)
           {
               string scanFolder = scanStack.Pop();
               try
               {
                   // With &&, only folders whose path ends in "scenery" are probed; subfolders are
                   // still pushed in every case.
                   if (scanFolder.EndsWith("scenery", StringComparison.InvariantCultureIgnoreCase) && this.BGLsInUseInFolder(scanFolder))
                   {
                       this._SceneryProcessingErrors.VELVETIASceneryBGLsInUse = true;
                       seasonalFilesAreLocked = true;
                   }
                   string[] subFolders = Directory.GetDirectories(scanFolder);
                   foreach (string subFolder in subFolders)
                   {
                       scanStack.Push(subFolder);
                   }
               }
               catch (UnauthorizedAccessException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: UnauthorizedAccessException - Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderAccessError = true;
                   continue;
               }
               catch (DirectoryNotFoundException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: DirectoryNotFoundException - Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderNotFound = true;
                   continue;
               }
           }

           return seasonalFilesAreLocked;
       }

       /// <summary>
       /// Tests every BGL of every season, active or inactive, by opening it for reading with
       /// FileShare.None; the open fails while any other handle is open on the file. Nothing is
       /// read, and the stream is closed in finally. Listing errors from GetFiles are not caught
       /// here and reach the walk in VELVETIASceneryBGLsInUse.
       /// </summary>
       private bool BGLsInUseInFolder(string sceneryFolder)
       {
           bool FileLocked = false;
           eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                       eSeasons.HardWinter,
                                                       eSeasons.Spring,
                                                       eSeasons.Summer,
                                                       eSeasons.Fall,
                                                       eSeasons.NoSeason };
           foreach (eSeasons season in seasonsArray)
           {
               string[] sceneryfiles = Directory.GetFiles(sceneryFolder, GetBGLFilenameTemplate(season));
               FileStream fs = null;
               foreach (string file in sceneryfiles)
               {
                   FileInfo fileInfo = new FileInfo(file);
                   try
                   {
                       fs = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                   }
                   catch (IOException)  // File is locked
                   {
                       // IOException also covers other failures, such as a file removed between
                       // listing and opening; all of them are treated as locked.
                       FileLocked = true;
                       this.AddActivityLogEntry("Locked files found in folder " + sceneryFolder);
                       this.AddActivityLogEntry("Seasonal scenery BGL may be in use by another process and cannot be accessed: " + fileInfo.Name);
                   }
                   catch (UnauthorizedAccessException)  // File is locked
                   {
                       // Denied access is treated the same way as a lock, so it also makes the
                       // folder count as in use.
                       FileLocked = true;
                       this.AddActivityLogEntry("Locked files found in folder " + sceneryFolder);
                       this.AddActivityLogEntry("Access to seasonal scenery BGL has been denied (file may be in use): " + fileInfo.Name);
                   }
                   finally
                   {
                       if (fs != null)
                       {
                           fs.Close();
                       }
                   }
               }
           }

           return FileLocked;
       }

       /// <summary>
       /// Walks the whole tree without stopping at the first hit, so every consolidated folder is
       /// logged. The result is the OR over all folders.
       /// </summary>
       private bool ConsolidatedSceneryFound()
       {
           bool consolidatedSceneryFound = false;
           this._SceneryProcessingErrors.ConsolidatedSceneryDetected = false;
           this._SceneryProcessingErrors.FolderAccessError = false;
           this._SceneryProcessingErrors.FolderNotFound = false;
           this._SceneryProcessingErrors.FileAccessError = false;
           this._SceneryProcessingErrors.FileNotFound = false;
           this._SceneryProcessingErrors.FileIOError = false;

           Stack<string> scanStack = new Stack<string>(1000);
           scanStack.Push(this._SceneryRootFolder);
           while (scanStack.Count > 0)
           {
               string scanFolder = scanStack.Pop();
               try
               {
                   if (scanFolder.EndsWith("scenery", StringComparison.InvariantCultureIgnoreCase) && this.ConsolidatedSceneryPresentInFolder(scanFolder))
                   {
                       this._SceneryProcessingErrors.ConsolidatedSceneryDetected = true;
                       consolidatedSceneryFound = true;
                   }
                   string[] subFolders = Directory.GetDirectories(scanFolder);
                   foreach (string subFolder in subFolders)
                   {
                       scanStack.Push(subFolder);
                   }
               }
               catch (UnauthorizedAccessException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: UnauthorizedAccessException - Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderAccessError = true;
                   continue;
               }
               catch (DirectoryNotFoundException exc)
               {
                   this.AddActivityLogEntry("Scenery folder scan error: DirectoryNotFoundException - Details: " + exc.Message);
                   this._SceneryProcessingErrors.FolderNotFound = true;
                   continue;
               }
           }

           return consolidatedSceneryFound;
       }

       /// <summary>
       /// A folder counts as consolidated when it holds seasonal BGLs and more than one
       /// *seasonmap.xml. For the log, the map names are joined: two maps A_SeasonMap.xml and
       /// B_SeasonMap.xml give "(Consolidated scenery season map files: A_SeasonMap.xml;
       /// B_SeasonMap.xml)".
       /// </summary>
       private bool ConsolidatedSceneryPresentInFolder(string sceneryFolder)
       {
           bool consolidatedSceneryFound = false;
           try
           {
               eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                          eSeasons.HardWinter,
                                                          eSeasons.Spring,
                                                          eSeasons.Summer,
                                                          eSeasons.Fall,
                                                          eSeasons.NoSeason };
               bool seasonalSceneryFound = false;
               foreach (eSeasons season in seasonsArray)
               {
                   if (Directory.GetFiles(sceneryFolder, GetBGLFilenameTemplate(season)).GetLength(0) > 0)
                   {
                       seasonalSceneryFound = true;
                       break;  // season only present in single instance so we can stop testing now
                   }
               }

               if (seasonalSceneryFound)
               {
                   // Check that we have the expected season map.
                   string[] seasonMapFiles = Directory.GetFiles(sceneryFolder, "*seasonmap.xml");
                   if (seasonMapFiles.GetLength(0) > 1)
                   {
                       // Multiple season maps but one Scenery BGL
                       this.AddActivityLogEntry("Consolidated scenery detected in folder: " + sceneryFolder);
                       string seasonMaps = "(Consolidated scenery season map files: ";
                       int mapCount = 0;
                       foreach (string seasonMapFile in seasonMapFiles)
                       {
                           FileInfo fileInfo = new FileInfo(seasonMapFile);
                           mapCount++;
                           // The counter places the "; " separator before every name except the
                           // first.
                           if (mapCount > 1)
                           {
                               seasonMaps = seasonMaps + "; " + fileInfo.Name;
                           }
                           else
                           {
                               seasonMaps = seasonMaps + fileInfo.Name;
                           }
                       }
                       this.AddActivityLogEntry(seasonMaps + ")");
                       consolidatedSceneryFound = true;
                   }
               }
           }

           catch (UnauthorizedAccessException exc)
           {
               this.AddActivityLogEntry("Scenery file access error: UnauthorizedAccessException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileAccessError = true;
           }
           catch (FileNotFoundException exc)
           {
               this.AddActivityLogEntry("Scenery file scan error: FileNotFoundException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileNotFound = true;
           }
           catch (IOException exc)
           {
               this.AddActivityLogEntry("Scenery file I/O error: IOException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileIOError = true;
           }

           return consolidatedSceneryFound;
       }

       /// <summary>
       /// Clears the three map flags and all five folder and file flags, then walks the whole tree.
       /// The result is true when any qualifying folder reports a map problem.
       /// </summary>
       private bool SeasonMapsProblemDetected(DateTime FlightDate, bool skipUnnecessarySeasonMapsCheck, bool suppressLogEntries)
       {
           bool mapsProblemDetected = false;
           this._SceneryProcessingErrors.MissingSeasonMapsDetected = false;
           this._SceneryProcessingErrors.InvalidSeasonMapsDetected = false;
           this._SceneryProcessingErrors.UnnecessarySeasonMapsDetected = false;
           this._SceneryProcessingErrors.FolderAccessError = false;
           this._SceneryProcessingErrors.FolderNotFound = false;
           this._SceneryProcessingErrors.FileAccessError = false;
           this._SceneryProcessingErrors.FileNotFound = false;
           this._SceneryProcessingErrors.FileIOError = false;

            Stack<string> scanStack = new Stack<string>(1000);
            scanStack.Push(this._SceneryRootFolder);
            while (scanStack.Count > 0)
            {
                string scanFolder = scanStack.Pop();
                try
                {
                    // The folder check runs only for paths ending in "scenery"; subfolders are
                    // pushed whether or not it ran.
                    if (scanFolder.EndsWith("scenery", StringComparison.InvariantCultureIgnoreCase) && this.SeasonMapProblemDetectedInFolder(scanFolder, FlightDate, skipUnnecessarySeasonMapsCheck, suppressLogEntries))
                    {
                        mapsProblemDetected = true;
                    }
                    string[] subFolders = Directory.GetDirectories(scanFolder);
                    foreach (string subFolder in subFolders)
                    {
                        scanStack.Push(subFolder);
                    }
                }
                catch (UnauthorizedAccessException exc)
                {
                    this.AddActivityLogEntry("Scenery folder scan error: UnauthorizedAccessException - Details: " + exc.Message);
                    this._SceneryProcessingErrors.FolderAccessError = true;
                    continue;
                }
                catch (DirectoryNotFoundException exc)
                {
                    this.AddActivityLogEntry("Scenery folder scan error: DirectoryNotFoundException - Details: " + exc.Message);
                    this._SceneryProcessingErrors.FolderNotFound = true;
                    continue;
                }
            }

           return mapsProblemDetected;
       }

       /// <summary>
       /// Three problem cases. A seasonal folder with no map is missing. A seasonal folder with
       /// maps has each map validated, so a folder with several maps is checked map by map. A
       /// non-seasonal folder with maps is unnecessary, unless skipUnnecessarySeasonMapsCheck is
       /// true. A non-seasonal folder without maps is no problem.
       /// </summary>
       private bool SeasonMapProblemDetectedInFolder(string sceneryFolder, DateTime FlightDate, bool skipUnnecessarySeasonMapsCheck, bool suppressLogEntries)
       {
           bool mapProblemDetectedInFolder = false;
           try
           {
               string[] seasonMapFiles = Directory.GetFiles(sceneryFolder, "*seasonmap.xml");
               eSeasons[] seasonsArray = new eSeasons[] { eSeasons.Winter,
                                                          eSeasons.HardWinter,
                                                          eSeasons.Spring,
                                                          eSeasons.Summer,
                                                          eSeasons.Fall,
                                                          eSeasons.NoSeason };
               bool seasonalSceneryFound = false;
               foreach (eSeasons season in seasonsArray)
               {
                   if (Directory.GetFiles(sceneryFolder, GetBGLFilenameTemplate(season)).GetLength(0) > 0)
                   {
                       seasonalSceneryFound = true;
                       break;  // no need to continue testing as season maps only apply to folders with VELVETIA seasonal scenery
                   }
               }

               if (seasonalSceneryFound)
               {
                   if (seasonMapFiles.GetLength(0) == 0)
                   {
                       // suppressLogEntries only hides the map messages; file scan errors below
                       // are still logged.
                       if (!suppressLogEntries)
                       {
                           this.AddActivityLogEntry("Seasonal scenery is missing a season map ('xxxxx_SeasonMap.xml') in folder: " + sceneryFolder);
                       }
                       this._SceneryProcessingErrors.MissingSeasonMapsDetected = true;
                       mapProblemDetectedInFolder = true;
                   }
                   else if (seasonMapFiles.GetLength(0) > 0)
                   {
                       foreach (string seasonMapFile in seasonMapFiles)
                       {
                           // Every map is validated even after one fails, so each invalid map gets
                           // its own log line when logging is on.
                           if (!this.SeasonMapIsValid(seasonMapFile, suppressLogEntries))
                           {
                               this._SceneryProcessingErrors.InvalidSeasonMapsDetected = true;
                               mapProblemDetectedInFolder = true;
                           }
                       }
                   }
               }
               else
               {
                   if (!skipUnnecessarySeasonMapsCheck)
                   {
                       if (seasonMapFiles.GetLength(0) > 0)
                       {
                           if (!suppressLogEntries)
                           {
                               this.AddActivityLogEntry("Season map ('xxxxx_SeasonMap.xml') is present in non-seasonal scenery folder: " + sceneryFolder);
                           }
                           this._SceneryProcessingErrors.UnnecessarySeasonMapsDetected = true;
                           mapProblemDetectedInFolder = true;
                       }
                   }
               }
           }

           catch (UnauthorizedAccessException exc)
           {
               this.AddActivityLogEntry("Scenery file access error: UnauthorizedAccessException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileAccessError = true;
           }
           catch (FileNotFoundException exc)
           {
               this.AddActivityLogEntry("Scenery file scan error: FileNotFoundException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileNotFound = true;
           }
           catch (IOException exc)
           {
               this.AddActivityLogEntry("Scenery file I/O error: IOException - Details: " + exc.Message);
               this._SceneryProcessingErrors.FileIOError = true;
           }

           return mapProblemDetectedInFolder;
       }

       /// <summary>
       /// A map is valid when it parses as XML and every &lt;month&gt; element (element name in any
       /// casing) carries name/Name and season/Season. The name must be one of the twelve
       /// three-letter month abbreviations in any casing, the season must be one
       /// SeasonStringToValue knows, and exactly twelve &lt;month&gt; elements must exist. The
       /// first broken rule throws, the catch logs it unless suppressed, and false is returned.
       /// </summary>
       private bool SeasonMapIsValid(string seasonMapFile, bool suppressLogEntries)
       {
           bool seasonMapProblemFound = false;
           string tmpMonthValue = string.Empty;
           string tmpSeasonValue = string.Empty;
           int monthCount = 0;
           bool monthValid;
           // Names must match these exactly, ignoring case: "January" or "sept" fail, while "JAN"
           // passes.
           string[] validMonths = new string[] { "jan",
                       "feb",
                       "mar",
                       "apr",
                       "may",
                       "jun",
                       "jul",
                       "aug",
                       "sep",
                       "oct",
                       "nov",
                       "dec" };

           StreamReader xmlFsReader = new StreamReader(seasonMapFile, Encoding.UTF8);

            try
            {
                XmlTextReader mapReader = new XmlTextReader(xmlFsReader);
                mapReader.XmlResolver = null;
                while (mapReader.Read())
                {
                    // Verify structure of map
                    if (mapReader.IsStartElement() & (mapReader.Name.Equals("month", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // The count goes up before the attribute checks; an element that fails
                        // them throws anyway, so only passing elements reach the final count.
                        monthCount++;  // verify 12 instances of accepted month values are present in the map

                        tmpMonthValue = mapReader.GetAttribute("name");
                        if (tmpMonthValue == null) tmpMonthValue = mapReader.GetAttribute("Name");
                        if (tmpMonthValue != null)
                        {
                            tmpSeasonValue = mapReader.GetAttribute("season");
                            if (tmpSeasonValue == null) tmpSeasonValue = mapReader.GetAttribute("Season");
                            if (tmpSeasonValue != null)
                            {
                                monthValid = false;
                                foreach (string month in validMonths)
                                {
                                    if (tmpMonthValue.Equals(month, StringComparison.InvariantCultureIgnoreCase)) { monthValid = true; break; }
                                }
                                if (!monthValid)
                                {
                                    // Each message ends with ": " because the catch appends the
                                    // map's file path to it.
                                    throw new ApplicationException("Season map month value '" + tmpMonthValue + "' is invalid: ");
                                }
                                else if (SeasonStringToValue(tmpSeasonValue) == eSeasons.NoSeason)
                                {
                                    // "noseason" and "hard winter" both land here, because
                                    // SeasonStringToValue has no case for them.
                                    throw new ApplicationException("Season map season value '" + tmpSeasonValue + "' is invalid: ");
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Attribute 'season' is missing or mispelled in season map xml element <month>: ");
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Attribute 'name' is missing or mispelled in season map xml element <month>: ");
                        }

                    }
                }
                // Checked only after the whole document has been read. A map with 11 or 13 <month>
                // elements fails here.
                if (monthCount != 12)
                {
                    throw new ApplicationException("Season map is missing one or more months: ");
                }



            }

            catch (XmlException exc)
            {
                // Parse errors from XmlTextReader arrive as XmlException and are logged with the
                // parser's own message.
                if (!suppressLogEntries)
                {
                    this.AddActivityLogEntry("Unable to read season map - file is corrupted or contains invalid xml element(s): " + seasonMapFile + " (Exception: " + exc.Message + ")");
                }
                seasonMapProblemFound = true;
            }

            catch (FormatException exc)
            {
                if (!suppressLogEntries)
                {
                    this.AddActivityLogEntry("Unable to read season map - file contains invalid value(s): " + seasonMapFile + " (Exception: " + exc.Message + ")");
                }
                seasonMapProblemFound = true;
            }

            catch (ApplicationException exc)
            {
                if (!suppressLogEntries)
                {
                    this.AddActivityLogEntry(exc.Message + seasonMapFile);
                }
                seasonMapProblemFound = true;
            }

            catch (Exception exc)
            {
                // Catch-all for any other reading error, so once the file is open the method
                // reports false instead of throwing.
                if (!suppressLogEntries)
                {
                    this.AddActivityLogEntry("Unable to read season map - an error occurred reading season map file: " + seasonMapFile + " (Exception: " + exc.Message + ")");
                }
                seasonMapProblemFound = true;
            }

            finally
            {
                // Runs on every path after the file was opened, releasing the map file whether or
                // not it was valid.
                xmlFsReader.Close();
            }

           // The local tracks problems, so it is negated to answer "is valid".
           return !seasonMapProblemFound;
       }

       /// <summary>
       /// Each pattern starts with "*", so any prefix is accepted before the
       /// "velvetia_&lt;season&gt;" stem. An unknown enum value returns an empty pattern.
       /// </summary>
       private string GetBGLFilenameTemplate(eSeasons season)
       {
           string filenameTemplate = string.Empty;
           switch (season)
            {
                case eSeasons.Winter:
                    filenameTemplate = "*velvetia_winter.???";
                    break;
                case eSeasons.HardWinter:
                    filenameTemplate = "*velvetia_hardwinter.???";
                    break;
                case eSeasons.Spring:
                    filenameTemplate = "*velvetia_spring.???";
                    break;
                case eSeasons.Summer:
                    filenameTemplate = "*velvetia_summer.???";
                    break;
                case eSeasons.Fall:
                    filenameTemplate = "*velvetia_fall.???";
                    break;
                case eSeasons.NoSeason:
                    filenameTemplate = "*velvetia_noseason.???";
                    break;
            }

            return filenameTemplate;
       }

       private eBGLSwitchedStates BGLSwitchedState(string BGLFilepath)
       {
           eBGLSwitchedStates switchedState = eBGLSwitchedStates.Undefined;
           // The state is read from the three characters after the last dot, so "x.bgl" is Active,
           // "x.off" is Inactive and anything else is Undefined. The "???" templates also return
           // extensions shorter than three characters, such as "x.bg"; these are Undefined too.
           if (BGLFilepath.Substring(BGLFilepath.LastIndexOf(".") + 1).StartsWith("bgl", StringComparison.InvariantCultureIgnoreCase))
           {
               switchedState = eBGLSwitchedStates.Active;
           }
           else if (BGLFilepath.Substring(BGLFilepath.LastIndexOf(".") + 1).StartsWith("off", StringComparison.InvariantCultureIgnoreCase))
           {
               switchedState = eBGLSwitchedStates.Inactive;
           }
           else
           {
               switchedState = eBGLSwitchedStates.Undefined;
           }
           
           return switchedState;
       }

       /// <summary>
       /// Only Active and Inactive are handled; the Undefined state matches neither case and
       /// returns string.Empty.
       /// </summary>
       private string ToBGLFile(string fromBGLFile, eBGLSwitchedStates toSwitchState)
       {
           string toBGLFile = string.Empty;
           switch (toSwitchState)
           {
               case eBGLSwitchedStates.Active:
                   // LastIndexOf finds the last ".off" in any casing; Remove cuts the three
                   // letters after that dot and "bgl" is appended. Example:
                   // "Area_velvetia_fall.off" becomes "Area_velvetia_fall.bgl". Only the extension
                   // changes, so both names stay in the same folder.
                   toBGLFile = fromBGLFile.Remove(fromBGLFile.LastIndexOf(".off", StringComparison.InvariantCultureIgnoreCase) + 1, 3) + "bgl";
                   break;
               case eBGLSwitchedStates.Inactive:
                   // Mirror of the Active case. Example: "Area_velvetia_fall.BGL" becomes
                   // "Area_velvetia_fall.off"; the stem keeps its casing and only the extension is
                   // rewritten.
                   toBGLFile = fromBGLFile.Remove(fromBGLFile.LastIndexOf(".bgl", StringComparison.InvariantCultureIgnoreCase) + 1, 3) + "off";
                   break;
           }

           return toBGLFile;
       }

       /// <summary>
       /// Returns the text after the last backslash. Example: "C:\S\scenery\A_velvetia_fall.bgl"
       /// gives "A_velvetia_fall.bgl"; a path without a backslash gives LastIndexOf -1, start 0,
       /// and so the whole string.
       /// </summary>
       private string FilenameFromFilepath(string filePath)
       {
           return (filePath.Substring(filePath.LastIndexOf(@"\") + 1, filePath.Length - (filePath.LastIndexOf(@"\") + 1)));
       }

       /// <summary>
       /// Produces the lowercase names used only in log messages. NoSeason is wrapped in quotes so
       /// the sentence still reads as a season name.
       /// </summary>
       private string SeasonNameFromValue(eSeasons season)
       {
           string seasonName = string.Empty;
           switch (season)
           {
               case eSeasons.Winter:

                   seasonName = "winter";
                   break;

               case eSeasons.HardWinter:

                   seasonName = "hard winter";
                   break;

               case eSeasons.Spring:

                   seasonName = "spring";
                   break;

               case eSeasons.Summer:

                   seasonName = "summer";
                   break;

               case eSeasons.Fall:

                   seasonName = "fall";
                   break;

               case eSeasons.NoSeason:

                   seasonName = "'no season'";
                   break;
           }

           return seasonName;
       }

       /// <summary>
       /// DateTime.Month is always 1 to 12, so one case always matches. The lowercase abbreviations
       /// are the same ones SeasonMapIsValid accepts.
       /// </summary>
       private string MonthShortName(DateTime calendarDate)
       {
            string monthName = string.Empty;
            
            switch (calendarDate.Month)
                {
                    case 1:

                    monthName = "jan";
                    break;

                    case 2:

                    monthName = "feb";
                    break;

                    case 3:

                    monthName = "mar";
                    break;

                     case 4:

                    monthName = "apr";
                    break;

                    case 5:

                    monthName = "may";
                    break;

                    case 6:

                    monthName = "jun";
                    break;

                     case 7:

                    monthName = "jul";
                    break;

                    case 8:

                    monthName = "aug";
                    break;

                    case 9:

                    monthName = "sep";
                    break;

                     case 10:

                    monthName = "oct";
                    break;

                    case 11:

                    monthName = "nov";
                    break;

                    case 12:

                    monthName = "dec";
                    break;

                }
           return monthName;
       }

       /// <summary>
       /// NoSeason doubles as "not recognised": there is no case for it, so a map can never select
       /// the no-season BGLs, and callers treat NoSeason as invalid. Input is lowercased
       /// invariantly, so "Summer" and "SUMMER" both give Summer, but "hard winter" with a space
       /// does not. A null argument would throw at ToLowerInvariant; both callers check for null
       /// first.
       /// </summary>
       private eSeasons SeasonStringToValue(string seasonMapString)
       {
           eSeasons nextSeason = eSeasons.NoSeason;
           switch (seasonMapString.ToLowerInvariant())
           {
               case "winter":
                   nextSeason = eSeasons.Winter;
                   break;

               case "hardwinter":
                   nextSeason = eSeasons.HardWinter;
                   break;

               case "spring":
                   nextSeason = eSeasons.Spring;
                   break;

               case "summer":
                   nextSeason = eSeasons.Summer;
                   break;

               case "fall":
                   nextSeason = eSeasons.Fall;
                   break;

               default:
                   nextSeason = eSeasons.NoSeason;
                   break;
           }

           return nextSeason;
        }

        /// <summary>
        /// Prefixes each line with the current local date and time in the current culture's
        /// short-date and long-time formats. Nothing is flushed here, so when lines reach storage
        /// depends on the writer the caller supplied.
        /// </summary>
        private void AddActivityLogEntry(string logEntry)
        {
            string fullLogEntry = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": " + logEntry;
            this._ActivityLogFile.WriteLine(fullLogEntry);
        }

        /// <summary>
        /// _Disposed is set in finally, so it becomes true even when the guarded block throws. Such
        /// an exception is rethrown as SeasonSwitcherException with the original as its inner
        /// exception.
        /// </summary>
        private void Dispose(bool disposing)
        {
            try
            {
                if (!this._Disposed)
                {
                    // Placeholder
                }
            }
            catch (Exception exc)
            {
                throw new SeasonSwitcherException("Unable to release and clear resources.", exc);
            }
            finally
            {
                this._Disposed = true;
            }
        }

        #region Enumeratiors and Structures

        /// <summary>
        /// Simulator (currently only FSX and P3D)
        /// </summary>
        public enum eSimulators
        {
            /// <summary>
            /// FSX sim
            /// </summary>
            FSX,

            /// <summary>
            /// P3D sim
            /// </summary>
            P3D,

            /// <summary>
            /// No sim
            /// </summary>
            None
        }

        /// <summary>
        /// Seasons
        /// </summary>
        public enum eSeasons
        {
            /// <summary>
            /// Winter season
            /// </summary>
            Winter,

            /// <summary>
            /// Hard Winter season
            /// </summary>
            HardWinter,

            /// <summary>
            /// Spring season
            /// </summary>
            Spring,

            /// <summary>
            /// Summer season
            /// </summary>
            Summer,

            /// <summary>
            /// Fall season
            /// </summary>
            Fall,

            /// <summary>
            /// No season
            /// </summary>
            NoSeason
        }

        /// <summary>
        /// Tells SwitchVELVETIASeasonalSceneryBGLs whether to rename a season's BGLs to .bgl or to
        /// .off, or only to look for files present in both states.
        /// </summary>
        private enum eSwitchingActions
        {
            /// <summary>
            /// Activate season
            /// </summary>
            Activate,
            /// <summary>
            /// Deactivate season
            /// </summary>
            Deactivate,
            /// <summary>
            /// Verify that no duplicate BGL states exist within seasonal scenery folders
            /// </summary>
            VerifyNoDuplicates
        }

        /// <summary>
        /// Validation and switching operation status result
        /// </summary>
        public enum eSwitchingStatus
        {
            /// <summary>
            /// VELVETIA start-up validation passed
            /// </summary>
            StartUpValidationPassed,

            /// <summary>
            /// VELVETIA start-up validation passed but warnings encountered
            /// </summary>
            StartUpValidationPassedWithWarnings,

            /// <summary>
            /// VELVETIA start-up validation failed
            /// </summary>
            StartUpValidationFailed,

            /// <summary>
            /// VELVETIA switching success
            /// </summary>
            SwitchingSucceeded,

            /// <summary>
            /// VELVETIA switching success but warnings encountered
            /// </summary>
            SwitchingSucceededWithWarnings,

            /// <summary>
            /// VELVETIA switching failed
            /// </summary>
            SwitchingFailed
        }

        /// <summary>
        /// Derived from the file extension by BGLSwitchedState. ToBGLFile accepts only Active and
        /// Inactive as targets.
        /// </summary>
        private enum eBGLSwitchedStates
        {
            /// <summary>
            /// BGL active state (extension is .bgl)
            /// </summary>
            Active,

            /// <summary>
            /// BGL inactive state (extension is .off)
            /// </summary>
            Inactive,

            /// <summary>
            /// Undefined state
            /// </summary>
            Undefined
        }

        /// <summary>
        /// Initiator of scenery switching
        /// </summary>
        public enum eSwitchingInitiatedBy
        {
            /// <summary>
            /// Switching is occurring automatically at start-up
            /// </summary>
            AutomaticallyAtStartUp,
            /// <summary>
            /// Switching is being done manually by user
            /// </summary>
            ManuallyByUser
        }

        /// <summary>
        /// Indicator of error status during validation and switching procedures
        /// </summary>
        public struct strucSceneryProcessingErrors
        {
            /// <summary>
            /// VELVETIA seasonal scenery was not found during start-up validation
            /// </summary>
            public bool NoVELVETIASeasonalSceneryFound;
            /// <summary>
            /// A simulator is running
            /// </summary>
            public bool SimulatorIsRunning;
            /// <summary>
            /// VELVETIA seasonal scenery was found to be in use
            /// </summary>
            public bool VELVETIASceneryBGLsInUse;
            /// <summary>
            /// Consolidated scenery was detected (this is not compatible with date-based season switching)
            /// </summary>
            public bool ConsolidatedSceneryDetected;
            /// <summary>
            /// One or more seasonal scenery folders is missing a season map
            /// </summary>
            public bool MissingSeasonMapsDetected;
            /// <summary>
            /// One or more seasonal scenery folders has an invalid or corrupt season map
            /// </summary>
            public bool InvalidSeasonMapsDetected;
            /// <summary>
            /// A non-seasonal scenery folder was found to contain a season map
            /// </summary>
            public bool UnnecessarySeasonMapsDetected;
            /// <summary>
            /// Duplicate seasonal scenery BGLs were found in one or more scenery folders
            /// </summary>
            public bool DuplicateSeasonBGLsDetected;
            /// <summary>
            /// One or more folder access errors were encountered during validation or switching
            /// </summary>
            public bool FolderAccessError;
            /// <summary>
            /// One or more folders were not found during validation or switching
            /// </summary>
            public bool FolderNotFound;
            /// <summary>
            /// One or more file access errors were encountered during validation or switching
            /// </summary>
            public bool FileAccessError;
            /// <summary>
            /// One or more files were not found during validation or switching
            /// </summary>
            public bool FileNotFound;
            /// <summary>
            /// One or more file input or output errors were encountered during validation or switching
            /// </summary>
            public bool FileIOError;
        }
              
        #endregion
    }
}

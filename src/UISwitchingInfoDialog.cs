/*
 * Reports the outcome of a season switch or of start-up validation. The constructor stores the
 * switching status, the scenery error flags and the active simulator. The Load handler uses them
 * to pick the window title, the headline text, the label and form heights, and which buttons
 * appear. SwitchingInfoMsg turns the error flags into one detail message, checking them in a fixed
 * priority order. Every button closes the dialog with DialogResult.OK. Only the close-app button
 * sets CloseAppOnReturn to true, and that value stays readable by the caller after the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelleNia
{
    public partial class UISwitchingInfoDialog : Form
    {
        /// <summary>
        /// Error flags read both by the Load handler, for layout and headline, and by
        /// SwitchingInfoMsg, for the detail text.
        /// </summary>
        private SeasonSwitcher.strucSceneryProcessingErrors _SceneryProcessingErrors;
        private bool _CloseAppOnReturn;
        /// <summary>
        /// Read-only; it becomes true only when the close-app button was the one pressed.
        /// </summary>
        public bool CloseAppOnReturn
        {
            get { return _CloseAppOnReturn; }
        }

        Color ItemDisabledColour = Color.DimGray;
        Color ItemEnabledColour = Color.SaddleBrown;
        Color ItemSelectedColour = Color.ForestGreen;

        /// <summary>
        /// Holds SwitchingFailed until the constructor replaces it with the caller's status.
        /// </summary>
        SeasonSwitcher.eSwitchingStatus _SwitchingStatus =SeasonSwitcher.eSwitchingStatus.SwitchingFailed;
        SeasonSwitcher.eSimulators _ActiveSim = SeasonSwitcher.eSimulators.None;


        public UISwitchingInfoDialog(SeasonSwitcher.eSwitchingStatus SwitchingStatus, 
            SeasonSwitcher.strucSceneryProcessingErrors SceneryProcessingErrors, 
            SeasonSwitcher.eSimulators ActiveSim)
        {
            // The Load handler is wired inside InitializeComponent, but it fires only when the
            // form is shown. So the fields assigned below are set by the time it reads them.
            InitializeComponent();

            _CloseAppOnReturn = false; 

            _SwitchingStatus = SwitchingStatus;
            _SceneryProcessingErrors = SceneryProcessingErrors;
            _ActiveSim = ActiveSim;
        }

        /// <summary>
        /// All three buttons start hidden, and each case shows only the ones that fit the status.
        /// Each case also resizes the form and labels from the designer's 556-pixel-high client
        /// layout to suit the text.
        /// </summary>
        private void UISwitchingInfoDialog_Load(object sender, EventArgs e)
        {
            // Default hiding OK and Close buttons 
            btnOk.Hide();
            btnCloseApp.Hide();
            btnReturnToApp.Hide();

            switch (_SwitchingStatus)
            {
                case SeasonSwitcher.eSwitchingStatus.SwitchingSucceeded:
                    this.Text = Application.ProductName + " - Switching Has Completed";
                    lblInfoTitle.Text = "\nSwitching of VELVETIA seasonal scenery files has completed successfully!\n\n" +
                        "Please use one of the buttons below to return to the " + Application.ProductName +
                        " or to close it\n\n" +
                        "If you choose to return to the " + Application.ProductName +
                        " please remember it should be closed before starting FSX or P3D !!!";

                    // With the detail label hidden, the form shrinks to 260 pixels. Both buttons
                    // move up from y 516 to y 172 so they stay inside it.
                    this.Height = 260;
                    lblInfoDetail.Hide();
                    btnCloseApp.Location = new Point(btnCloseApp.Location.X, 172);
                    btnReturnToApp.Location = new Point(btnReturnToApp.Location.X, 172);

                    // Enter closes the application and Esc returns to it, matching the two visible
                    // buttons.
                    this.AcceptButton = btnCloseApp;
                    this.CancelButton = btnReturnToApp;

                    btnCloseApp.Show();
                    btnReturnToApp.Show();

                    btnCloseApp.Focus();
                    break;

                case SeasonSwitcher.eSwitchingStatus.SwitchingSucceededWithWarnings:
                    this.Text = Application.ProductName + " - Switching Has Completed";
                    lblInfoTitle.Text = "WARNING!!! " + "Switching of VELVETIA seasonal scenery has completed but problems were found and logged !!!";
                    lblInfoDetail.Text = SwitchingInfoMsg();

                    // The title is cut to 92 pixels and the detail label starts at y 96, just
                    // below it, so the long warning text gets 364 pixels.
                    this.Height = 564;
                    lblInfoTitle.Height = 92;
                    lblInfoDetail.Height = 364;
                    lblInfoDetail.Location = new Point(lblInfoDetail.Location.X, 96);

                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;

                    btnOk.Show();
                    btnOk.Focus(); 
                    break;

                case SeasonSwitcher.eSwitchingStatus.SwitchingFailed:
                    // Either flag means switching could not start at all, so the title says "not
                    // possible" rather than "did not complete".
                    if (_SceneryProcessingErrors.SimulatorIsRunning || 
                        _SceneryProcessingErrors.VELVETIASceneryBGLsInUse)
                    {
                        this.Text = Application.ProductName + " - Switching Is Not Possible";
                        lblInfoTitle.Text = "WARNING!!! " + "Switching of VELVETIA seasonal scenery cannot proceed !!!";
                    }
                    else
                    {
                        this.Text = Application.ProductName + " - Switching Did Not Complete";
                        lblInfoTitle.Text = "WARNING!!! " + "Switching of VELVETIA seasonal scenery has not completed successfully !!!";
                    }
                    lblInfoDetail.Text = SwitchingInfoMsg();

                    this.Height = 454;
                    lblInfoTitle.Height = 82;
                    lblInfoDetail.Height = 274;
                    lblInfoDetail.Location = new Point(lblInfoDetail.Location.X, 76);

                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;

                    btnOk.Show();
                    btnOk.Focus();
                    break;

                // Start-up checks blocked switching. The detail label gets 344 pixels for the
                // reasons from SwitchingInfoMsg.
                case SeasonSwitcher.eSwitchingStatus.StartUpValidationFailed:
                    this.Text = Application.ProductName + " - Start-Up Validation Failed";
                    lblInfoTitle.Text = "WARNING!!! " + "Switching of VELVETIA seasonal scenery cannot proceed for the reasons detailed below !!!";
                    lblInfoDetail.Text = SwitchingInfoMsg();

                    this.Height = 534;
                    lblInfoTitle.Height = 82;
                    lblInfoDetail.Height = 344;
                    lblInfoDetail.Location = new Point(lblInfoDetail.Location.X, 76);

                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;

                    btnOk.Show();
                    btnOk.Focus();
                    break;

                // Consolidated scenery takes priority. Only when it is absent do the season map
                // flags each add a headline line.
                case SeasonSwitcher.eSwitchingStatus.StartUpValidationPassedWithWarnings:
                    this.Text = Application.ProductName + " - Problems Found at Start-Up";

                    // First check Consolidated Scenery is noted considered the most serious odd scenery issue
                    if (_SceneryProcessingErrors.ConsolidatedSceneryDetected)
                    {
                        lblInfoTitle.Text = "WARNING!!! " + "Consolidated scenery or multiple season maps were found\n" + 
                            " - switching by date has been disabled";
                        lblInfoDetail.Text = SwitchingInfoMsg();

                        this.Height = 524;
                        lblInfoTitle.Height = 82;
                        lblInfoDetail.Height = 344;
                        lblInfoDetail.Location = new Point(lblInfoDetail.Location.X, 76);
                    }
                    else if (_SceneryProcessingErrors.MissingSeasonMapsDetected ||
                            _SceneryProcessingErrors.InvalidSeasonMapsDetected ||
                            _SceneryProcessingErrors.UnnecessarySeasonMapsDetected)
                    {
                        // Base layout for a single season map problem. Each further flag adds 70
                        // pixels to both the form and the detail label. With missing, invalid and
                        // unnecessary all set, the form grows from 554 to 694 pixels and the label
                        // from 354 to 494.
                        this.Height = 554;
                        lblInfoTitle.Height = 92;
                        lblInfoDetail.Height = 354;
                        lblInfoDetail.Location = new Point(lblInfoDetail.Location.X, 96);

                        if (_SceneryProcessingErrors.MissingSeasonMapsDetected)
                        {
                            // Missing maps sets the headline outright. The invalid and unnecessary
                            // cases below append a line to whatever text is already there.
                            lblInfoTitle.Text = "WARNING!!! " + "Missing season maps were detected";
                            // SwitchingInfoMsg already combines every set map flag into one
                            // message. Calling it again in each branch gives the same text.
                            lblInfoDetail.Text = SwitchingInfoMsg();
                        }
                        if (_SceneryProcessingErrors.InvalidSeasonMapsDetected)
                        {
                            lblInfoTitle.Text += "\n" + "WARNING!!! " + "Corrupted or invalid season maps were detected";
                            lblInfoDetail.Text = SwitchingInfoMsg();

                            if (_SceneryProcessingErrors.MissingSeasonMapsDetected)
                            {
                                // The 70-pixel growth applies only when a previous headline line
                                // already exists. Invalid maps alone keep the base height.
                                this.Height += 70;
                                lblInfoDetail.Height += 70;
                            }
                        }
                        if (_SceneryProcessingErrors.UnnecessarySeasonMapsDetected)
                        {
                            lblInfoTitle.Text += "\n" + "FOR INFORMATION ONLY - Season maps were detected for non-seasonal sceneries";
                            lblInfoDetail.Text = SwitchingInfoMsg();

                            if (_SceneryProcessingErrors.MissingSeasonMapsDetected ||
                                _SceneryProcessingErrors.InvalidSeasonMapsDetected)
                            {
                                // Unnecessary maps grow the layout only if missing or invalid maps
                                // already added a line. With only invalid and unnecessary set, the
                                // form ends at 624 pixels.
                                this.Height += 70;
                                lblInfoDetail.Height += 70;
                            }
                        }
                    }
                    // Just in case!
                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;

                    btnOk.Show();
                    btnOk.Focus();
                    break;

                case SeasonSwitcher.eSwitchingStatus.StartUpValidationPassed:
                    // No text is set and every button stays hidden.
                    break;

                default:
                    // Any other status gets only the product name as its title and the OK button.
                    this.Text = Application.ProductName;
                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;

                    btnOk.Show();
                    btnOk.Focus();
                    break;
            }
        }

        /// <summary>
        /// Both the OK handler and the return handler clear CloseAppOnReturn, so the caller keeps
        /// the application open after either one.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            _CloseAppOnReturn = false;
            this.Close();
        }

        private void btnCloseAppOnReturn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // The only path that sets CloseAppOnReturn to true.
            _CloseAppOnReturn = true;
            this.Close();
        }

        private void btnReturnToApp_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            _CloseAppOnReturn = false;
            this.Close();
        }

        /// <summary>
        /// Picks one message from a priority chain: no scenery, then simulator running, then BGLs
        /// in use, then duplicates, then consolidated scenery, then season map problems. Any folder
        /// or file error then replaces whatever was chosen. A log note is added when
        /// bMissingFileErrors ends true. If no flag is set, it returns an empty string.
        /// </summary>
        private string SwitchingInfoMsg()
        {
            string sMsg = string.Empty;
            bool bMissingFileErrors = false;

            if (_SceneryProcessingErrors.NoVELVETIASeasonalSceneryFound)
            {
                sMsg = "No VELVETIA seasonal scenery was detected!\n\n" +
                "VELVETIA seasonal scenery makes use of specific scenery BGL files included with " +
                "each scenery for which seasonal variations are available. However, none " +
                "of these seasonal scenery BGL files were found by the " + Application.ProductName + " " +
                "in any of the scenery folders it scanned.\n\n" +
                "Please check that you have at least one seasonal scenery present in a scenery folder " +
                "below the one in which the " + Application.ProductName + " is installed.\n\n" +
                "Alternatively you may have installed the " + Application.ProductName + " in the wrong folder.\n\n" +
                "You can refer to the User Guide for further information and installation instructions.\n\n" +
                "Please use the button below to close the " + Application.ProductName + ".";
                // No log note is added for this case, unless a file or folder error below
                // overrides the message.
                bMissingFileErrors = false;
            }
            else if (_SceneryProcessingErrors.SimulatorIsRunning)
            {
                // Both names stay empty when the active simulator is neither FSX nor P3D. In that
                // case the message begins with " is active". This branch leaves bMissingFileErrors
                // false, so it gets no log note.
                string sSim = string.Empty;
                string sSimShort = string.Empty;

                if (_ActiveSim == SeasonSwitcher.eSimulators.FSX)
                {
                    sSim = "Microsoft Flight Simulator X (FSX)";
                    sSimShort = "FSX";
                }
                else if (_ActiveSim == SeasonSwitcher.eSimulators.P3D)
                {
                    sSim = "Lockheed Martin Prepar3D (P3D)";
                    sSimShort = "P3D";
                }

                sMsg = sSim + " is active" + "\n\n" +
                "The " + Application.ProductName +
                " needs to make changes to VELVETIA seasonal scenery BGL files to switch seasons and cannot be used " +
                "while " + sSim + " is running.\n\nPlease shut down " + sSimShort +
                " and use the button below to close the " + Application.ProductName +
                " before trying again.";
            }
            else if (_SceneryProcessingErrors.VELVETIASceneryBGLsInUse)
            {
                sMsg = "VELVETIA seasonal scenery BGL files are already in use!\n\nThe " +
                    Application.ProductName +
                    " can only set seasons if VELVETIA seasonal scenery is not in use. However, one or " +
                    "more scenery BGL files appear to be in use by another application, most likely FSX or " +
                    "P3D if these have been started after the " + Application.ProductName + " was opened.\n\n" +
                    "Please close FSX or P3D and use the button below to close the " + Application.ProductName +
                    " before trying again. If this message persists try restarting the computer to release " +
                    "any locked files.\n\n" +
                    "The eSwitcher log will have details of which BGL files were detected as being already " +
                    "in use and you can refer to the User Guide for further information.";
                bMissingFileErrors = true;
            }
            else if (_SceneryProcessingErrors.DuplicateSeasonBGLsDetected)
            {
                sMsg = "Duplicate seasonal scenery BGL files were detected!\n\n" +
                    "One or more seasonal scenery BGL files were found to be in an inconsistent state while checking " +
                    "or switching to a season. This may occur if the files are manually renamed or setting of a season is " +
                    "interrupted while it is in progress.\n\nPlease try again to set a fixed season (Method 2) or 'No Season' " +
                    "(Method 3) to reset all seasonal scenery. If this does not work please refer to the eSwitcher log to " +
                    "identify the location of the problem.";
                bMissingFileErrors = true;
            }
            else if (_SceneryProcessingErrors.ConsolidatedSceneryDetected)
            {
                sMsg = "Consolidated scenery or multiple Season Map XML files were detected.\n\n" +
                "VELVETIA sceneries should be installed in separate folders and having multiple scenery areas ('consolidated scenery') " +
                "present in one folder is neither recommended or supported." +
                "\n\nEach seasonal scenery should also have no more than one season map XML file ('xxxxx_SeasonMap'), " +
                "used to find the season for a given date. Switching seasons by date (Method 1) is not available if consolidated " +
                "scenery or multiple season maps are detected.\n\n" +
                "To take advantage of full seasonal switching options please make sure that all VELVETIA scenery is installed in separate folders " +
                "and that each seasonal scenery has one Season Map XML file.\n\n" +
                "The " + Application.ProductName + " will restore the last used fixed season (or " +
                "'No Season' if that was previously selected)." +
                "\n\nSceneries which appear to be consolidated or have " +
                "multiple season maps are listed in the eSwitcher log.";
                bMissingFileErrors = true;
            }
            else if (_SceneryProcessingErrors.MissingSeasonMapsDetected ||
                    _SceneryProcessingErrors.InvalidSeasonMapsDetected ||
                    _SceneryProcessingErrors.UnnecessarySeasonMapsDetected)
            {
                // This shared explanation covers both missing and invalid maps, so it is added
                // only once even when both flags are set.
                string sCommonMsg = "Switching seasons by date (Method 1) relies on each seasonal scenery " +
                        "having a correctly configured season map XML file ('xxxxx_SeasonMap') used to find " +
                        "the season for a given date.\n\n" +
                        "One or more of these sceneries were found to be without a season map or to have a corrupted or " +
                        "invalid season map therefore seasonal switching by date has been ignored for the affected sceneries and " +
                        "the last used default season applied instead (unless fixed season switching " +
                        "Method 2 was last used in which case this takes precedence).\n\n";
                string sCommonMsgEnd = "Please refer to the eSwitcher log to identify the affected sceneries. The User Guide " +
                        "also has further information.";

                // sMsg is still empty at this point, because the earlier branches were skipped. So
                // this assignment and the appends below build the message from the start.
                if (_SceneryProcessingErrors.MissingSeasonMapsDetected)
                {
                    sMsg = "Season Map XML files were found to be missing for one or more seasonal sceneries.\n\n";
                }

                if (_SceneryProcessingErrors.InvalidSeasonMapsDetected)
                {
                    sMsg += "Season Map XML files were found to be corrupted or invalid for one or more seasonal sceneries.\n\n";
                }

                if (_SceneryProcessingErrors.MissingSeasonMapsDetected ||
                    _SceneryProcessingErrors.InvalidSeasonMapsDetected)
                {
                    sMsg += sCommonMsg;
                }

                if (_SceneryProcessingErrors.UnnecessarySeasonMapsDetected)
                {
                    if (_SceneryProcessingErrors.MissingSeasonMapsDetected ||
                        _SceneryProcessingErrors.InvalidSeasonMapsDetected)
                    {
                        // Separates the shared explanation from the unnecessary-maps paragraph
                        // only when that explanation was added.
                        sMsg += "\n\n";
                    }
                    sMsg += "One or more non-seasonal sceneries were found to have season maps.\n\n" +
                    "Although these are ignored during switching they should be investigated and removed as " +
                    "their presence may indicate problems with other seasonal sceneries e.g. the season maps " +
                    "were misplaced or copied in error when installing VELVETIA scenery.\n\n";
                }

                // With only unnecessary maps flagged, the result is that paragraph, then two line
                // breaks, then the closing pointer to the log.
                sMsg = sMsg + "\n\n" + sCommonMsgEnd;

                bMissingFileErrors = true;
            }

            // Unexpected file access or folder access errors detected - advise to try resetting to 'No Season'
            if (_SceneryProcessingErrors.FolderNotFound ||
                _SceneryProcessingErrors.FolderAccessError ||
                _SceneryProcessingErrors.FileNotFound ||
                _SceneryProcessingErrors.FileAccessError ||
                _SceneryProcessingErrors.FileIOError)
            {
                sMsg = "Switching failed to complete due to an unexpected error.\n\n" +
                "An unexpected file or folder access error occurred while applying seasonal scenery changes.\n\n" +
                "Please try resetting to 'No Season' to reset all seasonal scenery BGL files. If this does not work " +
                "please refer to the eSwitcher log to identify the location of the problem.";
                bMissingFileErrors = true;
            }

            // Add extra advice when file errors are detected
            if (bMissingFileErrors)
            {
                sMsg += "\n\nThe eSwitcher log '" + Application.ProductName + " Log' (located in " +
                        "the installation folder) has full details of any problems and is available to be read " +
                        "after the " + Application.ProductName + " is closed.";
            }

            return sMsg;
        }
    }
}

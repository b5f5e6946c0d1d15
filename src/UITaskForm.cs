/*
 * Runs the main window that switches seasonal scenery by flight date, to a fixed season or to no
 * season, handing the file work to a SeasonSwitcher. The constructor opens a fresh log, reads or
 * migrates saved settings, has the switcher validate and re-apply the saved choice, then enables
 * all, the fixed-season, or none of the six link-label buttons. Clicks go through GetButton and
 * HandleButtonItemSelected to SwitchToSeasonForDate or SwitchToFixedSeason, which switch, repaint
 * via HighlightActiveSeason and report in a dialog. _TaskButtonsEnabled gates every button, and
 * PrepareForShutDown saves the current-season fields before closing the log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;

namespace MelleNia
{
    public class UITaskForm : Form
    {
        #region Enumerated Types

        /// <summary>
        /// ShowSwitchingInProgress takes one of these: ShowPopUp builds and shows a new progress
        /// window, and ClosePopUp hides, closes and disposes the one held in
        /// _SwitchingProgressDialog, so each ClosePopUp has to follow a ShowPopUp.
        /// </summary>
        private enum eSwitchingProgressPopUpActions
        {
            ShowPopUp,
            ClosePopUp
        }

        /// <summary>
        /// All enables date and fixed-season switching. FixedSeasonOnly enables only Winter,
        /// Spring, Summer, Fall and No Season. None, set by DisableAllTaskButtons, enables none.
        /// </summary>
        private enum eScenerySwitchOptions
        {
            All,
            FixedSeasonOnly,
            None
        }
        #endregion

        #region Field Variables

        // Changeable button colours - default is Peru (ItemInactiveColour), ForestGreen (ItemActiveColour) and DimGray (ItemDisabledColour)
        private Color ItemInactiveColour = Color.Peru;
        /// <summary>
        /// Back colour of the button whose method is active or that the pointer is over, and fore
        /// colour of the labels for the active method.
        /// </summary>
        private Color ItemActiveColour = Color.ForestGreen;
        /// <summary>
        /// Link colours of buttons that cannot be used in the current state, and text colour of the
        /// date method's labels under FixedSeasonOnly.
        /// </summary>
        private Color ItemDisabledColour = Color.DimGray;
        /// <summary>
        /// Link colours given to a button when EnableTaskButtons switches it on.
        /// </summary>
        private Color ItemEnabledColour = Color.White;
        private Color ItemSelectedColour = Color.ForestGreen;

        // General use variables
        private SeasonSwitcher.eSwitchingStatus _SwitchingStatus = SeasonSwitcher.eSwitchingStatus.SwitchingFailed;
        private MelleNia.Properties.Settings _MelleNiaUIUserSettings = new MelleNia.Properties.Settings();
        /// <summary>
        /// Decides which buttons react to clicks and hovers and which cursor they show. Until the
        /// constructor calls DisableAllTaskButtons it holds the enum's default value, All, because
        /// All is the first member.
        /// </summary>
        private eScenerySwitchOptions _TaskButtonsEnabled;
        /// <summary>
        /// Flight date for the date method; passed by ref into SwitchToSeasonForDate, and saved as
        /// the CurrentSeasonDate element.
        /// </summary>
        private DateTime _CurrentSeasonFlightDate = DateTime.Today;
        /// <summary>
        /// Fixed season last chosen; start-up switching and highlighting use it whenever
        /// _CurrentSeasonSetByDate is false.
        /// </summary>
        private SeasonSwitcher.eSeasons _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
        /// <summary>
        /// Season handed to the switcher together with a flight date; SwitchToSeasonForDate
        /// replaces it with the user's pick when season maps are missing or invalid for that date.
        /// </summary>
        private SeasonSwitcher.eSeasons _CurrentDefaultSeason = SeasonSwitcher.eSeasons.NoSeason;
        /// <summary>
        /// Pause in milliseconds after each manual switch while the progress pop-up stays up; the
        /// settings file holds it in whole seconds, so 6000 is saved as 6, and 0 skips the pause.
        /// </summary>
        private int _SwitchingDelayMilliSecs = 6000;
        /// <summary>
        /// Folder the switcher scans for scenery; the constructor sets it to the application
        /// start-up folder before anything reads it.
        /// </summary>
        private string _RootVELVETIASceneryScanFolder = string.Empty;

        /// <summary>
        /// Built once in the constructor after the settings are loaded; PrepareForShutDown disposes
        /// it and sets it to null, which is why that method checks for null first.
        /// </summary>
        private SeasonSwitcher _SeasonSwitcher;
        private UIExceptionDialog _ExceptionDialog;
        /// <summary>
        /// The flight-date and default-season dialogs are built fresh inside SwitchToSeasonForDate
        /// and disposed in its finally block.
        /// </summary>
        private UIFlightDateDialog _GetFlightDateDialog;
        private UIDefaultSeasonDialog _GetDefaultSeasonDialog;
        /// <summary>
        /// Non-modal pop-up shown around each manual switch; see ShowSwitchingInProgress.
        /// </summary>
        private UISwitchingProgress _SwitchingProgressDialog;
        /// <summary>
        /// Modal result dialog, built anew for every report from the current status, the switcher's
        /// SceneryProcessingErrors and its ActiveSimulator.
        /// </summary>
        private UISwitchingInfoDialog _SwitchingInfoDialog;

        /// <summary>
        /// True when the date method is the active choice; SwitchToSeasonForDate sets it and
        /// SwitchToFixedSeason clears it, each only after a successful switch, and start-up clears
        /// it when consolidated scenery is found.
        /// </summary>
        private bool _CurrentSeasonSetByDate;
        /// <summary>
        /// Mirrors the check box through its CheckedChanged handler; when true, start-up skips the
        /// consolidated scenery dialog.
        /// </summary>
        private bool _SuppressConsolidatedSceneryWarning;
        private bool _MouseClickHandled;

        /// <summary>
        /// Log writer opened by the constructor and closed by PrepareForShutDown; AddLogFileEntry
        /// writes to it, so it must be open before the first entry.
        /// </summary>
        private TextWriter _LogFile;

        #endregion
        #region Form Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.LinkLabel lnklblSetByDate;
        private System.Windows.Forms.Label lblSetByDate;
        private System.Windows.Forms.Label lblSetBySeason;
        private System.Windows.Forms.Label lblSetNoSeason;
        private System.Windows.Forms.LinkLabel lnklblSetToWinter;
        private System.Windows.Forms.LinkLabel lnklblSetToSpring;
        private System.Windows.Forms.LinkLabel lnklblSetToSummer;
        private System.Windows.Forms.LinkLabel lnklblSetToFall;
        private System.Windows.Forms.LinkLabel lnklblSetToNoSeason;
        private System.Windows.Forms.PictureBox picSwitcherLogo;
        private System.Windows.Forms.PictureBox picVELVETIALogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDateActive;
        private System.Windows.Forms.Label lblNoSeasonActive;
        private System.Windows.Forms.Label lblSeasonActive;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDefaultSeason;
        private CheckBox chkSuppressConsolidatedSceneryWarning;
        #endregion


        /// <summary>
        /// One value per link-label button; GetButton maps a control's Name to one of these so the
        /// shared mouse handlers know which button raised the event.
        /// </summary>
        private enum eButtonSelectionItems
        {
            BtnSetSeasonByDate,
            BtnSetWinter,
            BtnSetSpring,
            BtnSetSummer,
            BtnSetFall,
            BtnSetNoSeason
        };

        /// <summary>
        /// Builds the form and does all start-up work before the window is shown. Saved XML
        /// settings are read only when no old text file was migrated, since migration has already
        /// set the season fields. Buttons stay disabled while the switcher validates, and the
        /// validation status picks what follows: re-apply the saved choice and enable buttons, warn
        /// and then enable, or show the error and close. The splash screen is refreshed after each
        /// warning dialog and closed before any fatal one.
        /// </summary>
        public UITaskForm(UISplashScreen SplashScreen)
        {
            try
            {
                InitializeComponent();
                Text = Application.ProductName;
                lblVersion.Text = "v" + Application.ProductVersion + " Copyright © DraroRio 2019. All Rights Reserved.";

                // The log sits in the start-up folder, named after the product with ' Log.txt'
                // appended, and CreateLogFile deletes any earlier one first, so the log covers
                // only this run.
                _LogFile = CreateLogFile(Application.StartupPath + "\\" + Application.ProductName + " Log.txt");
                AddLogFileEntry(_LogFile, Application.ProductName + " is starting...");

                // Defaults that stay in force when neither settings file exists; OldSettingsFound
                // or LoadApplicationSettings overwrite them from whichever file they read.
                _CurrentSeasonSetByDate = false;
                _CurrentSeasonFlightDate = DateTime.Today;
                _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
                _CurrentDefaultSeason = SeasonSwitcher.eSeasons.NoSeason;
                _SwitchingDelayMilliSecs = 6000;
                _SuppressConsolidatedSceneryWarning = false;
                // The start-up folder is both the scan root and the folder holding every settings
                // and log file.
                _RootVELVETIASceneryScanFolder = Application.StartupPath;  // Get current folder

                // Lookup for old settings files (won't exist if installing for the first time)
                if (!OldSettingsFound())
                {
                    // Load the current (last saved) application status and VELVETIA Season Switcher configuration
                    LoadApplicationSettings();
                }

                // Instantiate our background worker to do the actual scenery switching
                _SeasonSwitcher = new SeasonSwitcher(_RootVELVETIASceneryScanFolder, _LogFile);

                // Get the season switcher to validate the VELVETIA scenery
                ShowWaitCursor();
                // With every button off, _TaskButtonsEnabled is None until a branch below enables
                // some; the finally block's ShowNormalCursor then sets each button's cursor from
                // whatever state was reached.
                DisableAllTaskButtons();

                // Validation is given the saved flight date; its status goes into
                // _SwitchingStatus, which the switch calls below then overwrite.
                _SwitchingStatus = _SeasonSwitcher.StartUpValidation(_CurrentSeasonFlightDate);

                switch (_SwitchingStatus)
                {
                    // Clean validation: the saved method is re-applied at once, by date with the
                    // saved default season, or by the saved fixed season.
                    case SeasonSwitcher.eSwitchingStatus.StartUpValidationPassed:
                        // All seems OK...
                        if (_CurrentSeasonSetByDate)
                        {
                            AddLogFileEntry(_LogFile, "Switching to last used season (set by date) on start-up");
                            _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(_CurrentSeasonFlightDate, _CurrentDefaultSeason, SeasonSwitcher.eSwitchingInitiatedBy.AutomaticallyAtStartUp, true);
                        }
                        else
                        {
                            AddLogFileEntry(_LogFile, "Switching to last used fixed season on start-up");
                            _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(_CurrentSeason, SeasonSwitcher.eSwitchingInitiatedBy.AutomaticallyAtStartUp);
                        }

                        if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceeded)
                        {
                            EnableTaskButtons(eScenerySwitchOptions.All);
                        }
                        else if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingFailed)
                        {
                            // Start-up validation (pass or pass with warnings) shouldn't be succeeded by switching failed, but just in case... user must exit the app.
                            SplashScreen.Close(); SplashScreen.Dispose();

                            // The fatal path runs in this order: splash screen gone, result dialog
                            // shown modally, settings saved and log closed by PrepareForShutDown,
                            // then Close.
                            _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                            _SwitchingInfoDialog.ShowDialog();

                            PrepareForShutDown();
                            Close();
                        }
                        break;

                    // Validation passed with warnings: the branches are tested in priority order,
                    // so consolidated scenery wins over missing maps, which wins over invalid or
                    // unnecessary maps, and only the dialog for the first match is shown.
                    case SeasonSwitcher.eSwitchingStatus.StartUpValidationPassedWithWarnings:
                        // Not everything is OK, the user will have to decide what they want to do...
                        if (_SeasonSwitcher.SceneryProcessingErrors.ConsolidatedSceneryDetected)
                        {
                            // Consolidated seasonal scenery was detected...
                            _CurrentSeasonSetByDate = false;

                            // Let the user know unless they previously chose to suppress this...
                            if (!_SuppressConsolidatedSceneryWarning)
                            {
                                SplashScreen.Refresh();
                                // Shown only when the suppress check box was not ticked in the
                                // settings read at start-up.
                                _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                                _SwitchingInfoDialog.ShowDialog();
                                SplashScreen.Refresh();
                            }

                            // And only allow one of the fixed season buttons to be enabled (don't allow setting or switching by date)
                            EnableTaskButtons(eScenerySwitchOptions.FixedSeasonOnly);
                        }
                        else if (_SeasonSwitcher.SceneryProcessingErrors.MissingSeasonMapsDetected)
                        {
                            // Missing seasonal maps were detected...
                            SplashScreen.Refresh();
                            _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                            _SwitchingInfoDialog.ShowDialog();
                            SplashScreen.Refresh();

                            // And full enable of all settings...
                            EnableTaskButtons(eScenerySwitchOptions.All);
                        }
                        else if (_SeasonSwitcher.SceneryProcessingErrors.InvalidSeasonMapsDetected || _SeasonSwitcher.SceneryProcessingErrors.UnnecessarySeasonMapsDetected)
                        {
                            // We display invalid or unnecessary seasonal maps...
                            SplashScreen.Refresh();
                            _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                            _SwitchingInfoDialog.ShowDialog();
                            SplashScreen.Refresh();

                            // But full enable of all settings...
                            EnableTaskButtons(eScenerySwitchOptions.All);
                        }

                        // By-date switching is tried only without consolidated scenery; the branch
                        // above has already cleared _CurrentSeasonSetByDate in that case, so it
                        // falls to the fixed season.
                        if (!_SeasonSwitcher.SceneryProcessingErrors.ConsolidatedSceneryDetected & _CurrentSeasonSetByDate)
                        {
                            // Worked case for the last argument below: with only unnecessary maps
                            // found it is true; with missing or invalid maps found it is false,
                            // since !true & anything gives false.
                            AddLogFileEntry(_LogFile, "Switching to last used season (set by date) on start-up");
                            // We switch to the last used season (by date), suppressing any warnings that are noted during switching (if there were any we've already been notified above)
                            _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(_CurrentSeasonFlightDate, _CurrentDefaultSeason,
                                                    SeasonSwitcher.eSwitchingInitiatedBy.AutomaticallyAtStartUp, (!_SeasonSwitcher.SceneryProcessingErrors.MissingSeasonMapsDetected & !_SeasonSwitcher.SceneryProcessingErrors.InvalidSeasonMapsDetected));
                        }
                        else
                        {
                            AddLogFileEntry(_LogFile, "Switching to last used fixed season on start-up");
                            // We switch to the last used season
                            _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(_CurrentSeason, SeasonSwitcher.eSwitchingInitiatedBy.AutomaticallyAtStartUp);
                        }

                        // Only SwitchingFailed ends the program here; any other outcome keeps the
                        // form open with the buttons enabled above.
                        if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingFailed)
                        {
                            // OK so the user was notified regarding the errors and chose to switch anyway... but switching failed, so we forced switching - user must exit the app.
                            // Start-up validation (pass or pass with warnings) shouldn't be succeeded by switching failed, but just in case... user must exit the app.
                            SplashScreen.Close(); SplashScreen.Dispose();

                            _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                            _SwitchingInfoDialog.ShowDialog();

                            PrepareForShutDown();
                            Close();
                        }
                        break;

                    // Validation failed, so nothing is switched and the same shutdown order as in
                    // the first case follows.
                    case SeasonSwitcher.eSwitchingStatus.StartUpValidationFailed:
                        // Something went wrong... user must exit the app.
                        SplashScreen.Close(); SplashScreen.Dispose();

                        _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                        _SwitchingInfoDialog.ShowDialog();

                        PrepareForShutDown();
                        Close();
                        break;
                }

                // Leaving by return still runs the finally block, which restores cursors and
                // disposes the info dialog.
                return;
            }
            catch (SeasonSwitcherException ex)
            {
                // Any start-up exception leaves every button disabled, shows the error, saves
                // settings, closes the log and then closes the form, so the program ends.
                DisableAllTaskButtons();

                DisplayAndLogException(ex);

                PrepareForShutDown();
                Close();
            }
            catch (UITaskFormException ex)
            {
                DisableAllTaskButtons();

                DisplayAndLogException(ex);

                PrepareForShutDown();
                Close();
            }
            catch (Exception ex)
            {
                DisableAllTaskButtons();

                DisplayAndLogException(ex);

                PrepareForShutDown();
                Close();
            }
            finally
            {
                // ShowNormalCursor undoes the wait cursor and, reading _TaskButtonsEnabled, gives
                // usable buttons a hand cursor and the others a No cursor.
                ShowNormalCursor();
                if (_SwitchingInfoDialog != null) _SwitchingInfoDialog.Dispose();
            }
        }

        /// <summary>
        /// Hides the form while the method labels and button colours are set from the loaded state,
        /// then shows and repaints it. Setting Checked raises CheckedChanged when the value
        /// differs, which writes the same value back to the field.
        /// </summary>
        private void UITaskForm_Load(object sender, EventArgs e)
        {
            Hide();
            SuspendLayout();
            HighlightActiveSeason();
            chkSuppressConsolidatedSceneryWarning.Checked = _SuppressConsolidatedSceneryWarning;
            ResumeLayout();
            Show(); Refresh();
        }

        /// <summary>
        /// Every close, whether by the user or by code, saves settings and closes the log through
        /// PrepareForShutDown.
        /// </summary>
        private void UITaskForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PrepareForShutDown();
        }

        /// <summary>
        /// Only the six link labels are wired to this handler, so the cast holds; entering paints
        /// the button as selected.
        /// </summary>
        private void BtnItem_MouseEnter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.LinkLabel linkLabel = (System.Windows.Forms.LinkLabel)sender;
            ShowButtonSelected(GetButton(linkLabel.Name), true);
        }

        /// <summary>
        /// Leaving repaints the button as enabled, and ShowButtonSelected then puts the active
        /// colour back on the button of the current method.
        /// </summary>
        private void BtnItem_MouseLeave(object sender, System.EventArgs e)
        {
            System.Windows.Forms.LinkLabel linkLabel = (System.Windows.Forms.LinkLabel)sender;
            ShowButtonSelected(GetButton(linkLabel.Name), false);
        }

        /// <summary>
        /// Both MouseClick and LinkClicked send the same button to HandleButtonItemSelected. A
        /// click on the link text raises MouseClick and then, in the same mouse-up, LinkClicked,
        /// which _MouseClickHandled makes skip that click. The flag is cleared once the mouse-up
        /// has been handled, so Enter on a focused button, which raises LinkClicked alone, still
        /// switches.
        /// </summary>
        private void BtnItem_MouseClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.LinkLabel linkLabel = (System.Windows.Forms.LinkLabel)sender;
            HandleButtonItemSelected(GetButton(linkLabel.Name));
            _MouseClickHandled = true;
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(() => _MouseClickHandled = false));
        }

        private void BtnItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Windows.Forms.LinkLabel linkLabel = (System.Windows.Forms.LinkLabel)sender;
            if (!_MouseClickHandled) HandleButtonItemSelected(GetButton(linkLabel.Name));
        }

        /// <summary>
        /// Keeps the field in step with the check box so the choice is saved on shutdown.
        /// </summary>
        private void chkSuppressConsolidatedSceneryWarning_CheckedChanged(object sender, EventArgs e)
        {
            _SuppressConsolidatedSceneryWarning = chkSuppressConsolidatedSceneryWarning.Checked;
        }

        /// <summary>
        /// Paints hover feedback for one button, only when that button is usable in the current
        /// state, so a disabled button keeps its disabled image. Afterwards the active method's
        /// button is given the active colour again, so hovering off it does not lose the highlight.
        /// Example: with Winter active, leaving the Winter button sets Peru in the else branch,
        /// then the switch on _CurrentSeason sets it back to ForestGreen.
        /// </summary>
        private void ShowButtonSelected(eButtonSelectionItems selectedItem, bool selected)
        {
            SuspendLayout();
            switch (selectedItem)
            {
                case eButtonSelectionItems.BtnSetSeasonByDate:
                    // The date button reacts only when everything is enabled, not under
                    // FixedSeasonOnly.
                    if (_TaskButtonsEnabled == eScenerySwitchOptions.All)
                    {
                        if (selected)
                        {
                            lnklblSetByDate.Image = global::MelleNia.Properties.Resources.SeasonByDateSelected;
                            lnklblSetByDate.BackColor = ItemActiveColour;
                        }
                        else
                        {
                            lnklblSetByDate.Image = global::MelleNia.Properties.Resources.SeasonByDateEnabled;
                            lnklblSetByDate.BackColor = ItemInactiveColour;
                        }
                    }
                    break;
                case eButtonSelectionItems.BtnSetWinter:
                    // Fixed-season buttons react under both All and FixedSeasonOnly; | on two
                    // bools gives the same result as || here.
                    if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
                    {
                        if (selected)
                        {
                            lnklblSetToWinter.Image = global::MelleNia.Properties.Resources.WinterSelected;
                            lnklblSetToWinter.BackColor = ItemActiveColour;
                        }
                        else
                        {
                            lnklblSetToWinter.Image = global::MelleNia.Properties.Resources.WinterEnabled;
                            lnklblSetToWinter.BackColor = ItemInactiveColour;
                        }
                    }
                    break;
                case eButtonSelectionItems.BtnSetSpring:
                    if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
                    {
                        if (selected)
                        {
                            lnklblSetToSpring.Image = global::MelleNia.Properties.Resources.SpringSelected;
                            lnklblSetToSpring.BackColor = ItemActiveColour;
                        }
                        else
                        {
                            lnklblSetToSpring.Image = global::MelleNia.Properties.Resources.SpringEnabled;
                            lnklblSetToSpring.BackColor = ItemInactiveColour;
                        }
                    }
                    break;
                case eButtonSelectionItems.BtnSetSummer:
                    if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
                    {
                        if (selected)
                        {
                            lnklblSetToSummer.Image = global::MelleNia.Properties.Resources.SummerSelected;
                            lnklblSetToSummer.BackColor = ItemActiveColour;
                        }
                        else
                        {
                            lnklblSetToSummer.Image = global::MelleNia.Properties.Resources.SummerEnabled;
                            lnklblSetToSummer.BackColor = ItemInactiveColour;
                        }
                    }
                    break;
                case eButtonSelectionItems.BtnSetFall:
                    if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
                    {
                        if (selected)
                        {
                            lnklblSetToFall.Image = global::MelleNia.Properties.Resources.FallSelected;
                            lnklblSetToFall.BackColor = ItemActiveColour;
                        }
                        else
                        {
                            lnklblSetToFall.Image = global::MelleNia.Properties.Resources.FallEnabled;
                            lnklblSetToFall.BackColor = ItemInactiveColour;
                        }
                    }
                    break;
                case eButtonSelectionItems.BtnSetNoSeason:
                    if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
                    {
                        if (selected)
                        {
                            lnklblSetToNoSeason.Image = global::MelleNia.Properties.Resources.NoSeasonSelected;
                            lnklblSetToNoSeason.BackColor = ItemActiveColour;
                        }
                        else
                        {
                            lnklblSetToNoSeason.Image = global::MelleNia.Properties.Resources.NoSeasonEnabled;
                            lnklblSetToNoSeason.BackColor = ItemInactiveColour;
                        }
                    }
                    break;
            }

            // Re-marks the active method; when the date method is active, no fixed-season button
            // is marked.
            if (_CurrentSeasonSetByDate)
            {
                lnklblSetByDate.BackColor = ItemActiveColour;
            }
            else
            {
                switch (_CurrentSeason)
                {
                    case SeasonSwitcher.eSeasons.Winter:
                        lnklblSetToWinter.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.Spring:
                        lnklblSetToSpring.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.Summer:
                        lnklblSetToSummer.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.Fall:
                        lnklblSetToFall.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.NoSeason:
                        lnklblSetToNoSeason.BackColor = ItemActiveColour;
                        break;
                }
            }
            // ResumeLayout(true) lays out at once and Refresh repaints synchronously, so the
            // change shows before the handler returns.
            ResumeLayout(true);
            Refresh();
        }

        /// <summary>
        /// Routes a button to its switch method, honouring _TaskButtonsEnabled: the date button
        /// only under All, the fixed-season buttons under All or FixedSeasonOnly, and nothing under
        /// None. Any exception from a switch disables every button and shows the error, so no
        /// further switching is possible in this run.
        /// </summary>
        private void HandleButtonItemSelected(eButtonSelectionItems selectedItem)
        {
            try
            {
                // Allow change to season object - determine new season or flight date...
                if (_TaskButtonsEnabled == eScenerySwitchOptions.All)
                {
                    // Passing the field by ref lets the method store the date the user confirms
                    // straight into _CurrentSeasonFlightDate.
                    if (selectedItem == eButtonSelectionItems.BtnSetSeasonByDate) SwitchToSeasonForDate(ref _CurrentSeasonFlightDate);
                }

                if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
                {
                    if (selectedItem == eButtonSelectionItems.BtnSetWinter ||
                        selectedItem == eButtonSelectionItems.BtnSetSpring ||
                        selectedItem == eButtonSelectionItems.BtnSetSummer ||
                        selectedItem == eButtonSelectionItems.BtnSetFall ||
                        selectedItem == eButtonSelectionItems.BtnSetNoSeason)
                    {
                        // _CurrentSeason takes the new value before the switch runs, whatever its
                        // outcome; _CurrentSeasonSetByDate is cleared only when the switch
                        // succeeds.
                        switch (selectedItem)
                        {
                            case eButtonSelectionItems.BtnSetWinter:
                                _CurrentSeason = SeasonSwitcher.eSeasons.Winter;
                                break;
                            case eButtonSelectionItems.BtnSetSpring:
                                _CurrentSeason = SeasonSwitcher.eSeasons.Spring;
                                break;
                            case eButtonSelectionItems.BtnSetSummer:
                                _CurrentSeason = SeasonSwitcher.eSeasons.Summer;
                                break;
                            case eButtonSelectionItems.BtnSetFall:
                                _CurrentSeason = SeasonSwitcher.eSeasons.Fall;
                                break;
                            case eButtonSelectionItems.BtnSetNoSeason:
                                _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
                                break;
                        }

                        SwitchToFixedSeason(_CurrentSeason);
                    }
                }
            }
            catch (SeasonSwitcherException ex)
            {
                DisableAllTaskButtons();
                DisplayAndLogException(ex);
            }
            catch (UITaskFormException ex)
            {
                DisableAllTaskButtons();
                DisplayAndLogException(ex);
            }
            catch (Exception ex)
            {
                DisableAllTaskButtons();
                DisplayAndLogException(ex);
            }
        }

        /// <summary>
        /// Maps a link label's Name to its button value; the strings must match the Name properties
        /// set in InitializeComponent, and any other name falls back to BtnSetNoSeason.
        /// </summary>
        private eButtonSelectionItems GetButton(string buttonName)
        {
            eButtonSelectionItems selectedItem = eButtonSelectionItems.BtnSetNoSeason;
            switch (buttonName)
            {
                case "lnklblSetByDate":
                    selectedItem = eButtonSelectionItems.BtnSetSeasonByDate;
                    break;
                case "lnklblSetToWinter":
                    selectedItem = eButtonSelectionItems.BtnSetWinter;
                    break;
                case "lnklblSetToSpring":
                    selectedItem = eButtonSelectionItems.BtnSetSpring;
                    break;
                case "lnklblSetToSummer":
                    selectedItem = eButtonSelectionItems.BtnSetSummer;
                    break;
                case "lnklblSetToFall":
                    selectedItem = eButtonSelectionItems.BtnSetFall;
                    break;
                case "lnklblSetToNoSeason":
                    selectedItem = eButtonSelectionItems.BtnSetNoSeason;
                    break;
            }

            return selectedItem;
        }

        /// <summary>
        /// Resets every method label and button to the inactive look, then highlights exactly one
        /// method: by date only when all buttons are enabled and the date method is active,
        /// otherwise No Season when _CurrentSeason is NoSeason, otherwise the fixed season. Under
        /// FixedSeasonOnly the date method's labels are dimmed and marked Disabled.
        /// </summary>
        private void HighlightActiveSeason()
        {
            // Reset all settings first...
            SuspendLayout();
            if (_TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
            {
                lblDateActive.ForeColor = ItemDisabledColour;
                lblDateActive.Text = "Method (1)\nDisabled";
                lblSetByDate.ForeColor = ItemDisabledColour;
                lblDefaultSeason.ForeColor = ItemDisabledColour;
                lblDefaultSeason.Visible = false;
            }
            else
            {
                lblDateActive.ForeColor = ItemInactiveColour;
                lblDateActive.Text = "Method (1)";
                lblSetByDate.ForeColor = ItemInactiveColour;
                lnklblSetByDate.BackColor = ItemInactiveColour;
                lblDefaultSeason.ForeColor = ItemInactiveColour;
                lblDefaultSeason.Visible = false;
            }

            lblSeasonActive.ForeColor = ItemInactiveColour;
            lblSeasonActive.Text = "Method (2)";
            lblSetBySeason.ForeColor = ItemInactiveColour;
            lnklblSetToWinter.BackColor = ItemInactiveColour;
            lnklblSetToSpring.BackColor = ItemInactiveColour;
            lnklblSetToSummer.BackColor = ItemInactiveColour;
            lnklblSetToFall.BackColor = ItemInactiveColour;

            lblNoSeasonActive.ForeColor = ItemInactiveColour;
            lblNoSeasonActive.Text = "Method (3)";
            lblSetNoSeason.ForeColor = ItemInactiveColour;
            lnklblSetToNoSeason.BackColor = ItemInactiveColour;

            // Now highlight what is needed...
            if (_TaskButtonsEnabled == eScenerySwitchOptions.All & _CurrentSeasonSetByDate)
            {
                lblDateActive.ForeColor = ItemActiveColour;
                // ToShortDateString follows the current culture, the same form the log entries
                // use.
                lblDateActive.Text = "Method (1)\nActive: " + _CurrentSeasonFlightDate.ToShortDateString();
                lblSetByDate.ForeColor = ItemActiveColour;
                lnklblSetByDate.BackColor = ItemActiveColour;
                // The default-season note appears only when the date method is active and the
                // switcher reports missing or invalid maps; this reads _SeasonSwitcher, so it must
                // not be null when this runs.
                if (_SeasonSwitcher.SceneryProcessingErrors.MissingSeasonMapsDetected | _SeasonSwitcher.SceneryProcessingErrors.InvalidSeasonMapsDetected)
                {
                    lblDefaultSeason.Text = "Missing or Invalid Season Maps -\nDefault Season Chosen: " + SeasonName(_CurrentDefaultSeason, true);
                    lblDefaultSeason.ForeColor = ItemActiveColour;
                    lblDefaultSeason.Visible = true;
                }
            }
            else if (_CurrentSeason == SeasonSwitcher.eSeasons.NoSeason)
            {
                // No Season is its own method (3), separate from the fixed seasons of method (2).
                lblNoSeasonActive.ForeColor = ItemActiveColour;
                lblNoSeasonActive.Text = "Method (3)\nActive: No Season";
                lblSetNoSeason.ForeColor = ItemActiveColour;
                lnklblSetToNoSeason.BackColor = ItemActiveColour;
            }
            else
            {
                lblSeasonActive.ForeColor = ItemActiveColour;
                // The season name is appended below; only the four fixed seasons add a name and
                // mark their button.
                lblSeasonActive.Text = "Method (2)\nActive: ";
                lblSetBySeason.ForeColor = ItemActiveColour;
                switch (_CurrentSeason)
                {
                    case SeasonSwitcher.eSeasons.Winter:
                        lblSeasonActive.Text += "Winter";
                        lnklblSetToWinter.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.Spring:
                        lblSeasonActive.Text += "Spring";
                        lnklblSetToSpring.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.Summer:
                        lblSeasonActive.Text += "Summer";
                        lnklblSetToSummer.BackColor = ItemActiveColour;
                        break;
                    case SeasonSwitcher.eSeasons.Fall:
                        lblSeasonActive.Text += "Fall";
                        lnklblSetToFall.BackColor = ItemActiveColour;
                        break;
                }
            }
            ResumeLayout(true);
            Refresh();
        }

        /// <summary>
        /// Show, not ShowDialog, returns at once so the switch call can run while the pop-up is
        /// visible, and the immediate Refresh paints it before that call. ClosePopUp works on the
        /// pop-up from the last ShowPopUp.
        /// </summary>
        private void ShowSwitchingInProgress(eSwitchingProgressPopUpActions popUpAction)
        {
            switch (popUpAction)
            {
                case eSwitchingProgressPopUpActions.ShowPopUp:
                    _SwitchingProgressDialog = new UISwitchingProgress();
                    _SwitchingProgressDialog.Show();
                    _SwitchingProgressDialog.Refresh();
                    break;
                case eSwitchingProgressPopUpActions.ClosePopUp:
                    _SwitchingProgressDialog.Hide();
                    _SwitchingProgressDialog.Close();
                    if (_SwitchingProgressDialog != null) _SwitchingProgressDialog.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Sets the form and each direct child control back to the default cursor, then gives
        /// usable buttons a hand and the others a No cursor according to _TaskButtonsEnabled.
        /// </summary>
        private void ShowNormalCursor()
        {
            SuspendLayout();
            foreach (Control c in Controls) { c.Cursor = System.Windows.Forms.Cursors.Default; }
            if (_TaskButtonsEnabled == eScenerySwitchOptions.All)
                lnklblSetByDate.Cursor = System.Windows.Forms.Cursors.Hand;
            else
                lnklblSetByDate.Cursor = System.Windows.Forms.Cursors.No;

            if (_TaskButtonsEnabled == eScenerySwitchOptions.All | _TaskButtonsEnabled == eScenerySwitchOptions.FixedSeasonOnly)
            {
                lnklblSetToWinter.Cursor = System.Windows.Forms.Cursors.Hand;
                lnklblSetToSpring.Cursor = System.Windows.Forms.Cursors.Hand;
                lnklblSetToSummer.Cursor = System.Windows.Forms.Cursors.Hand;
                lnklblSetToFall.Cursor = System.Windows.Forms.Cursors.Hand;
                lnklblSetToNoSeason.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                lnklblSetToWinter.Cursor = System.Windows.Forms.Cursors.No;
                lnklblSetToSpring.Cursor = System.Windows.Forms.Cursors.No;
                lnklblSetToSummer.Cursor = System.Windows.Forms.Cursors.No;
                lnklblSetToFall.Cursor = System.Windows.Forms.Cursors.No;
                lnklblSetToNoSeason.Cursor = System.Windows.Forms.Cursors.No;
            }
            Cursor = System.Windows.Forms.Cursors.Default;
            ResumeLayout();
        }

        /// <summary>
        /// Puts the wait cursor on the form and each direct child control, overwriting the buttons'
        /// own cursors as well, so ShowNormalCursor must run afterwards to restore them.
        /// </summary>
        private void ShowWaitCursor()
        {
            SuspendLayout();
            foreach (Control c in Controls) { c.Cursor = System.Windows.Forms.Cursors.WaitCursor; }
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ResumeLayout();
        }

        /// <summary>
        /// Starts from the all-disabled look so buttons outside the chosen option stay disabled,
        /// then records the option and switches on the matching buttons. The state has to be set
        /// after DisableAllTaskButtons, which itself sets None. Example: FixedSeasonOnly leaves the
        /// date button disabled and enables the five season buttons.
        /// </summary>
        private void EnableTaskButtons(eScenerySwitchOptions buttonsToEnable)
        {
            SuspendLayout();
            DisableAllTaskButtons();
            _TaskButtonsEnabled = buttonsToEnable;
            if (buttonsToEnable == eScenerySwitchOptions.All)
            {
                lnklblSetByDate.Image = global::MelleNia.Properties.Resources.SeasonByDateEnabled;
                lnklblSetByDate.ActiveLinkColor = ItemEnabledColour;
                lnklblSetByDate.LinkColor = ItemEnabledColour;
                lnklblSetByDate.VisitedLinkColor = ItemEnabledColour;
                lnklblSetByDate.Cursor = System.Windows.Forms.Cursors.Hand;
            }

            if (buttonsToEnable == eScenerySwitchOptions.All | buttonsToEnable == eScenerySwitchOptions.FixedSeasonOnly)
            {
                lnklblSetToWinter.Image = global::MelleNia.Properties.Resources.WinterEnabled;
                lnklblSetToWinter.ActiveLinkColor = ItemEnabledColour;
                lnklblSetToWinter.LinkColor = ItemEnabledColour;
                lnklblSetToWinter.VisitedLinkColor = ItemEnabledColour;
                lnklblSetToWinter.Cursor = System.Windows.Forms.Cursors.Hand;

                lnklblSetToSpring.Image = global::MelleNia.Properties.Resources.SpringEnabled;
                lnklblSetToSpring.ActiveLinkColor = ItemEnabledColour;
                lnklblSetToSpring.LinkColor = ItemEnabledColour;
                lnklblSetToSpring.VisitedLinkColor = ItemEnabledColour;
                lnklblSetToSpring.Cursor = System.Windows.Forms.Cursors.Hand;

                lnklblSetToSummer.Image = global::MelleNia.Properties.Resources.SummerEnabled;
                lnklblSetToSummer.ActiveLinkColor = ItemEnabledColour;
                lnklblSetToSummer.LinkColor = ItemEnabledColour;
                lnklblSetToSummer.VisitedLinkColor = ItemEnabledColour;
                lnklblSetToSummer.Cursor = System.Windows.Forms.Cursors.Hand;

                lnklblSetToFall.Image = global::MelleNia.Properties.Resources.FallEnabled;
                lnklblSetToFall.ActiveLinkColor = ItemEnabledColour;
                lnklblSetToFall.LinkColor = ItemEnabledColour;
                lnklblSetToFall.VisitedLinkColor = ItemEnabledColour;
                lnklblSetToFall.Cursor = System.Windows.Forms.Cursors.Hand;

                lnklblSetToNoSeason.Image = global::MelleNia.Properties.Resources.NoSeasonEnabled;
                lnklblSetToNoSeason.ActiveLinkColor = ItemEnabledColour;
                lnklblSetToNoSeason.LinkColor = ItemEnabledColour;
                lnklblSetToNoSeason.VisitedLinkColor = ItemEnabledColour;
                lnklblSetToNoSeason.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Gives every button its disabled image, dimmed link colours and a No cursor, and sets the
        /// state to None so the click and hover handlers ignore them.
        /// </summary>
        private void DisableAllTaskButtons()
        {
            SuspendLayout();
            _TaskButtonsEnabled = eScenerySwitchOptions.None;

            lnklblSetByDate.Image = global::MelleNia.Properties.Resources.SeasonByDateDisabled;
            lnklblSetByDate.ActiveLinkColor = ItemDisabledColour;
            lnklblSetByDate.LinkColor = ItemDisabledColour;
            lnklblSetByDate.VisitedLinkColor = ItemDisabledColour;
            lnklblSetByDate.Cursor = System.Windows.Forms.Cursors.No;

            lnklblSetToWinter.Image = global::MelleNia.Properties.Resources.WinterDisabled;
            lnklblSetToWinter.ActiveLinkColor = ItemDisabledColour;
            lnklblSetToWinter.LinkColor = ItemDisabledColour;
            lnklblSetToWinter.VisitedLinkColor = ItemDisabledColour;
            lnklblSetToWinter.Cursor = System.Windows.Forms.Cursors.No;

            lnklblSetToSpring.Image = global::MelleNia.Properties.Resources.SpringDisabled;
            lnklblSetToSpring.ActiveLinkColor = ItemDisabledColour;
            lnklblSetToSpring.LinkColor = ItemDisabledColour;
            lnklblSetToSpring.VisitedLinkColor = ItemDisabledColour;
            lnklblSetToSpring.Cursor = System.Windows.Forms.Cursors.No;

            lnklblSetToSummer.Image = global::MelleNia.Properties.Resources.SummerDisabled;
            lnklblSetToSummer.ActiveLinkColor = ItemDisabledColour;
            lnklblSetToSummer.LinkColor = ItemDisabledColour;
            lnklblSetToSummer.VisitedLinkColor = ItemDisabledColour;
            lnklblSetToSummer.Cursor = System.Windows.Forms.Cursors.No;

            lnklblSetToFall.Image = global::MelleNia.Properties.Resources.FallDisabled;
            lnklblSetToFall.ActiveLinkColor = ItemDisabledColour;
            lnklblSetToFall.LinkColor = ItemDisabledColour;
            lnklblSetToFall.VisitedLinkColor = ItemDisabledColour;
            lnklblSetToFall.Cursor = System.Windows.Forms.Cursors.No;

            lnklblSetToNoSeason.Image = global::MelleNia.Properties.Resources.NoSeasonDisabled;
            lnklblSetToNoSeason.ActiveLinkColor = ItemDisabledColour;
            lnklblSetToNoSeason.LinkColor = ItemDisabledColour;
            lnklblSetToNoSeason.VisitedLinkColor = ItemDisabledColour;
            lnklblSetToNoSeason.Cursor = System.Windows.Forms.Cursors.No;

            ResumeLayout();
        }

        /// <summary>
        /// Switches by flight date only when no simulator is active and the seasonal scenery BGL
        /// files are not in use; otherwise it reports a failed switch without touching the scenery.
        /// Cancelling the date dialog does nothing more. When the switcher finds missing or invalid
        /// season maps for the date, the user picks a default season first; otherwise the stored
        /// default is passed on. Exceptions go to the caller, and the finally block disposes the
        /// dialogs and restores cursors.
        /// </summary>
        private void SwitchToSeasonForDate(ref DateTime flightDate)
        {
            try
            {
                // & evaluates both sides; either an active simulator or BGL files in use sends
                // control to the else branch.
                if (_SeasonSwitcher.ActiveSimulator == SeasonSwitcher.eSimulators.None & !_SeasonSwitcher.VELVETIASeasonalSceneryBGLsInUse)
                {
                    _GetFlightDateDialog = new UIFlightDateDialog(flightDate);
                    if (_GetFlightDateDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The confirmed date is written back through ref before switching, so it
                        // is kept whatever the switch result.
                        flightDate = _GetFlightDateDialog.FlightDate;
                        AddLogFileEntry(_LogFile, "User chose to switch to season(s) for date " + flightDate.ToShortDateString());

                        if (_SeasonSwitcher.SeasonMapsAreMissingOrInvalid(flightDate, true))
                        {
                            _GetDefaultSeasonDialog = new UIDefaultSeasonDialog(flightDate);
                            _GetDefaultSeasonDialog.ShowDialog();
                            // The season picked here becomes _CurrentDefaultSeason, which is saved
                            // on shutdown and reused on the next start.
                            _CurrentDefaultSeason = _GetDefaultSeasonDialog.SelectedSeason;

                            ShowWaitCursor();
                            Refresh();

                            ShowSwitchingInProgress(eSwitchingProgressPopUpActions.ShowPopUp);
                            // The last argument is false on this path, where maps are missing or
                            // invalid, and true on the other, matching what start-up passes for
                            // the same cases.
                            _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(flightDate, _CurrentDefaultSeason, SeasonSwitcher.eSwitchingInitiatedBy.ManuallyByUser, false);
                        }
                        else
                        {
                            ShowWaitCursor();
                            Refresh();

                            ShowSwitchingInProgress(eSwitchingProgressPopUpActions.ShowPopUp);
                            _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(flightDate, _CurrentDefaultSeason, SeasonSwitcher.eSwitchingInitiatedBy.ManuallyByUser, true);
                        }

                        // The pause blocks this thread for _SwitchingDelayMilliSecs while the
                        // pop-up stays up; a value of 0 skips it.
                        if (_SwitchingDelayMilliSecs > 0) System.Threading.Thread.Sleep(_SwitchingDelayMilliSecs);
                        ShowSwitchingInProgress(eSwitchingProgressPopUpActions.ClosePopUp);

                        // Success, with or without warnings, makes the date method active; a
                        // failed switch leaves the method flag as it was.
                        if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceeded | _SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceededWithWarnings)
                        {
                            _CurrentSeasonSetByDate = true; // Yes - already de-selected when switch|setting by a fixed season method
                        }

                        HighlightActiveSeason();

                        _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                        _SwitchingInfoDialog.ShowDialog();
                        // The program closes here only on a plain SwitchingSucceeded when the
                        // dialog reports CloseAppOnReturn; a success with warnings keeps it open.
                        if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceeded & _SwitchingInfoDialog.CloseAppOnReturn)
                        {
                            ShowNormalCursor();
                            Close();
                        }
                    }
                }
                else
                {
                    // Seasonal scenery is in use by one or more simulators, we cannot switch yet...
                    _SwitchingStatus = SeasonSwitcher.eSwitchingStatus.SwitchingFailed;
                    // The dialog is given SwitchingFailed together with the switcher's current
                    // ActiveSimulator.
                    _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                    _SwitchingInfoDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw ex; // Pass any exceptions to the calling procedure
            }
            finally
            {
                // Each dialog field is disposed if set, and the cursors are restored from
                // _TaskButtonsEnabled whether or not a switch ran.
                if (_GetFlightDateDialog != null) _GetFlightDateDialog.Dispose();
                if (_GetDefaultSeasonDialog != null) _GetDefaultSeasonDialog.Dispose();
                if (_SwitchingInfoDialog != null) _SwitchingInfoDialog.Dispose();
                ShowNormalCursor();
            }
        }

        /// <summary>
        /// Same flow as the date method without the date and default-season dialogs: checks that
        /// the scenery is free, logs, shows the pop-up, switches, pauses, repaints and reports.
        /// Success with or without warnings clears the date flag so the fixed season becomes
        /// active; exceptions go to the caller.
        /// </summary>
        private void SwitchToFixedSeason(SeasonSwitcher.eSeasons season)
        {
            try
            {
                // Can only switch to a fixed season if the seasonal BGLs are not in use
                if (_SeasonSwitcher.ActiveSimulator == SeasonSwitcher.eSimulators.None & !_SeasonSwitcher.VELVETIASeasonalSceneryBGLsInUse)
                {
                    // The log uses the lower-case season name, with No Season written as 'no
                    // season' in quotes.
                    AddLogFileEntry(_LogFile, "User chose to switch to season " + SeasonName(season, false));

                    ShowWaitCursor();
                    Refresh();

                    ShowSwitchingInProgress(eSwitchingProgressPopUpActions.ShowPopUp);
                    _SwitchingStatus = _SeasonSwitcher.SwitchVELVETIASceneryToSeason(season, SeasonSwitcher.eSwitchingInitiatedBy.ManuallyByUser);
                    if (_SwitchingDelayMilliSecs > 0) System.Threading.Thread.Sleep(_SwitchingDelayMilliSecs);
                    ShowSwitchingInProgress(eSwitchingProgressPopUpActions.ClosePopUp);

                    if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceeded | _SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceededWithWarnings)
                    {
                        _CurrentSeasonSetByDate = false;
                    }

                    HighlightActiveSeason();

                    _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                    _SwitchingInfoDialog.ShowDialog();
                    if (_SwitchingStatus == SeasonSwitcher.eSwitchingStatus.SwitchingSucceeded & _SwitchingInfoDialog.CloseAppOnReturn)
                    {
                        ShowNormalCursor();
                        Close();
                    }
                }
                else
                {
                    // Seasonal scenery is in use by one or more simulators, we cannot switch yet...
                    _SwitchingStatus = SeasonSwitcher.eSwitchingStatus.SwitchingFailed;
                    _SwitchingInfoDialog = new UISwitchingInfoDialog(_SwitchingStatus, _SeasonSwitcher.SceneryProcessingErrors, _SeasonSwitcher.ActiveSimulator);
                    _SwitchingInfoDialog.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                throw ex; // Pass exceptions to the calling procedure
            }
            finally
            {
                if (_SwitchingInfoDialog != null) _SwitchingInfoDialog.Dispose();
                ShowNormalCursor();
            }
        }

        /// <summary>
        /// Looks for the old text settings file and returns true only when its season was migrated.
        /// With no old file nothing happens. With both the old file and the XML file, the old files
        /// are deleted and false is returned so the XML is loaded. With only the old file, its
        /// season is read, saved to XML, and the old files are removed once the save succeeds; true
        /// tells the constructor to skip loading.
        /// </summary>
        private bool OldSettingsFound()
        {
            bool migratedOldSettings = false;
            bool updateNewApp = false;

            // First look to see if the old settings file exists - if it does, it means the application is being run for the first time
            // and previous versions of the season switcher was once installed...
            if (File.Exists(Application.StartupPath + "\\curseasonset.txt"))
            {
                // Both files present means the XML file holds the settings in use, so the old text
                // file is discarded without being read.
                if (File.Exists(Application.StartupPath + "\\curseasonset.xml"))
                {
                    // This means the previous VELVETIA app has been upgraded, so we remove the old settings file
                    File.Delete(Application.StartupPath + "\\curseasonset.txt");

                    // Also delete the original season switcher program files...
                    if (File.Exists(Application.StartupPath + "\\VELVETIA Season Switcher v3.3.exe"))
                    {
                        File.Delete(Application.StartupPath + "\\VELVETIA Season Switcher v3.3.exe");
                    }
                    if (File.Exists(Application.StartupPath + "\\VELVETIA Season Switcher v3.3 Readme.txt"))
                    {
                        File.Delete(Application.StartupPath + "\\VELVETIA Season Switcher v3.3 Readme.txt");
                    }

                    AddLogFileEntry(_LogFile, "Old season switcher program and settings file were found and deleted (new settings take precedence)");
                }
                else
                {
                    MessageBox.Show("A season settings file from the previous VELVETIA Season Switcher ('curseasonset.txt') was found. " +
                            "This suggests the " + Application.ProductName + " is being run for the first time. The current season will be set to the value specified in the old settings " +
                            "file.\nA new settings file will be created when the " + Application.ProductName + " is closed and the old file will be deleted.", Application.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    migratedOldSettings = true;
                    // The reader is opened outside the try, so a failure to open leaves the method
                    // directly rather than through the wrapping catch below.
                    StreamReader sr = File.OpenText(Application.StartupPath + "\\curseasonset.txt");
                    try
                    {
                        _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
                        string setting = sr.ReadToEnd();
                        // Only the start of the text is matched, ignoring case, with 'no season'
                        // tested first; for example 'Summer' followed by a line break gives
                        // Summer, while text matching none of the five keeps the NoSeason set just
                        // above.
                        if (setting.StartsWith("no season", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
                        }
                        else if (setting.StartsWith("winter", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _CurrentSeason = SeasonSwitcher.eSeasons.Winter;
                        }
                        else if (setting.StartsWith("spring", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _CurrentSeason = SeasonSwitcher.eSeasons.Spring;
                        }
                        else if (setting.StartsWith("summer", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _CurrentSeason = SeasonSwitcher.eSeasons.Summer;
                        }
                        else if (setting.StartsWith("fall", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _CurrentSeason = SeasonSwitcher.eSeasons.Fall;
                        }

                        // The old file holds a single season, so it also becomes the default
                        // season for the date method.
                        _CurrentDefaultSeason = _CurrentSeason;

                        updateNewApp = true;
                        AddLogFileEntry(_LogFile, "Settings from the original VELVETIA Season Switcher were found and migrated");
                    }
                    catch (Exception ex)
                    {
                        // Any read failure is wrapped with the original as inner exception; the
                        // constructor's UITaskFormException catch then shows it and shuts down.
                        throw new UITaskFormException("Unable to read original VELVETIA Season Switcher settings file. Unhandled exception was detected - details follow.", ex);
                    }
                    finally
                    {
                        sr.Close();
                        // The old text file is deleted only once the new XML has been saved, so
                        // a failed save keeps the old settings for the next start. updateNewApp is
                        // only true when the read fully succeeded, so an old file that could not
                        // be read is left in place.
                        if (updateNewApp && SaveApplicationSettings())
                        {
                            File.Delete(Application.StartupPath + "\\curseasonset.txt");

                            // Also delete the original season switcher program files...
                            if (File.Exists(Application.StartupPath + "\\VELVETIA Season Switcher v3.3.exe"))
                            {
                                File.Delete(Application.StartupPath + "\\VELVETIA Season Switcher v3.3.exe");
                            }
                            if (File.Exists(Application.StartupPath + "\\VELVETIA Season Switcher v3.3 Readme.txt"))
                            {
                                File.Delete(Application.StartupPath + "\\VELVETIA Season Switcher v3.3 Readme.txt");
                            }
                        }
                    }
                }
            }

            return migratedOldSettings;
        }

        /// <summary>
        /// Reads the XML settings file into the fields, counting the six expected elements by name,
        /// ignoring case. A missing file gives a message and the defaults. Corrupt XML, an
        /// unreadable value or fewer than six counted elements restore every default in the finally
        /// block; an out-of-range delay alone resets only the delay to 6000. Any other exception
        /// also restores the defaults and is rethrown wrapped. Each matching element adds to the
        /// count, so a repeated element counts again.
        /// </summary>
        private void LoadApplicationSettings()
        {
            bool loadExceptionDetected = false;
            bool invalidSwitchingDelayDetected = false;
            int settingsCount = 0; // We expect 6 settings, if less than 6 then this is not a complete settings file
            const short totalSettings = 6;

            // First look to see if the season state file exists - if it does, it is not being run for the first time (or has been corrupted)...
            if (!File.Exists(Application.StartupPath + "\\curseasonset.xml"))
            {
                MessageBox.Show("Unable to find current season settings. The " + Application.ProductName +
                    " is either being run for the first time or the settings file is missing.\nThe season will be set to the default of 'No Season' which" +
                    " you can change after confirming this message.\nA settings file will be created when the " + Application.ProductName + " is closed.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
                _CurrentSeasonSetByDate = false;
                _CurrentSeasonFlightDate = DateTime.Today;
                _CurrentDefaultSeason = SeasonSwitcher.eSeasons.NoSeason;

                AddLogFileEntry(_LogFile, "Current season settings were not found - default of 'no season' will be set");
                AddLogFileEntry(_LogFile, "Application start-up folder will be used when scanning for scenery: " + _RootVELVETIASceneryScanFolder);

                return; // Nothing to read, so leave using the settings we initialised
            }

            // Opened outside the try, so a failure to open the file is not caught by the handlers
            // below and their finally block does not run.
            StreamReader sr = new StreamReader(Application.StartupPath + "\\curseasonset.xml", Encoding.UTF8);
            try
            {
                // Create an XML text reader to read in the required current settings from the settings file
                XmlTextReader xmlRdr = new XmlTextReader(sr);
                // With no resolver, DTD and external entity references in the file are not
                // fetched.
                xmlRdr.XmlResolver = null;

                // Read through all the xml elements of the settings file
                while (xmlRdr.Read())
                {
                    // Check we have the right element
                    if (xmlRdr.IsStartElement())
                    {
                        if (xmlRdr.Name.Equals("SetSeasonByDate", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Convert.ToBoolean accepts True or False in any case, the form
                            // Convert.ToString writes on save; other text raises FormatException,
                            // which restores every default.
                            _CurrentSeasonSetByDate = System.Convert.ToBoolean(xmlRdr.ReadElementContentAsString());
                            settingsCount++;
                        }
                        else if (xmlRdr.Name.Equals("CurrentSeasonDate", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Convert.ToDateTime parses with the current culture, the same culture
                            // Convert.ToString used when the value was saved.
                            _CurrentSeasonFlightDate = System.Convert.ToDateTime(xmlRdr.ReadElementContentAsString());
                            settingsCount++;
                        }
                        else if (xmlRdr.Name.Equals("CurrentSeason", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Unknown season text gives NoSeason rather than an error, so it never
                            // leads to the defaults path.
                            _CurrentSeason = GetSeasonFromAppSetting(xmlRdr.ReadElementContentAsString());
                            settingsCount++;
                        }
                        else if (xmlRdr.Name.Equals("CurrentDefaultSeason", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _CurrentDefaultSeason = GetSeasonFromAppSetting(xmlRdr.ReadElementContentAsString());
                            settingsCount++;
                        }
                        else if (xmlRdr.Name.Equals("SwitchingDelaySecs", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The file stores whole seconds, and this converts them to
                            // milliseconds. For example, a stored 7 becomes 7000 ms. The accepted
                            // range is 0 to 20000 ms, which is 0 to 20 seconds, and 0 turns the
                            // pause off. A stored 25 gives 25000, which fails the check below. The
                            // error is raised once the whole file has been read; the finally block
                            // then puts the value back to 6000, while the other settings stay as
                            // they are.
                            _SwitchingDelayMilliSecs = (Convert.ToInt32(xmlRdr.ReadElementContentAsString()) * 1000);
                            settingsCount++;
                            if (_SwitchingDelayMilliSecs < 0 || _SwitchingDelayMilliSecs > 20000)
                            {
                                invalidSwitchingDelayDetected = true;
                            }
                        }
                        else if (xmlRdr.Name.Equals("SuppressConsolidatedSceneryWarning", StringComparison.InvariantCultureIgnoreCase))
                        {
                            _SuppressConsolidatedSceneryWarning = System.Convert.ToBoolean(xmlRdr.ReadElementContentAsString());
                            settingsCount++;
                        }
                    }
                }
                // The count is tested first, so a file that is both incomplete and has a bad delay
                // reports the missing settings.
                if (settingsCount < totalSettings) throw new System.ApplicationException("Unable to apply current season settings. One or more settings are missing.\nThe season will be set to the default of 'No Season' which" +
                    " you can change after confirming this message.\nA new settings file will be created when the " + Application.ProductName + " is closed.");
                // Thrown after the loop, by which point every other setting has already been
                // applied.
                if (invalidSwitchingDelayDetected) throw new System.ApplicationException("Unable to apply current season settings. The switching delay value is invalid. " +
                    "It should be set to a value between 0 and 20 seconds (a value of 0 disables the delay).\nThe default value of 6 seconds will " +
                    "be applied and saved when the " + Application.ProductName + " is closed.");
                if (_CurrentSeasonSetByDate) AddLogFileEntry(_LogFile, "Current settings for switching by date " + _CurrentSeasonFlightDate.ToShortDateString() + " have been restored");
                else AddLogFileEntry(_LogFile, "Current settings for switching by season '" + SeasonName(_CurrentSeason, false) + "' have been restored");
                AddLogFileEntry(_LogFile, "Scan path for scenery (application start-up folder): " + _RootVELVETIASceneryScanFolder);

                // The finally block still runs after this return, but with a full count and a
                // valid delay it changes nothing.
                return; // We've read the settings in, so we're done
            }
            catch (XmlException)
            {
                // Malformed XML: the flag makes the finally block restore every default.
                loadExceptionDetected = true;
                MessageBox.Show("Unable to apply current season settings. The settings file is corrupted.\nThe season will be set to the default of 'No Season' which" +
                    " you can change after confirming this message.\nA new settings file will be created when the " + Application.ProductName + " is closed.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                AddLogFileEntry(_LogFile, "Unable to apply current season settings (settings file corrupted) - default of 'no season' will be set");
                AddLogFileEntry(_LogFile, "Application start-up folder will be used when scanning for scenery: " + _RootVELVETIASceneryScanFolder);
            }
            catch (FormatException)
            {
                // Raised by Convert.ToBoolean, Convert.ToDateTime or Convert.ToInt32 on text they
                // cannot parse, and handled the same way as corrupt XML.
                loadExceptionDetected = true;
                MessageBox.Show("Unable to apply current season settings. One or more settings values are invalid.\nThe season will be set to the default of 'No Season' which" +
                    " you can change after confirming this message.\nA new settings file will be created when the " + Application.ProductName + " is closed.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                AddLogFileEntry(_LogFile, "Unable to apply current season settings (settings values are invalid) - default of 'no season' will be set");
                AddLogFileEntry(_LogFile, "Application start-up folder will be used when scanning for scenery: " + _RootVELVETIASceneryScanFolder);
            }
            catch (ApplicationException appex)
            {
                // Covers both errors thrown above. loadExceptionDetected stays false, so the
                // finally block decides by settingsCount: a short count restores every default, a
                // full count restores only the delay.
                MessageBox.Show(appex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (settingsCount < totalSettings)
                {
                    AddLogFileEntry(_LogFile, "Unable to apply current season settings (setting values missing) - default of 'no season' will be set");
                    AddLogFileEntry(_LogFile, "Application start-up folder will be used when scanning for scenery: " + _RootVELVETIASceneryScanFolder);
                }
                else if (invalidSwitchingDelayDetected == true)
                {
                    AddLogFileEntry(_LogFile, "Switching delay value is invalid - default value of 6 seconds will be set");
                }
            }
            catch (Exception ex)
            {
                loadExceptionDetected = true;
                // The finally block restores every default before this wrapped exception reaches
                // the constructor, which shows it and shuts down.
                throw new UITaskFormException("Unable to read eSwitcher settings file. Unhandled exception was detected - details follow.", ex);
            }
            finally
            {
                sr.Close();
                if (loadExceptionDetected | settingsCount < totalSettings)
                {
                    // All of the default eSwitcher settings...
                    _CurrentSeasonSetByDate = false;
                    _CurrentSeasonFlightDate = DateTime.Today;
                    _CurrentSeason = SeasonSwitcher.eSeasons.NoSeason;
                    _CurrentDefaultSeason = SeasonSwitcher.eSeasons.NoSeason;
                    // The same 6000 default as the field initialiser and the constructor.
                    _SwitchingDelayMilliSecs = 6000;
                    _SuppressConsolidatedSceneryWarning = false;
                }
                else if (invalidSwitchingDelayDetected == true)
                {
                    // Set the switching delay value to the default of 6 seconds...
                    _SwitchingDelayMilliSecs = 6000;
                }
            }

        }

        /// <summary>
        /// Writes all six settings under one root element, using the element names
        /// LoadApplicationSettings reads, replaces the XML file in the start-up folder and logs the
        /// saved choice. Returns true on success, and OldSettingsFound deletes the old text file
        /// only then.
        /// </summary>
        private bool SaveApplicationSettings()
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // Create a new settings file, writes in the declaration line plus current season state...
                XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDoc.AppendChild(xmlDecl);

                // Create an XML element that is the current settings
                XmlElement currentSettings = xmlDoc.CreateElement("eSWitcherSeasonSettings");
                CreateXMLNode(xmlDoc, "SetSeasonByDate", Convert.ToString(_CurrentSeasonSetByDate), currentSettings);
                // Written with the current culture and including the time of day;
                // LoadApplicationSettings reads it back with Convert.ToDateTime.
                CreateXMLNode(xmlDoc, "CurrentSeasonDate", Convert.ToString(_CurrentSeasonFlightDate), currentSettings);
                // Season values are written as Winter, HardWinter, Spring, Summer, Fall or
                // NoSeason, the forms GetSeasonFromAppSetting accepts.
                CreateXMLNode(xmlDoc, "CurrentSeason", GetAppSettingFromSeason(_CurrentSeason), currentSettings);
                CreateXMLNode(xmlDoc, "CurrentDefaultSeason", GetAppSettingFromSeason(_CurrentDefaultSeason), currentSettings);
                // Integer division back to seconds: 6000 is written as 6. Loaded values are whole
                // seconds times 1000, so nothing is lost in the round trip.
                CreateXMLNode(xmlDoc, "SwitchingDelaySecs", Convert.ToString(_SwitchingDelayMilliSecs / 1000), currentSettings);
                CreateXMLNode(xmlDoc, "SuppressConsolidatedSceneryWarning", Convert.ToString(_SuppressConsolidatedSceneryWarning), currentSettings);

                // Append the settings to the body of the settings file
                xmlDoc.AppendChild(currentSettings);

                // Save the settings file
                xmlDoc.Save(Application.StartupPath + "\\curseasonset.xml");

                // The log records whichever method is active: the date, or the fixed season's
                // lower-case name.
                if (_CurrentSeasonSetByDate)
                    AddLogFileEntry(_LogFile, "Current settings for switching by date " + _CurrentSeasonFlightDate.ToShortDateString() + " have been saved");
                else
                    AddLogFileEntry(_LogFile, "Current settings for switching by season '" + SeasonName(_CurrentSeason, false) + "' have been saved");
                return true;
            }
            catch (Exception ex)
            {
                // A failed save is shown and logged but not rethrown, so shutdown continues; false
                // tells the caller that the save failed.
                DisplayAndLogException(ex);
                return false;
            }

        }

        private XmlElement CreateXMLNode(XmlDocument xmlDoc, string xmlName, XmlElement xmlParent)
        {
            // Create a new empty element with the name
            XmlElement xmlSubElement = xmlDoc.CreateElement(xmlName);

            // Add it to the node that was passed to the procedure
            xmlParent.AppendChild(xmlSubElement);

            // Return the new node to the calling procedure
            return (xmlSubElement);
        }

        /// <summary>
        /// Setting InnerText escapes characters such as &lt; and &amp;, so any string value is
        /// stored as plain text.
        /// </summary>
        private XmlElement CreateXMLNode(XmlDocument xmlDoc, string xmlName, string xmlInnerText, XmlElement xmlParent)
        {
            // Create a new element with the text value passed
            XmlElement xmlSubElement = xmlDoc.CreateElement(xmlName);
            xmlSubElement.InnerText = xmlInnerText;

            // Add it to the node that was passed to the procedure
            xmlParent.AppendChild(xmlSubElement);

            // Return the new node to the calling procedure
            return (xmlSubElement);
        }

        /// <summary>
        /// Any log from an earlier run is deleted first, so each run starts with an empty log; the
        /// StreamWriter buffers entries until SaveLogFile flushes and closes it.
        /// </summary>
        private TextWriter CreateLogFile(string logFilepath)
        {
            if (File.Exists(logFilepath) == true) File.Delete(logFilepath);
            return new StreamWriter(logFilepath);
        }

        /// <summary>
        /// Flushes the buffered entries to disk, then closes the writer.
        /// </summary>
        private void SaveLogFile(TextWriter logFile)
        {
            logFile.Flush();
            logFile.Close();
            logFile = null;
        }

        /// <summary>
        /// Prefixes each entry with the current short date, the long time in the current culture
        /// and a colon, giving lines of the form date time: message. The writer must be open, so
        /// entries belong between CreateLogFile and SaveLogFile.
        /// </summary>
        private void AddLogFileEntry(TextWriter logFile, string logEntry)
        {
            string dateTimeStamp = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": ";
            logFile.WriteLine(dateTimeStamp + logEntry);
        }

        /// <summary>
        /// Disposes the switcher first, then saves settings, then writes the shutdown entry and
        /// closes the log; saving before the log closes lets the save write its own entry.
        /// </summary>
        private void PrepareForShutDown()
        {
            if (_SeasonSwitcher != null)
            {
                _SeasonSwitcher.Dispose();
                _SeasonSwitcher = null;
            }

            SaveApplicationSettings();

            if (_LogFile != null)
            {
                AddLogFileEntry(_LogFile, Application.ProductName + " is shutting down");
                SaveLogFile(_LogFile);
            }
        }

        /// <summary>
        /// Passes the exception and the log writer to UIExceptionDialog.GetInstance and shows the
        /// result modally in the centre of the screen; the caller decides what happens afterwards.
        /// </summary>
        private void DisplayAndLogException(Exception ex)
        {
            _ExceptionDialog = UIExceptionDialog.GetInstance(ex, _LogFile);
            _ExceptionDialog.StartPosition = FormStartPosition.CenterScreen;
            _ExceptionDialog.ShowDialog();
        }

        /// <summary>
        /// Compares after ToLowerInvariant, so Winter, WINTER and winter all give Winter, while any
        /// unknown text, such as Autumn, gives NoSeason. It is the inverse of
        /// GetAppSettingFromSeason.
        /// </summary>
        private SeasonSwitcher.eSeasons GetSeasonFromAppSetting(string userSetting)
        {
            switch (userSetting.ToLowerInvariant())
            {
                case "winter":
                    return SeasonSwitcher.eSeasons.Winter;
                case "hardwinter":
                    return SeasonSwitcher.eSeasons.HardWinter;
                case "spring":
                    return SeasonSwitcher.eSeasons.Spring;
                case "summer":
                    return SeasonSwitcher.eSeasons.Summer;
                case "fall":
                    return SeasonSwitcher.eSeasons.Fall;
                case "noseason":
                    return SeasonSwitcher.eSeasons.NoSeason;
                default:
                    return SeasonSwitcher.eSeasons.NoSeason; // Treat invalid as 'No season'...
            }
        }

        /// <summary>
        /// Gives the names GetSeasonFromAppSetting reads back; a value outside the listed seasons
        /// is saved as NoSeason.
        /// </summary>
        private string GetAppSettingFromSeason(SeasonSwitcher.eSeasons season)
        {
            switch (season)
            {
                case SeasonSwitcher.eSeasons.Winter:
                    return "Winter";
                case SeasonSwitcher.eSeasons.HardWinter:
                    return "HardWinter";
                case SeasonSwitcher.eSeasons.Spring:
                    return "Spring";
                case SeasonSwitcher.eSeasons.Summer:
                    return "Summer";
                case SeasonSwitcher.eSeasons.Fall:
                    return "Fall";
                case SeasonSwitcher.eSeasons.NoSeason:
                    return "NoSeason";
                default:
                    return "NoSeason"; // Treat invalid as 'No season'...
            }
        }

        /// <summary>
        /// Gives a display name for logs and labels, capitalised when asked; No Season comes
        /// wrapped in single quotes, and a season not listed gives no name.
        /// </summary>
        private string SeasonName(SeasonSwitcher.eSeasons season, bool capitalize)
        {
            string seasonName = string.Empty;

            switch (season)
            {
                case SeasonSwitcher.eSeasons.Winter:
                    seasonName = capitalize ? "Winter" : "winter";
                    break;
                case SeasonSwitcher.eSeasons.HardWinter:
                    seasonName = capitalize ? "Hard Winter" : "hard winter";
                    break;
                case SeasonSwitcher.eSeasons.Spring:
                    seasonName = capitalize ? "Spring" : "spring";
                    break;
                case SeasonSwitcher.eSeasons.Summer:
                    seasonName = capitalize ? "Summer" : "summer";
                    break;
                case SeasonSwitcher.eSeasons.Fall:
                    seasonName = capitalize ? "Fall" : "fall";
                    break;
                case SeasonSwitcher.eSeasons.NoSeason:
                    seasonName = capitalize ? "'No Season'" : "'no season'";
                    break;
            }

            return seasonName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this test keeps Dispose from
            // touching a null container; the base call then disposes the form and its child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UITaskForm));
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.picSwitcherLogo = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picVELVETIALogo = new System.Windows.Forms.PictureBox();
            this.lnklblSetByDate = new System.Windows.Forms.LinkLabel();
            this.lblSetByDate = new System.Windows.Forms.Label();
            this.lblSetBySeason = new System.Windows.Forms.Label();
            this.lblSetNoSeason = new System.Windows.Forms.Label();
            this.lnklblSetToWinter = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToSpring = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToSummer = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToFall = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToNoSeason = new System.Windows.Forms.LinkLabel();
            this.lblDateActive = new System.Windows.Forms.Label();
            this.lblNoSeasonActive = new System.Windows.Forms.Label();
            this.lblSeasonActive = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDefaultSeason = new System.Windows.Forms.Label();
            this.chkSuppressConsolidatedSceneryWarning = new System.Windows.Forms.CheckBox();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSwitcherLogo)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVELVETIALogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInfo
            // 
            this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInfo.Controls.Add(this.picSwitcherLogo);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlInfo.Location = new System.Drawing.Point(1, 138);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(892, 212);
            this.pnlInfo.TabIndex = 7;
            // 
            // picSwitcherLogo
            // 
            this.picSwitcherLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picSwitcherLogo.Cursor = System.Windows.Forms.Cursors.Default;
            this.picSwitcherLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSwitcherLogo.Image = global::MelleNia.Properties.Resources.SeasonSwitcherLogo;
            this.picSwitcherLogo.Location = new System.Drawing.Point(0, 0);
            this.picSwitcherLogo.Name = "picSwitcherLogo";
            this.picSwitcherLogo.Size = new System.Drawing.Size(100, 210);
            this.picSwitcherLogo.TabIndex = 2;
            this.picSwitcherLogo.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInfo.Location = new System.Drawing.Point(103, 3);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(760, 195);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.picVELVETIALogo);
            this.pnlTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(893, 136);
            this.pnlTitle.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe Print", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblTitle.Location = new System.Drawing.Point(21, 66);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(841, 62);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "VELVETIA Enhanced Season Switcher (eSwitcher)";
            // 
            // picVELVETIALogo
            // 
            this.picVELVETIALogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picVELVETIALogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.picVELVETIALogo.Image = global::MelleNia.Properties.Resources.VELVETIAShortLogoSmall;
            this.picVELVETIALogo.Location = new System.Drawing.Point(0, 0);
            this.picVELVETIALogo.Name = "picVELVETIALogo";
            this.picVELVETIALogo.Size = new System.Drawing.Size(893, 58);
            this.picVELVETIALogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picVELVETIALogo.TabIndex = 2;
            this.picVELVETIALogo.TabStop = false;
            // 
            // lnklblSetByDate
            // 
            this.lnklblSetByDate.ActiveLinkColor = System.Drawing.Color.SaddleBrown;
            this.lnklblSetByDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnklblSetByDate.BackColor = System.Drawing.Color.Peru;
            this.lnklblSetByDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblSetByDate.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lnklblSetByDate.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblSetByDate.ForeColor = System.Drawing.Color.SaddleBrown;
            this.lnklblSetByDate.Image = global::MelleNia.Properties.Resources.SeasonByDateEnabled;
            this.lnklblSetByDate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblSetByDate.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblSetByDate.LinkColor = System.Drawing.Color.White;
            this.lnklblSetByDate.Location = new System.Drawing.Point(76, 485);
            this.lnklblSetByDate.Name = "lnklblSetByDate";
            this.lnklblSetByDate.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetByDate.TabIndex = 0;
            this.lnklblSetByDate.TabStop = true;
            this.lnklblSetByDate.Text = "Flight Date";
            this.lnklblSetByDate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetByDate.VisitedLinkColor = System.Drawing.Color.SaddleBrown;
            this.lnklblSetByDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetByDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetByDate.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetByDate.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lblSetByDate
            // 
            this.lblSetByDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSetByDate.AutoSize = true;
            this.lblSetByDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSetByDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSetByDate.Location = new System.Drawing.Point(37, 410);
            this.lblSetByDate.Name = "lblSetByDate";
            this.lblSetByDate.Size = new System.Drawing.Size(178, 60);
            this.lblSetByDate.TabIndex = 9;
            this.lblSetByDate.Text = "Set by date - all scenery will\r\nmatch the season appropriate\r\nfor the chosen cal" +
    "endar date\r\nat the location of the scenery";
            this.lblSetByDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetBySeason
            // 
            this.lblSetBySeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSetBySeason.AutoSize = true;
            this.lblSetBySeason.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSetBySeason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSetBySeason.Location = new System.Drawing.Point(282, 410);
            this.lblSetBySeason.Name = "lblSetBySeason";
            this.lblSetBySeason.Size = new System.Drawing.Size(329, 15);
            this.lblSetBySeason.TabIndex = 11;
            this.lblSetBySeason.Text = "Set to season - all scenery will match the chosen season";
            this.lblSetBySeason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetNoSeason
            // 
            this.lblSetNoSeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSetNoSeason.AutoSize = true;
            this.lblSetNoSeason.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSetNoSeason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSetNoSeason.Location = new System.Drawing.Point(691, 410);
            this.lblSetNoSeason.Name = "lblSetNoSeason";
            this.lblSetNoSeason.Size = new System.Drawing.Size(153, 45);
            this.lblSetNoSeason.TabIndex = 13;
            this.lblSetNoSeason.Text = "Set to \'No Season\' - \r\nall scenery will look the \r\nsame throughout the year";
            this.lblSetNoSeason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnklblSetToWinter
            // 
            this.lnklblSetToWinter.ActiveLinkColor = System.Drawing.Color.White;
            this.lnklblSetToWinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnklblSetToWinter.BackColor = System.Drawing.Color.Peru;
            this.lnklblSetToWinter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblSetToWinter.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lnklblSetToWinter.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblSetToWinter.ForeColor = System.Drawing.Color.White;
            this.lnklblSetToWinter.Image = global::MelleNia.Properties.Resources.WinterEnabled;
            this.lnklblSetToWinter.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblSetToWinter.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblSetToWinter.LinkColor = System.Drawing.Color.White;
            this.lnklblSetToWinter.Location = new System.Drawing.Point(232, 485);
            this.lnklblSetToWinter.Name = "lnklblSetToWinter";
            this.lnklblSetToWinter.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToWinter.TabIndex = 1;
            this.lnklblSetToWinter.TabStop = true;
            this.lnklblSetToWinter.Text = "Winter";
            this.lnklblSetToWinter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToWinter.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToWinter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToWinter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToWinter.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToWinter.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lnklblSetToSpring
            // 
            this.lnklblSetToSpring.ActiveLinkColor = System.Drawing.Color.White;
            this.lnklblSetToSpring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnklblSetToSpring.BackColor = System.Drawing.Color.Peru;
            this.lnklblSetToSpring.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblSetToSpring.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lnklblSetToSpring.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblSetToSpring.ForeColor = System.Drawing.Color.White;
            this.lnklblSetToSpring.Image = global::MelleNia.Properties.Resources.SpringEnabled;
            this.lnklblSetToSpring.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblSetToSpring.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblSetToSpring.LinkColor = System.Drawing.Color.White;
            this.lnklblSetToSpring.Location = new System.Drawing.Point(338, 485);
            this.lnklblSetToSpring.Name = "lnklblSetToSpring";
            this.lnklblSetToSpring.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToSpring.TabIndex = 2;
            this.lnklblSetToSpring.TabStop = true;
            this.lnklblSetToSpring.Text = "Spring";
            this.lnklblSetToSpring.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToSpring.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToSpring.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToSpring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToSpring.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToSpring.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lnklblSetToSummer
            // 
            this.lnklblSetToSummer.ActiveLinkColor = System.Drawing.Color.White;
            this.lnklblSetToSummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnklblSetToSummer.BackColor = System.Drawing.Color.Peru;
            this.lnklblSetToSummer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblSetToSummer.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lnklblSetToSummer.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblSetToSummer.ForeColor = System.Drawing.Color.White;
            this.lnklblSetToSummer.Image = global::MelleNia.Properties.Resources.SummerEnabled;
            this.lnklblSetToSummer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblSetToSummer.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblSetToSummer.LinkColor = System.Drawing.Color.White;
            this.lnklblSetToSummer.Location = new System.Drawing.Point(444, 485);
            this.lnklblSetToSummer.Name = "lnklblSetToSummer";
            this.lnklblSetToSummer.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToSummer.TabIndex = 3;
            this.lnklblSetToSummer.TabStop = true;
            this.lnklblSetToSummer.Text = "Summer";
            this.lnklblSetToSummer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToSummer.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToSummer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToSummer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToSummer.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToSummer.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lnklblSetToFall
            // 
            this.lnklblSetToFall.ActiveLinkColor = System.Drawing.Color.White;
            this.lnklblSetToFall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnklblSetToFall.BackColor = System.Drawing.Color.Peru;
            this.lnklblSetToFall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblSetToFall.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lnklblSetToFall.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblSetToFall.ForeColor = System.Drawing.Color.White;
            this.lnklblSetToFall.Image = global::MelleNia.Properties.Resources.FallEnabled;
            this.lnklblSetToFall.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblSetToFall.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblSetToFall.LinkColor = System.Drawing.Color.White;
            this.lnklblSetToFall.Location = new System.Drawing.Point(550, 485);
            this.lnklblSetToFall.Name = "lnklblSetToFall";
            this.lnklblSetToFall.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToFall.TabIndex = 4;
            this.lnklblSetToFall.TabStop = true;
            this.lnklblSetToFall.Text = "Fall";
            this.lnklblSetToFall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToFall.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToFall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToFall.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToFall.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToFall.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lnklblSetToNoSeason
            // 
            this.lnklblSetToNoSeason.ActiveLinkColor = System.Drawing.Color.White;
            this.lnklblSetToNoSeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnklblSetToNoSeason.BackColor = System.Drawing.Color.Peru;
            this.lnklblSetToNoSeason.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblSetToNoSeason.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.lnklblSetToNoSeason.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblSetToNoSeason.ForeColor = System.Drawing.Color.White;
            this.lnklblSetToNoSeason.Image = global::MelleNia.Properties.Resources.NoSeasonEnabled;
            this.lnklblSetToNoSeason.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblSetToNoSeason.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblSetToNoSeason.LinkColor = System.Drawing.Color.White;
            this.lnklblSetToNoSeason.Location = new System.Drawing.Point(717, 485);
            this.lnklblSetToNoSeason.Name = "lnklblSetToNoSeason";
            this.lnklblSetToNoSeason.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToNoSeason.TabIndex = 5;
            this.lnklblSetToNoSeason.TabStop = true;
            this.lnklblSetToNoSeason.Text = "No Season";
            this.lnklblSetToNoSeason.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToNoSeason.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToNoSeason.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToNoSeason.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToNoSeason.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToNoSeason.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lblDateActive
            // 
            this.lblDateActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDateActive.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateActive.ForeColor = System.Drawing.Color.Peru;
            this.lblDateActive.Location = new System.Drawing.Point(39, 357);
            this.lblDateActive.Name = "lblDateActive";
            this.lblDateActive.Size = new System.Drawing.Size(175, 45);
            this.lblDateActive.TabIndex = 8;
            this.lblDateActive.Text = "Method (1)\r\nActive: date";
            this.lblDateActive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNoSeasonActive
            // 
            this.lblNoSeasonActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoSeasonActive.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoSeasonActive.ForeColor = System.Drawing.Color.Peru;
            this.lblNoSeasonActive.Location = new System.Drawing.Point(685, 357);
            this.lblNoSeasonActive.Name = "lblNoSeasonActive";
            this.lblNoSeasonActive.Size = new System.Drawing.Size(165, 45);
            this.lblNoSeasonActive.TabIndex = 12;
            this.lblNoSeasonActive.Text = "Method (3)\r\nActive: No season";
            this.lblNoSeasonActive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSeasonActive
            // 
            this.lblSeasonActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSeasonActive.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeasonActive.ForeColor = System.Drawing.Color.Peru;
            this.lblSeasonActive.Location = new System.Drawing.Point(236, 357);
            this.lblSeasonActive.Name = "lblSeasonActive";
            this.lblSeasonActive.Size = new System.Drawing.Size(414, 45);
            this.lblSeasonActive.TabIndex = 10;
            this.lblSeasonActive.Text = "Method (2)\r\nActive: season";
            this.lblSeasonActive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 626);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(49, 15);
            this.lblVersion.TabIndex = 15;
            this.lblVersion.Text = "version";
            // 
            // lblDefaultSeason
            // 
            this.lblDefaultSeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDefaultSeason.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefaultSeason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDefaultSeason.Location = new System.Drawing.Point(9, 588);
            this.lblDefaultSeason.Name = "lblDefaultSeason";
            this.lblDefaultSeason.Size = new System.Drawing.Size(222, 30);
            this.lblDefaultSeason.TabIndex = 14;
            this.lblDefaultSeason.Text = "Default: <season>";
            this.lblDefaultSeason.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkSuppressConsolidatedSceneryWarning
            // 
            this.chkSuppressConsolidatedSceneryWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSuppressConsolidatedSceneryWarning.AutoSize = true;
            this.chkSuppressConsolidatedSceneryWarning.BackColor = System.Drawing.Color.Black;
            this.chkSuppressConsolidatedSceneryWarning.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chkSuppressConsolidatedSceneryWarning.FlatAppearance.CheckedBackColor = System.Drawing.Color.SaddleBrown;
            this.chkSuppressConsolidatedSceneryWarning.FlatAppearance.MouseDownBackColor = System.Drawing.Color.ForestGreen;
            this.chkSuppressConsolidatedSceneryWarning.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.chkSuppressConsolidatedSceneryWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSuppressConsolidatedSceneryWarning.ForeColor = System.Drawing.Color.SaddleBrown;
            this.chkSuppressConsolidatedSceneryWarning.Location = new System.Drawing.Point(550, 624);
            this.chkSuppressConsolidatedSceneryWarning.Name = "chkSuppressConsolidatedSceneryWarning";
            this.chkSuppressConsolidatedSceneryWarning.Size = new System.Drawing.Size(267, 19);
            this.chkSuppressConsolidatedSceneryWarning.TabIndex = 16;
            this.chkSuppressConsolidatedSceneryWarning.Text = "Do not show consolidated scenery warning";
            this.chkSuppressConsolidatedSceneryWarning.UseVisualStyleBackColor = false;
            this.chkSuppressConsolidatedSceneryWarning.CheckedChanged += new System.EventHandler(this.chkSuppressConsolidatedSceneryWarning_CheckedChanged);
            // 
            // UITaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(893, 646);
            this.Controls.Add(this.chkSuppressConsolidatedSceneryWarning);
            this.Controls.Add(this.lblDefaultSeason);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblNoSeasonActive);
            this.Controls.Add(this.lblDateActive);
            this.Controls.Add(this.lblSeasonActive);
            this.Controls.Add(this.lnklblSetToNoSeason);
            this.Controls.Add(this.lnklblSetToFall);
            this.Controls.Add(this.lnklblSetToSummer);
            this.Controls.Add(this.lnklblSetToSpring);
            this.Controls.Add(this.lnklblSetToWinter);
            this.Controls.Add(this.lblSetNoSeason);
            this.Controls.Add(this.lblSetBySeason);
            this.Controls.Add(this.lblSetByDate);
            this.Controls.Add(this.lnklblSetByDate);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlTitle);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Peru;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UITaskForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UITaskForm_FormClosing);
            this.Load += new System.EventHandler(this.UITaskForm_Load);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSwitcherLogo)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVELVETIALogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

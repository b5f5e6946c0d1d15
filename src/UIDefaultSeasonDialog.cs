/*
 * A modal season picker: the constructor fills in the instructions using the flight date, then the
 * dialog waits for the user to pick one of five link labels. Every label event is routed through
 * GetButton, which turns the label's Name into an enum member. That member drives two things: the
 * hover image and colour swap in ShowButtonSelected, and the season assignment in
 * HandleButtonItemSelected. A click stores the season in _SelectedSeason and closes the form, so
 * callers read SelectedSeason after the dialog returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using static MelleNia.SeasonSwitcher;

namespace MelleNia
{
    public partial class UIDefaultSeasonDialog : Form
    {
        #region private enums etc...
        //UI control Tags for multiple similar controls
        private enum eButtonSelectionItems
        {
            /// <summary>
            /// Each member stands for one link label. GetButton produces these from control names,
            /// and both ShowButtonSelected and HandleButtonItemSelected switch on them, so a new
            /// label needs a case in all three methods.
            /// </summary>
            BtnSetWinter,
            BtnSetSpring,
            BtnSetSummer,
            BtnSetFall,
            BtnSetNoSeason
        }
        #endregion

        #region private variables
                     
        //UI Related Variables for colours and positions etc
        private Color ItemInactiveColour = Color.Peru;
        /// <summary>
        /// ShowButtonSelected paints this as the hover background. ItemInactiveColour, above, puts
        /// back the Peru background that the designer gives every label when the pointer leaves.
        /// </summary>
        private Color ItemActiveColour = Color.ForestGreen;        
        private Color ItemDisabledColour = Color.DimGray;
        private Color ItemEnabledColour = Color.White;
        private Color ItemSelectedColour = Color.ForestGreen;
        #endregion

        #region private members
        
        /// <summary>
        /// Starts at NoSeason, so a dialog closed without any label click reports NoSeason to the
        /// caller.
        /// </summary>
        private SeasonSwitcher.eSeasons _SelectedSeason = eSeasons.NoSeason;
        #endregion

        #region constructor

        /// <summary>
        /// Creates a dialog to enable the user to choose a default season
        /// which will then be applied to any seasonal sceneries which do not
        /// have a season map and thus cannot use the "true" seasonal
        /// calculation method.
        /// </summary>       
        public UIDefaultSeasonDialog(DateTime FlightDate)
        {
            // Any failure while building the form or its text is rethrown as
            // UIDefaultSeasonDialogException with the original kept as the inner exception, so
            // callers see a single exception type.
            try
            {
                // This must run first because it creates lblChooseDefaultSeason. The label's
                // designer resource text is then replaced by the date-specific instructions below.
                // ToShortDateString follows the current culture, so the date's format varies by
                // machine.
                InitializeComponent();

                //Set dialog title to the application's product name
                Text = Application.ProductName;
                
                // Display instructions to the user

                lblChooseDefaultSeason.Text = "Switching of RTMM sceneries by date requires each seasonal scenery to have a 'Season Map\n" +
                    "'which defines the correct season which will best match each scenery's location for a particular date.\n" +
                    "However, some RTMM seasonal sceneries were found which do not currently have a Season Map or\n" +
                    "have a Season Map which is corrupted or invalid.\n\n" +
                    "You have selected " + FlightDate.ToShortDateString() + " as the Flight Date, now please select a season below to apply to those\n" +
                    "sceneries that do not have a valid Season Map, or 'No Season' to use default scenery which\n" +
                    "should look reasonably good in any season.\n" +
                    "(Details of seasonal sceneries which are missing a Season Map or have a corrupted or invalid Season\n" +
                    "Map have been recorded in the eSwitcher log.)";

                 // Sets the same value as the field initializer, so a freshly built dialog always
                 // starts at NoSeason.
                 _SelectedSeason = eSeasons.NoSeason;
                 
            }
            catch (Exception ex)
            {
                throw new UIDefaultSeasonDialogException(
                    "The default season selection dialog could not be opened - unable to select a default season.", ex);

            }
        }
         
        /// <summary>
        /// Read-only and only meaningful once the dialog has closed: it holds the last season
        /// stored by a click, or NoSeason if nothing was clicked.
        /// </summary>
        public SeasonSwitcher.eSeasons SelectedSeason
        {
            get { return _SelectedSeason;}
           
        }
        #endregion

        #region event handlers

        /// <summary>
        /// On entry, the label under the pointer switches to its "Selected" image and the green
        /// active background. MouseLeave below reverses this.
        /// </summary>
        private void BtnItem_MouseEnter(object sender, EventArgs e)
        {
            //Handle the Mouse Hover effect
            LinkLabel selectedButton = (LinkLabel)sender;            
            ShowButtonSelected(GetButton(selectedButton.Name),true);
        }

        /// <summary>
        /// Restores the "Enabled" image and the Peru background. Without it, a label would stay
        /// highlighted after the pointer moved to another one.
        /// </summary>
        private void BtnItem_MouseLeave(object sender, EventArgs e)
        {
            //Handle the Mouse Leave effect
            LinkLabel selectedButton = (LinkLabel)sender;            
            ShowButtonSelected(GetButton(selectedButton.Name), false);
        }

        /// <summary>
        /// Stores the season for the clicked label and closes the form at once, so only one choice
        /// is ever recorded per dialog.
        /// </summary>
        private void BtnItem_MouseClick(object sender, MouseEventArgs e)
        {
            //Handle the click action
            LinkLabel selectedButton = (LinkLabel)sender;
                 
            HandleButtonItemSelected(GetButton(selectedButton.Name));

            Close();
        }

        /// <summary>
        /// Shares the mapping and the close with the MouseClick handler. Both handlers store the
        /// same season for a given label, so the result does not depend on which of them runs.
        /// </summary>
        private void BtnItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel selectedButton = (LinkLabel)sender;

            HandleButtonItemSelected(GetButton(selectedButton.Name));

            Close();
        }

       
        #endregion

        #region private methods

        /// <summary>
        /// Shows a button item either selected or deselected using container resized icons
        /// </summary>
        /// <param name="selectedItem">eButtonSelectionItems the selected button</param>
        /// <param name="selected">bool to indicate if selected or not</param>
        private void ShowButtonSelected(eButtonSelectionItems selectedItem, bool selected)
        {
            //Use icons within the scaled control containers.            

            SuspendLayout();
            // SuspendLayout before this switch and ResumeLayout(true) after it batch the image and
            // colour change into a single layout pass. A value with no case leaves every label as
            // it was.
            switch (selectedItem)
            {
                case eButtonSelectionItems.BtnSetWinter :
                    // The selected flag comes from the hover handlers: true on MouseEnter, false
                    // on MouseLeave.
                    if (selected)
                    {
                        lnklblSetToWinter.Image = Properties.Resources.WinterSelected;
                        lnklblSetToWinter.BackColor = ItemActiveColour;
                    }
                    else
                    {
                        lnklblSetToWinter.Image = Properties.Resources.WinterEnabled;
                        lnklblSetToWinter.BackColor = ItemInactiveColour;
                    }
                    break;
                case eButtonSelectionItems.BtnSetSpring:
                        
                        if (selected)
                        {
                            lnklblSetToSpring.Image = Properties.Resources.SpringSelected;
                            lnklblSetToSpring.BackColor = ItemActiveColour;
                                
                        }
                        else
                        {
                            lnklblSetToSpring.Image = Properties.Resources.SpringEnabled;
                            lnklblSetToSpring.BackColor = ItemInactiveColour;
                        }
                        break;
                    case eButtonSelectionItems.BtnSetSummer:
                        
                        if (selected)
                        {
                            lnklblSetToSummer.Image = Properties.Resources.SummerSelected;
                            lnklblSetToSummer.BackColor = ItemActiveColour;
                                
                        }
                        else
                        {
                            lnklblSetToSummer.Image = Properties.Resources.SummerEnabled;
                            lnklblSetToSummer.BackColor = ItemInactiveColour;
                        }
                        break;
                case eButtonSelectionItems.BtnSetFall:
                        
                        if (selected)
                        {
                            lnklblSetToFall.Image = Properties.Resources.FallSelected;
                            lnklblSetToFall.BackColor = ItemActiveColour;
                                
                        }
                        else
                        {
                            lnklblSetToFall.Image = Properties.Resources.FallEnabled;
                            lnklblSetToFall.BackColor = ItemInactiveColour;
                        }
                        break;

                    case eButtonSelectionItems.BtnSetNoSeason:

                        if (selected)
                        {
                            lnklblSetToNoSeason.Image = Properties.Resources.NoSeasonSelected;
                            lnklblSetToNoSeason.BackColor = ItemActiveColour;

                        }
                        else
                        {
                            lnklblSetToNoSeason.Image = Properties.Resources.NoSeasonEnabled;
                            lnklblSetToNoSeason.BackColor = ItemInactiveColour;
                        }
                        break;

                

            }

            ResumeLayout(true);
        }
               
        /// <summary>
        /// Handles the event of a selected item - the selected season of the user
        /// </summary>
        /// <param name="selectedItem">eButtonSelectionItems which button was selected</param>
        private void HandleButtonItemSelected(eButtonSelectionItems selectedItem)
        {
            // There is no default case, so an unmatched value keeps whatever season was stored
            // before. In practice GetButton returns only these five members.
            switch (selectedItem)
            {
                case eButtonSelectionItems.BtnSetWinter :
                    _SelectedSeason = eSeasons.Winter;                    
                    break;
                    
                case eButtonSelectionItems.BtnSetSpring:
                    _SelectedSeason = eSeasons.Spring;                    
                    break;

                case eButtonSelectionItems.BtnSetSummer:
                    _SelectedSeason = eSeasons.Summer;                    
                    break;

                case eButtonSelectionItems.BtnSetFall:
                    _SelectedSeason = eSeasons.Fall;                    
                    break;

                case eButtonSelectionItems.BtnSetNoSeason:
                    _SelectedSeason = eSeasons.NoSeason;
                    break;            
            

            }//eof switch SelectedItem
        }

        /// <summary>
        /// Maps a control's Name to its enum member. The strings must match the designer's Name
        /// values exactly, because a C# string switch is case-sensitive.
        /// </summary>
        private eButtonSelectionItems GetButton(string buttonName)
        {
            // This is the fallback for any unlisted name, so a renamed label would quietly act as
            // the No Season button. For example, "lnklblSetToAutumn" would return BtnSetNoSeason,
            // and a click would store NoSeason.
            eButtonSelectionItems selectedItem = eButtonSelectionItems.BtnSetNoSeason;
            switch (buttonName)
            {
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
        #endregion
    }
}

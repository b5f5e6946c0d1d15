/*
 * Wraps a single-date calendar in a modal window: the constructor preselects the date passed in,
 * the Done label closes the window with OK, and the FlightDate property reads the picked date back
 * afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelleNia
{
    /// <summary>
    /// Lets the user pick the flight date for switching by date. Done returns DialogResult.OK
    /// with FlightDate holding the picked date; Cancel or Escape returns DialogResult.Cancel.
    /// </summary>
    public class UIFlightDateDialog : Form
    {
        /// <summary>
        /// Background colours for the Done label, swapped together with its image when the mouse
        /// enters and leaves it.
        /// </summary>
        private Color ItemInactiveColour = Color.Peru;
        private Color ItemActiveColour = Color.ForestGreen;

        private System.Windows.Forms.Label lblChooseFlightDate;
        private System.Windows.Forms.MonthCalendar calFlightDate;
        private System.Windows.Forms.LinkLabel lnklblDone;
        private System.Windows.Forms.Button btnCancel;

        public UIFlightDateDialog(DateTime FlightDate)
        {
            InitializeComponent();
            Text = Application.ProductName;
            calFlightDate.SetDate(FlightDate);
        }

        public DateTime FlightDate
        {
            // The calendar allows only one selected day, so SelectionStart is that day; Date drops
            // any time of day.
            get { return calFlightDate.SelectionStart.Date; }
        }

        private void lnklblDone_MouseEnter(object sender, EventArgs e)
        {
            lnklblDone.Image = global::MelleNia.Properties.Resources.DoneSelected;
            lnklblDone.BackColor = ItemActiveColour;
        }

        private void lnklblDone_MouseLeave(object sender, EventArgs e)
        {
            lnklblDone.Image = global::MelleNia.Properties.Resources.DoneEnabled;
            lnklblDone.BackColor = ItemInactiveColour;
        }

        /// <summary>
        /// MouseClick covers clicks anywhere in the label's area, while LinkClicked below responds
        /// to the link itself. Both give the same OK result, which closes a window shown with
        /// ShowDialog.
        /// </summary>
        private void lnklblDone_MouseClick(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void lnklblDone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblChooseFlightDate = new System.Windows.Forms.Label();
            this.calFlightDate = new System.Windows.Forms.MonthCalendar();
            this.lnklblDone = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblChooseFlightDate
            // 
            this.lblChooseFlightDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblChooseFlightDate.Location = new System.Drawing.Point(0, 0);
            this.lblChooseFlightDate.Name = "lblChooseFlightDate";
            this.lblChooseFlightDate.Size = new System.Drawing.Size(420, 60);
            this.lblChooseFlightDate.TabIndex = 0;
            this.lblChooseFlightDate.Text = "Please choose the date of your flight - each seasonal scenery will be\r\nswitched to the season that its season map gives for that date";
            this.lblChooseFlightDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // calFlightDate
            // 
            this.calFlightDate.Location = new System.Drawing.Point(24, 70);
            this.calFlightDate.MaxSelectionCount = 1;
            this.calFlightDate.Name = "calFlightDate";
            this.calFlightDate.TabIndex = 1;
            // 
            // lnklblDone
            // 
            this.lnklblDone.ActiveLinkColor = System.Drawing.Color.White;
            this.lnklblDone.BackColor = System.Drawing.Color.Peru;
            this.lnklblDone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnklblDone.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblDone.ForeColor = System.Drawing.Color.White;
            this.lnklblDone.Image = global::MelleNia.Properties.Resources.DoneEnabled;
            this.lnklblDone.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lnklblDone.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblDone.LinkColor = System.Drawing.Color.White;
            this.lnklblDone.Location = new System.Drawing.Point(296, 70);
            this.lnklblDone.Name = "lnklblDone";
            this.lnklblDone.Size = new System.Drawing.Size(100, 100);
            this.lnklblDone.TabIndex = 2;
            this.lnklblDone.TabStop = true;
            this.lnklblDone.Text = "Done";
            this.lnklblDone.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblDone.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblDone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblDone_LinkClicked);
            this.lnklblDone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lnklblDone_MouseClick);
            this.lnklblDone.MouseEnter += new System.EventHandler(this.lnklblDone_MouseEnter);
            this.lnklblDone.MouseLeave += new System.EventHandler(this.lnklblDone_MouseLeave);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.SaddleBrown;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.ForestGreen;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(296, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // UIFlightDateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lnklblDone);
            this.Controls.Add(this.calFlightDate);
            this.Controls.Add(this.lblChooseFlightDate);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Peru;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::MelleNia.Properties.Resources.MelleNia;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UIFlightDateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}

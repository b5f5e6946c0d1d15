/*
 * Shows a borderless, always-on-top window with the logo, the product name and the version
 * prefixed with "v", both read from the application's assembly information.
 */
using System.Windows.Forms;

namespace MelleNia
{
    /// <summary>
    /// Start-up form: shown by Program.Main while the task form loads, and closed five seconds
    /// after the task form first appears (or by the task form when start-up fails).
    /// </summary>
    public class UISplashScreen : Form
    {
        private System.Windows.Forms.PictureBox picSwitcherLogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblVersion;

        public UISplashScreen()
        {
            InitializeComponent();
            lblTitle.Text = Application.ProductName;
            lblVersion.Text = "v" + Application.ProductVersion;
        }

        /// <summary>
        /// Callers show this form with Show and Refresh and then keep the UI thread busy, so
        /// Refresh also handles the pending window messages: where windows are mapped and drawn
        /// asynchronously (X11 under Mono) the form would otherwise stay blank.
        /// </summary>
        public override void Refresh()
        {
            // The repaint is requested first, so its paint messages are already queued when
            // DoEvents processes them.
            base.Refresh();
            Application.DoEvents();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The logo docks to the left edge and the two labels sit to its right at fixed positions;
        /// their placeholder texts are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picSwitcherLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picSwitcherLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picSwitcherLogo
            // 
            this.picSwitcherLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSwitcherLogo.Image = global::MelleNia.Properties.Resources.SeasonSwitcherLogo;
            this.picSwitcherLogo.Location = new System.Drawing.Point(0, 0);
            this.picSwitcherLogo.Name = "picSwitcherLogo";
            this.picSwitcherLogo.Size = new System.Drawing.Size(100, 210);
            this.picSwitcherLogo.TabIndex = 0;
            this.picSwitcherLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblTitle.Location = new System.Drawing.Point(106, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(334, 70);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(106, 130);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(334, 25);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UISplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(450, 210);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picSwitcherLogo);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Peru;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UISplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picSwitcherLogo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

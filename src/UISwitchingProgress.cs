using System.Windows.Forms;

namespace MelleNia
{
    /// <summary>
    /// Modeless pop-up that UITaskForm shows while the scenery is switched and for the switching
    /// delay after it.
    /// </summary>
    public class UISwitchingProgress : Form
    {
        private System.Windows.Forms.Label lblSwitching;

        public UISwitchingProgress()
        {
            InitializeComponent();
            Text = Application.ProductName;
        }

        /// <summary>
        /// Callers show this form with Show and Refresh and then keep the UI thread busy, so
        /// Refresh also handles the pending window messages: where windows are mapped and drawn
        /// asynchronously (X11 under Mono) the form would otherwise stay blank.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            Application.DoEvents();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSwitching = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSwitching
            // 
            this.lblSwitching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSwitching.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitching.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblSwitching.Location = new System.Drawing.Point(0, 0);
            this.lblSwitching.Name = "lblSwitching";
            this.lblSwitching.Size = new System.Drawing.Size(420, 80);
            this.lblSwitching.TabIndex = 0;
            this.lblSwitching.Text = "Switching VELVETIA seasonal scenery - please wait...";
            this.lblSwitching.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UISwitchingProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(420, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lblSwitching);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UISwitchingProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}

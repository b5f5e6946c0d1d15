/*
 * Builds a fixed-size error window that lists the message of an exception and of every inner
 * exception. It also writes each message as a timestamped line to the log writer while the dialog
 * is being constructed, so the log is written even if the dialog is never shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MelleNia
{
    /// <summary>
    /// Shows an unexpected error, with the messages of its inner errors, and writes the same
    /// messages to the activity log.
    /// </summary>
    public class UIExceptionDialog : Form
    {
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.Label lblErrorDetail;
        private System.Windows.Forms.Button btnOk;

        private UIExceptionDialog(Exception ex, TextWriter LogFile)
        {
            InitializeComponent();
            Text = Application.ProductName + " - An Unexpected Error Occurred";

            // The outermost message comes first, then each inner error's message on its own line.
            string errorText = string.Empty;
            // Walks the InnerException chain, outermost first. For an error "A" that wraps "B",
            // the label reads "A", a blank line, then "B", and the log gets two lines.
            for (Exception error = ex; error != null; error = error.InnerException)
            {
                errorText += error.Message + "\n\n";
                LogFile.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": Error: " + error.Message);
            }
            lblErrorDetail.Text = errorText;
        }

        /// <summary>
        /// Creates the dialog for the error and logs it to the writer given, which must be open.
        /// </summary>
        public static UIExceptionDialog GetInstance(Exception ex, TextWriter LogFile)
        {
            return new UIExceptionDialog(ex, LogFile);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.picError = new System.Windows.Forms.PictureBox();
            this.lblErrorDetail = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            this.SuspendLayout();
            // 
            // picError
            // 
            this.picError.Image = global::MelleNia.Properties.Resources.Error;
            this.picError.Location = new System.Drawing.Point(12, 12);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(48, 48);
            this.picError.TabIndex = 0;
            this.picError.TabStop = false;
            // 
            // lblErrorDetail
            // 
            this.lblErrorDetail.Location = new System.Drawing.Point(72, 12);
            this.lblErrorDetail.Name = "lblErrorDetail";
            this.lblErrorDetail.Size = new System.Drawing.Size(456, 180);
            this.lblErrorDetail.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.SaddleBrown;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.ForestGreen;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(233, 205);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // UIExceptionDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(540, 242);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblErrorDetail);
            this.Controls.Add(this.picError);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Peru;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::MelleNia.Properties.Resources.MelleNia;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UIExceptionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

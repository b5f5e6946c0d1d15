namespace MelleNia
{
    partial class UISwitchingInfoDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblInfoDetail;
        private System.Windows.Forms.Label lblInfoTitle;
        private System.Windows.Forms.Button btnCloseApp;
        private System.Windows.Forms.Button btnReturnToApp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UISwitchingInfoDialog));
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInfoDetail = new System.Windows.Forms.Label();
            this.lblInfoTitle = new System.Windows.Forms.Label();
            this.btnCloseApp = new System.Windows.Forms.Button();
            this.btnReturnToApp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.SaddleBrown;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.ForestGreen;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(311, 516);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblInfoDetail
            // 
            this.lblInfoDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoDetail.ForeColor = System.Drawing.Color.Peru;
            this.lblInfoDetail.Location = new System.Drawing.Point(12, 156);
            this.lblInfoDetail.Name = "lblInfoDetail";
            this.lblInfoDetail.Size = new System.Drawing.Size(679, 344);
            this.lblInfoDetail.TabIndex = 1;
            this.lblInfoDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoTitle
            // 
            this.lblInfoTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfoTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTitle.ForeColor = System.Drawing.Color.Peru;
            this.lblInfoTitle.Location = new System.Drawing.Point(0, 0);
            this.lblInfoTitle.Name = "lblInfoTitle";
            this.lblInfoTitle.Size = new System.Drawing.Size(703, 142);
            this.lblInfoTitle.TabIndex = 0;
            this.lblInfoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCloseApp
            // 
            this.btnCloseApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseApp.BackColor = System.Drawing.Color.SaddleBrown;
            this.btnCloseApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseApp.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCloseApp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.ForestGreen;
            this.btnCloseApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnCloseApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseApp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseApp.ForeColor = System.Drawing.Color.White;
            this.btnCloseApp.Location = new System.Drawing.Point(542, 516);
            this.btnCloseApp.Name = "btnCloseApp";
            this.btnCloseApp.Size = new System.Drawing.Size(140, 25);
            this.btnCloseApp.TabIndex = 4;
            this.btnCloseApp.Text = "Close eSwitcher";
            this.btnCloseApp.UseVisualStyleBackColor = false;
            this.btnCloseApp.Click += new System.EventHandler(this.btnCloseAppOnReturn_Click);
            // 
            // btnReturnToApp
            // 
            this.btnReturnToApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReturnToApp.BackColor = System.Drawing.Color.SaddleBrown;
            this.btnReturnToApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnToApp.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnReturnToApp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.ForestGreen;
            this.btnReturnToApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnReturnToApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturnToApp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReturnToApp.ForeColor = System.Drawing.Color.White;
            this.btnReturnToApp.Location = new System.Drawing.Point(15, 516);
            this.btnReturnToApp.Name = "btnReturnToApp";
            this.btnReturnToApp.Size = new System.Drawing.Size(140, 25);
            this.btnReturnToApp.TabIndex = 2;
            this.btnReturnToApp.Text = "Return to eSwitcher";
            this.btnReturnToApp.UseVisualStyleBackColor = false;
            this.btnReturnToApp.Click += new System.EventHandler(this.btnReturnToApp_Click);
            // 
            // UISwitchingInfoDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(703, 556);
            this.Controls.Add(this.btnReturnToApp);
            this.Controls.Add(this.btnCloseApp);
            this.Controls.Add(this.lblInfoTitle);
            this.Controls.Add(this.lblInfoDetail);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UISwitchingInfoDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UISwitchingInfoDialog_Load);
            this.ResumeLayout(false);
        }
    }
}

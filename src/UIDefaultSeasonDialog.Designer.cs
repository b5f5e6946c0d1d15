namespace MelleNia
{
    partial class UIDefaultSeasonDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIDefaultSeasonDialog));
            this.lnklblSetToNoSeason = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToFall = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToSummer = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToSpring = new System.Windows.Forms.LinkLabel();
            this.lnklblSetToWinter = new System.Windows.Forms.LinkLabel();
            this.lblSetNoSeason = new System.Windows.Forms.Label();
            this.lblSetSeason = new System.Windows.Forms.Label();
            this.lblChooseDefaultSeason = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            this.lnklblSetToNoSeason.Location = new System.Drawing.Point(582, 307);
            this.lnklblSetToNoSeason.Name = "lnklblSetToNoSeason";
            this.lnklblSetToNoSeason.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToNoSeason.TabIndex = 7;
            this.lnklblSetToNoSeason.TabStop = true;
            this.lnklblSetToNoSeason.Text = "No Season";
            this.lnklblSetToNoSeason.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToNoSeason.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToNoSeason.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToNoSeason.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToNoSeason.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToNoSeason.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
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
            this.lnklblSetToFall.Location = new System.Drawing.Point(347, 307);
            this.lnklblSetToFall.Name = "lnklblSetToFall";
            this.lnklblSetToFall.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToFall.TabIndex = 6;
            this.lnklblSetToFall.TabStop = true;
            this.lnklblSetToFall.Text = "Fall";
            this.lnklblSetToFall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToFall.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToFall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToFall.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToFall.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToFall.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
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
            this.lnklblSetToSummer.Location = new System.Drawing.Point(241, 307);
            this.lnklblSetToSummer.Name = "lnklblSetToSummer";
            this.lnklblSetToSummer.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToSummer.TabIndex = 5;
            this.lnklblSetToSummer.TabStop = true;
            this.lnklblSetToSummer.Text = "Summer";
            this.lnklblSetToSummer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToSummer.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToSummer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToSummer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToSummer.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToSummer.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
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
            this.lnklblSetToSpring.Location = new System.Drawing.Point(135, 307);
            this.lnklblSetToSpring.Name = "lnklblSetToSpring";
            this.lnklblSetToSpring.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToSpring.TabIndex = 4;
            this.lnklblSetToSpring.TabStop = true;
            this.lnklblSetToSpring.Text = "Spring";
            this.lnklblSetToSpring.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToSpring.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToSpring.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToSpring.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToSpring.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToSpring.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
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
            this.lnklblSetToWinter.Location = new System.Drawing.Point(29, 307);
            this.lnklblSetToWinter.Name = "lnklblSetToWinter";
            this.lnklblSetToWinter.Size = new System.Drawing.Size(100, 100);
            this.lnklblSetToWinter.TabIndex = 3;
            this.lnklblSetToWinter.TabStop = true;
            this.lnklblSetToWinter.Text = "Winter";
            this.lnklblSetToWinter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lnklblSetToWinter.VisitedLinkColor = System.Drawing.Color.White;
            this.lnklblSetToWinter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnItem_LinkClicked);
            this.lnklblSetToWinter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnItem_MouseClick);
            this.lnklblSetToWinter.MouseEnter += new System.EventHandler(this.BtnItem_MouseEnter);
            this.lnklblSetToWinter.MouseLeave += new System.EventHandler(this.BtnItem_MouseLeave);
            // 
            // lblSetNoSeason
            // 
            this.lblSetNoSeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSetNoSeason.AutoSize = true;
            this.lblSetNoSeason.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSetNoSeason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSetNoSeason.Location = new System.Drawing.Point(517, 230);
            this.lblSetNoSeason.Name = "lblSetNoSeason";
            this.lblSetNoSeason.Size = new System.Drawing.Size(236, 45);
            this.lblSetNoSeason.TabIndex = 2;
            this.lblSetNoSeason.Text = "Set to 'No Season' - \r\nseasonal scenery without a season map\r\nwill look the same throughout the year";
            this.lblSetNoSeason.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSetSeason
            // 
            this.lblSetSeason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSetSeason.AutoSize = true;
            this.lblSetSeason.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSetSeason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSetSeason.Location = new System.Drawing.Point(81, 230);
            this.lblSetSeason.Name = "lblSetSeason";
            this.lblSetSeason.Size = new System.Drawing.Size(324, 30);
            this.lblSetSeason.TabIndex = 1;
            this.lblSetSeason.Text = "Set to season - seasonal scenery without a season map\r\nwill match the chosen season";
            this.lblSetSeason.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblChooseDefaultSeason
            // 
            this.lblChooseDefaultSeason.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblChooseDefaultSeason.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChooseDefaultSeason.ForeColor = System.Drawing.Color.Peru;
            this.lblChooseDefaultSeason.Location = new System.Drawing.Point(0, 0);
            this.lblChooseDefaultSeason.Name = "lblChooseDefaultSeason";
            this.lblChooseDefaultSeason.Size = new System.Drawing.Size(771, 213);
            this.lblChooseDefaultSeason.TabIndex = 0;
            this.lblChooseDefaultSeason.Text = resources.GetString("lblChooseDefaultSeason.Text");
            this.lblChooseDefaultSeason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UIDefaultSeasonDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(771, 432);
            this.ControlBox = false;
            this.Controls.Add(this.lblChooseDefaultSeason);
            this.Controls.Add(this.lnklblSetToNoSeason);
            this.Controls.Add(this.lnklblSetToFall);
            this.Controls.Add(this.lnklblSetToSummer);
            this.Controls.Add(this.lnklblSetToSpring);
            this.Controls.Add(this.lnklblSetToWinter);
            this.Controls.Add(this.lblSetNoSeason);
            this.Controls.Add(this.lblSetSeason);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ForeColor = System.Drawing.Color.Peru;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UIDefaultSeasonDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel lnklblSetToNoSeason;
        private System.Windows.Forms.LinkLabel lnklblSetToFall;
        private System.Windows.Forms.LinkLabel lnklblSetToSummer;
        private System.Windows.Forms.LinkLabel lnklblSetToSpring;
        private System.Windows.Forms.LinkLabel lnklblSetToWinter;
        private System.Windows.Forms.Label lblSetNoSeason;
        private System.Windows.Forms.Label lblSetSeason;
        private System.Windows.Forms.Label lblChooseDefaultSeason;
    }
}

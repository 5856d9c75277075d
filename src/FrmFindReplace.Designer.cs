namespace TranslationKIT
{
    partial class FrmFindReplace
    {
        private System.ComponentModel.IContainer components = null;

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
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.CbbReplace = new System.Windows.Forms.ComboBox();
            this.LblReplace = new System.Windows.Forms.Label();
            this.CbbFind = new System.Windows.Forms.ComboBox();
            this.LblFind = new System.Windows.Forms.Label();
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnClose = new System.Windows.Forms.Button();
            this.BtnReplaceAll = new System.Windows.Forms.Button();
            this.BtnReplace = new System.Windows.Forms.Button();
            this.BtnFindNext = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.PnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.CbbReplace);
            this.PnlBackground.Controls.Add(this.LblReplace);
            this.PnlBackground.Controls.Add(this.CbbFind);
            this.PnlBackground.Controls.Add(this.LblFind);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(436, 82);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblFind
            // 
            this.LblFind.AutoSize = true;
            this.LblFind.Location = new System.Drawing.Point(12, 18);
            this.LblFind.Name = "LblFind";
            this.LblFind.Size = new System.Drawing.Size(31, 15);
            this.LblFind.TabIndex = 0;
            this.LblFind.Text = "Find";
            // 
            // CbbFind
            // 
            this.CbbFind.FormattingEnabled = true;
            this.CbbFind.Location = new System.Drawing.Point(116, 15);
            this.CbbFind.Name = "CbbFind";
            this.CbbFind.Size = new System.Drawing.Size(308, 23);
            this.CbbFind.TabIndex = 1;
            // 
            // LblReplace
            // 
            this.LblReplace.AutoSize = true;
            this.LblReplace.Location = new System.Drawing.Point(12, 50);
            this.LblReplace.Name = "LblReplace";
            this.LblReplace.Size = new System.Drawing.Size(76, 15);
            this.LblReplace.TabIndex = 2;
            this.LblReplace.Text = "Replace with";
            // 
            // CbbReplace
            // 
            this.CbbReplace.FormattingEnabled = true;
            this.CbbReplace.Location = new System.Drawing.Point(116, 47);
            this.CbbReplace.Name = "CbbReplace";
            this.CbbReplace.Size = new System.Drawing.Size(308, 23);
            this.CbbReplace.TabIndex = 3;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnClose);
            this.PnlButtons.Controls.Add(this.BtnReplaceAll);
            this.PnlButtons.Controls.Add(this.BtnReplace);
            this.PnlButtons.Controls.Add(this.BtnFindNext);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 82);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(436, 41);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnFindNext
            // 
            this.BtnFindNext.Location = new System.Drawing.Point(12, 7);
            this.BtnFindNext.Name = "BtnFindNext";
            this.BtnFindNext.Size = new System.Drawing.Size(100, 26);
            this.BtnFindNext.TabIndex = 4;
            this.BtnFindNext.Text = "Find next";
            this.BtnFindNext.UseVisualStyleBackColor = true;
            this.BtnFindNext.Click += new System.EventHandler(this.BtnFindNext_Click);
            // 
            // BtnReplace
            // 
            this.BtnReplace.Location = new System.Drawing.Point(116, 7);
            this.BtnReplace.Name = "BtnReplace";
            this.BtnReplace.Size = new System.Drawing.Size(100, 26);
            this.BtnReplace.TabIndex = 5;
            this.BtnReplace.Text = "Replace";
            this.BtnReplace.UseVisualStyleBackColor = true;
            this.BtnReplace.Click += new System.EventHandler(this.BtnReplace_Click);
            // 
            // BtnReplaceAll
            // 
            this.BtnReplaceAll.Location = new System.Drawing.Point(220, 7);
            this.BtnReplaceAll.Name = "BtnReplaceAll";
            this.BtnReplaceAll.Size = new System.Drawing.Size(100, 26);
            this.BtnReplaceAll.TabIndex = 6;
            this.BtnReplaceAll.Text = "Replace all";
            this.BtnReplaceAll.UseVisualStyleBackColor = true;
            this.BtnReplaceAll.Click += new System.EventHandler(this.BtnReplaceAll_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(324, 7);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(100, 26);
            this.BtnClose.TabIndex = 7;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmFindReplace
            // 
            this.AcceptButton = this.BtnFindNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(436, 123);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindReplace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Find and replace";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFindReplace_FormClosed);
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Label LblFind;
        private System.Windows.Forms.ComboBox CbbFind;
        private System.Windows.Forms.Label LblReplace;
        private System.Windows.Forms.ComboBox CbbReplace;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnFindNext;
        private System.Windows.Forms.Button BtnReplace;
        private System.Windows.Forms.Button BtnReplaceAll;
        private System.Windows.Forms.Button BtnClose;
    }
}

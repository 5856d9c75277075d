namespace TranslationKIT
{
    partial class FrmAddLanguage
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
            this.EdtNewFile = new System.Windows.Forms.TextBox();
            this.LblNewFile = new System.Windows.Forms.Label();
            this.CbbCharset = new System.Windows.Forms.ComboBox();
            this.LblCharset = new System.Windows.Forms.Label();
            this.EdtSuffix = new System.Windows.Forms.TextBox();
            this.LblSuffix = new System.Windows.Forms.Label();
            this.EdtLanguageName = new System.Windows.Forms.TextBox();
            this.LblLanguageName = new System.Windows.Forms.Label();
            this.EdtSourceFile = new System.Windows.Forms.TextBox();
            this.LblSourceFile = new System.Windows.Forms.Label();
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.PnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.EdtNewFile);
            this.PnlBackground.Controls.Add(this.LblNewFile);
            this.PnlBackground.Controls.Add(this.CbbCharset);
            this.PnlBackground.Controls.Add(this.LblCharset);
            this.PnlBackground.Controls.Add(this.EdtSuffix);
            this.PnlBackground.Controls.Add(this.LblSuffix);
            this.PnlBackground.Controls.Add(this.EdtLanguageName);
            this.PnlBackground.Controls.Add(this.LblLanguageName);
            this.PnlBackground.Controls.Add(this.EdtSourceFile);
            this.PnlBackground.Controls.Add(this.LblSourceFile);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(560, 195);
            this.PnlBackground.TabIndex = 0;
            // 
            // EdtNewFile
            // 
            this.EdtNewFile.Location = new System.Drawing.Point(170, 157);
            this.EdtNewFile.Name = "EdtNewFile";
            this.EdtNewFile.ReadOnly = true;
            this.EdtNewFile.Size = new System.Drawing.Size(375, 21);
            this.EdtNewFile.TabIndex = 9;
            this.EdtNewFile.TabStop = false;
            // 
            // LblNewFile
            // 
            this.LblNewFile.AutoSize = true;
            this.LblNewFile.Location = new System.Drawing.Point(14, 160);
            this.LblNewFile.Name = "LblNewFile";
            this.LblNewFile.Size = new System.Drawing.Size(52, 15);
            this.LblNewFile.TabIndex = 8;
            this.LblNewFile.Text = "New file";
            // 
            // CbbCharset
            // 
            this.CbbCharset.FormattingEnabled = true;
            this.CbbCharset.Location = new System.Drawing.Point(170, 122);
            this.CbbCharset.Name = "CbbCharset";
            this.CbbCharset.Size = new System.Drawing.Size(211, 23);
            this.CbbCharset.TabIndex = 5;
            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new System.Drawing.Point(14, 125);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.Size = new System.Drawing.Size(50, 15);
            this.LblCharset.TabIndex = 4;
            this.LblCharset.Text = "Charset";
            // 
            // EdtSuffix
            // 
            this.EdtSuffix.Location = new System.Drawing.Point(170, 87);
            this.EdtSuffix.Name = "EdtSuffix";
            this.EdtSuffix.Size = new System.Drawing.Size(111, 21);
            this.EdtSuffix.TabIndex = 3;
            this.EdtSuffix.TextChanged += new System.EventHandler(this.EdtSuffix_TextChanged);
            // 
            // LblSuffix
            // 
            this.LblSuffix.AutoSize = true;
            this.LblSuffix.Location = new System.Drawing.Point(14, 90);
            this.LblSuffix.Name = "LblSuffix";
            this.LblSuffix.Size = new System.Drawing.Size(92, 15);
            this.LblSuffix.TabIndex = 2;
            this.LblSuffix.Text = "Filename suffix";
            // 
            // EdtLanguageName
            // 
            this.EdtLanguageName.Location = new System.Drawing.Point(170, 52);
            this.EdtLanguageName.Name = "EdtLanguageName";
            this.EdtLanguageName.Size = new System.Drawing.Size(211, 21);
            this.EdtLanguageName.TabIndex = 1;
            // 
            // LblLanguageName
            // 
            this.LblLanguageName.AutoSize = true;
            this.LblLanguageName.Location = new System.Drawing.Point(14, 55);
            this.LblLanguageName.Name = "LblLanguageName";
            this.LblLanguageName.Size = new System.Drawing.Size(97, 15);
            this.LblLanguageName.TabIndex = 0;
            this.LblLanguageName.Text = "Language name";
            // 
            // EdtSourceFile
            // 
            this.EdtSourceFile.Location = new System.Drawing.Point(170, 17);
            this.EdtSourceFile.Name = "EdtSourceFile";
            this.EdtSourceFile.ReadOnly = true;
            this.EdtSourceFile.Size = new System.Drawing.Size(375, 21);
            this.EdtSourceFile.TabIndex = 7;
            this.EdtSourceFile.TabStop = false;
            // 
            // LblSourceFile
            // 
            this.LblSourceFile.AutoSize = true;
            this.LblSourceFile.Location = new System.Drawing.Point(14, 20);
            this.LblSourceFile.Name = "LblSourceFile";
            this.LblSourceFile.Size = new System.Drawing.Size(70, 15);
            this.LblSourceFile.TabIndex = 6;
            this.LblSourceFile.Text = "Master file";
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnCancel);
            this.PnlButtons.Controls.Add(this.BtnOK);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 195);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(560, 41);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(283, 7);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(167, 7);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmAddLanguage
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(560, 236);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddLanguage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add a new language";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Label LblSourceFile;
        private System.Windows.Forms.TextBox EdtSourceFile;
        private System.Windows.Forms.Label LblLanguageName;
        private System.Windows.Forms.TextBox EdtLanguageName;
        private System.Windows.Forms.Label LblSuffix;
        private System.Windows.Forms.TextBox EdtSuffix;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.ComboBox CbbCharset;
        private System.Windows.Forms.Label LblNewFile;
        private System.Windows.Forms.TextBox EdtNewFile;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
    }
}

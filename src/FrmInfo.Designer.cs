namespace TranslationKIT
{
    partial class FrmInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.PnlTranslations = new System.Windows.Forms.Panel();
            this.LblMail = new System.Windows.Forms.LinkLabel();
            this.PopInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.LblDorneNia = new System.Windows.Forms.LinkLabel();
            this.LblComment = new System.Windows.Forms.Label();
            this.LblCopyright = new System.Windows.Forms.Label();
            this.LblVersion = new System.Windows.Forms.Label();
            this.LblApplication = new System.Windows.Forms.Label();
            this.ImgIcon = new System.Windows.Forms.PictureBox();
            this.ImgDorneNia = new System.Windows.Forms.PictureBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.PopInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.PnlTranslations);
            this.PnlBackground.Controls.Add(this.LblMail);
            this.PnlBackground.Controls.Add(this.LblDorneNia);
            this.PnlBackground.Controls.Add(this.LblComment);
            this.PnlBackground.Controls.Add(this.LblCopyright);
            this.PnlBackground.Controls.Add(this.LblVersion);
            this.PnlBackground.Controls.Add(this.LblApplication);
            this.PnlBackground.Controls.Add(this.ImgIcon);
            this.PnlBackground.Controls.Add(this.ImgDorneNia);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(615, 397);
            this.PnlBackground.TabIndex = 2;
            // 
            // PnlTranslations
            // 
            this.PnlTranslations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PnlTranslations.AutoScroll = true;
            this.PnlTranslations.Location = new System.Drawing.Point(188, 148);
            this.PnlTranslations.Name = "PnlTranslations";
            this.PnlTranslations.Size = new System.Drawing.Size(424, 241);
            this.PnlTranslations.TabIndex = 8;
            // 
            // LblMail
            // 
            this.LblMail.AutoSize = true;
            this.LblMail.ContextMenuStrip = this.PopInfo;
            this.LblMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblMail.Location = new System.Drawing.Point(3, 182);
            this.LblMail.Name = "LblMail";
            this.LblMail.Size = new System.Drawing.Size(144, 15);
            this.LblMail.TabIndex = 6;
            this.LblMail.TabStop = true;
            this.LblMail.Text = "info@vendor.example";
            this.LblMail.DoubleClick += new System.EventHandler(this.LblMail_DoubleClick);
            // 
            // PopInfo
            // 
            this.PopInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopCopy});
            this.PopInfo.Name = "PopInfo";
            this.PopInfo.Size = new System.Drawing.Size(107, 26);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(106, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
            // 
            // LblDorneNia
            // 
            this.LblDorneNia.AutoSize = true;
            this.LblDorneNia.ContextMenuStrip = this.PopInfo;
            this.LblDorneNia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblDorneNia.Location = new System.Drawing.Point(3, 159);
            this.LblDorneNia.Name = "LblDorneNia";
            this.LblDorneNia.Size = new System.Drawing.Size(142, 15);
            this.LblDorneNia.TabIndex = 5;
            this.LblDorneNia.TabStop = true;
            this.LblDorneNia.Text = "www.vendor.example";
            this.LblDorneNia.DoubleClick += new System.EventHandler(this.LblDorneNia_DoubleClick);
            // 
            // LblComment
            // 
            this.LblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblComment.ForeColor = System.Drawing.Color.DimGray;
            this.LblComment.Location = new System.Drawing.Point(198, 91);
            this.LblComment.Name = "LblComment";
            this.LblComment.Size = new System.Drawing.Size(414, 54);
            this.LblComment.TabIndex = 4;
            this.LblComment.Text = "Fabrikam TranslatinKIT is member of the Fabrikam Utilities family. This program is freeware)";
            // 
            // LblCopyright
            // 
            this.LblCopyright.AutoSize = true;
            this.LblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblCopyright.Location = new System.Drawing.Point(198, 72);
            this.LblCopyright.Name = "LblCopyright";
            this.LblCopyright.Size = new System.Drawing.Size(172, 15);
            this.LblCopyright.TabIndex = 3;
            this.LblCopyright.Text = "Copyright 2025 by Quaravik";
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LblVersion.Location = new System.Drawing.Point(198, 49);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(65, 15);
            this.LblVersion.TabIndex = 2;
            this.LblVersion.Text = "LblVersion";
            // 
            // LblApplication
            // 
            this.LblApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblApplication.Location = new System.Drawing.Point(198, 8);
            this.LblApplication.Name = "LblApplication";
            this.LblApplication.Size = new System.Drawing.Size(404, 32);
            this.LblApplication.TabIndex = 1;
            this.LblApplication.Text = "Fabrikam TranslationKIT";
            // 
            // ImgIcon
            // 
            this.ImgIcon.Image = global::TranslationKIT.Properties.Resources.TranslationKIT;
            this.ImgIcon.Location = new System.Drawing.Point(6, 8);
            this.ImgIcon.Name = "ImgIcon";
            this.ImgIcon.Size = new System.Drawing.Size(32, 32);
            this.ImgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgIcon.TabIndex = 7;
            this.ImgIcon.TabStop = false;
            // 
            // ImgDorneNia
            // 
            this.ImgDorneNia.Image = global::TranslationKIT.Properties.Resources.DorneNia2k16;
            this.ImgDorneNia.Location = new System.Drawing.Point(6, 49);
            this.ImgDorneNia.Name = "ImgDorneNia";
            this.ImgDorneNia.Size = new System.Drawing.Size(160, 99);
            this.ImgDorneNia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgDorneNia.TabIndex = 2;
            this.ImgDorneNia.TabStop = false;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(252, 404);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmInfo
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(614, 434);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PopInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.PictureBox ImgIcon;
        private System.Windows.Forms.PictureBox ImgDorneNia;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Label LblVersion;
        private System.Windows.Forms.Label LblApplication;
        private System.Windows.Forms.Label LblComment;
        private System.Windows.Forms.Label LblCopyright;
        private System.Windows.Forms.LinkLabel LblDorneNia;
        private System.Windows.Forms.LinkLabel LblMail;
        private System.Windows.Forms.ContextMenuStrip PopInfo;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.Panel PnlTranslations;
    }
}

namespace TranslationKIT
{
    partial class FrmWizard
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnFinish;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnBack;
        private System.Windows.Forms.Panel PnlImage;
        private System.Windows.Forms.PictureBox ImgWizard;
        private System.Windows.Forms.Panel PnlStepOne;
        private System.Windows.Forms.Label LblHintNext;
        private System.Windows.Forms.Label LblIntroduction;
        private System.Windows.Forms.Label LblWelcome;
        private System.Windows.Forms.Panel PnlStepTwo;
        private System.Windows.Forms.Label LblStepTwoText;
        private System.Windows.Forms.Label LblStepTwoInfo;
        private System.Windows.Forms.ListView LisPrograms;
        private System.Windows.Forms.Label LblStepTwoPrograms;
        private System.Windows.Forms.Panel PnlStepThree;
        private System.Windows.Forms.Button BtnReload;
        private System.Windows.Forms.ComboBox CbbCharset;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.Button BtnAddLanguage;
        private System.Windows.Forms.ListView LisSourceLanguage;
        private System.Windows.Forms.Label LblStepThreeHint;
        private System.Windows.Forms.Label LblStepThreeInfo;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColVersion;
        private System.Windows.Forms.ColumnHeader ColPath;
        private System.Windows.Forms.ColumnHeader ColLanguageFile;
        private System.Windows.Forms.ColumnHeader ColIniFile;
        private System.Windows.Forms.ContextMenuStrip PopPrograms;
        private System.Windows.Forms.ToolStripMenuItem PopRefresh;
        private System.Windows.Forms.ToolStripMenuItem PopDeleteConfiguration;
        private System.Windows.Forms.ToolStripSeparator PopLine01;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnFinish = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnBack = new System.Windows.Forms.Button();
            this.PnlImage = new System.Windows.Forms.Panel();
            this.ImgWizard = new System.Windows.Forms.PictureBox();
            this.PnlStepOne = new System.Windows.Forms.Panel();
            this.LblHintNext = new System.Windows.Forms.Label();
            this.LblWelcome = new System.Windows.Forms.Label();
            this.LblIntroduction = new System.Windows.Forms.Label();
            this.PnlStepTwo = new System.Windows.Forms.Panel();
            this.LisPrograms = new System.Windows.Forms.ListView();
            this.ColName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ColVersion = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ColPath = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ColLanguageFile = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ColIniFile = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.PopPrograms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopDeleteConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.LblStepTwoPrograms = new System.Windows.Forms.Label();
            this.LblStepTwoText = new System.Windows.Forms.Label();
            this.LblStepTwoInfo = new System.Windows.Forms.Label();
            this.PnlStepThree = new System.Windows.Forms.Panel();
            this.BtnReload = new System.Windows.Forms.Button();
            this.CbbCharset = new System.Windows.Forms.ComboBox();
            this.LblCharset = new System.Windows.Forms.Label();
            this.BtnAddLanguage = new System.Windows.Forms.Button();
            this.LisSourceLanguage = new System.Windows.Forms.ListView();
            this.LblStepThreeHint = new System.Windows.Forms.Label();
            this.LblStepThreeInfo = new System.Windows.Forms.Label();
            this.PnlButtons.SuspendLayout();
            this.PnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgWizard)).BeginInit();
            this.PnlStepOne.SuspendLayout();
            this.PnlStepTwo.SuspendLayout();
            this.PopPrograms.SuspendLayout();
            this.PnlStepThree.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnFinish);
            this.PnlButtons.Controls.Add(this.BtnCancel);
            this.PnlButtons.Controls.Add(this.BtnNext);
            this.PnlButtons.Controls.Add(this.BtnBack);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 314);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(801, 48);
            this.PnlButtons.TabIndex = 0;
            // 
            // BtnFinish
            // 
            this.BtnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnFinish.Location = new System.Drawing.Point(528, 11);
            this.BtnFinish.Name = "BtnFinish";
            this.BtnFinish.Size = new System.Drawing.Size(110, 26);
            this.BtnFinish.TabIndex = 3;
            this.BtnFinish.Text = "Finish";
            this.BtnFinish.UseVisualStyleBackColor = true;
            this.BtnFinish.Visible = false;
            this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(412, 11);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new System.Drawing.Point(278, 11);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(110, 26);
            this.BtnNext.TabIndex = 1;
            this.BtnNext.Text = "Next >";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnBack
            // 
            this.BtnBack.Location = new System.Drawing.Point(162, 11);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new System.Drawing.Size(110, 26);
            this.BtnBack.TabIndex = 0;
            this.BtnBack.Text = "< Back";
            this.BtnBack.UseVisualStyleBackColor = true;
            this.BtnBack.Visible = false;
            this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
            // 
            // PnlImage
            // 
            this.PnlImage.Controls.Add(this.ImgWizard);
            this.PnlImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlImage.Location = new System.Drawing.Point(0, 0);
            this.PnlImage.Name = "PnlImage";
            this.PnlImage.Size = new System.Drawing.Size(165, 314);
            this.PnlImage.TabIndex = 1;
            // 
            // ImgWizard
            // 
            this.ImgWizard.Image = global::TranslationKIT.Properties.Resources.img_wizard;
            this.ImgWizard.Location = new System.Drawing.Point(1, 0);
            this.ImgWizard.Name = "ImgWizard";
            this.ImgWizard.Size = new System.Drawing.Size(164, 314);
            this.ImgWizard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgWizard.TabIndex = 0;
            this.ImgWizard.TabStop = false;
            // 
            // PnlStepOne
            // 
            this.PnlStepOne.BackColor = System.Drawing.Color.White;
            this.PnlStepOne.Controls.Add(this.LblHintNext);
            this.PnlStepOne.Controls.Add(this.LblWelcome);
            this.PnlStepOne.Controls.Add(this.LblIntroduction);
            this.PnlStepOne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlStepOne.Location = new System.Drawing.Point(0, 0);
            this.PnlStepOne.Name = "PnlStepOne";
            this.PnlStepOne.Size = new System.Drawing.Size(801, 362);
            this.PnlStepOne.TabIndex = 2;
            // 
            // LblHintNext
            // 
            this.LblHintNext.Location = new System.Drawing.Point(172, 206);
            this.LblHintNext.Name = "LblHintNext";
            this.LblHintNext.Size = new System.Drawing.Size(612, 69);
            this.LblHintNext.TabIndex = 2;
            this.LblHintNext.Text = "Click Next to continue, or Cancel to exit this wizard and enter the main program w" +
                "indow.";
            // 
            // LblWelcome
            // 
            this.LblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LblWelcome.Location = new System.Drawing.Point(171, 9);
            this.LblWelcome.Name = "LblWelcome";
            this.LblWelcome.Size = new System.Drawing.Size(615, 34);
            this.LblWelcome.TabIndex = 0;
            this.LblWelcome.Text = "Welcome to the Northwind Translation KIT Wizard";
            // 
            // LblIntroduction
            // 
            this.LblIntroduction.Location = new System.Drawing.Point(172, 79);
            this.LblIntroduction.Name = "LblIntroduction";
            this.LblIntroduction.Size = new System.Drawing.Size(612, 110);
            this.LblIntroduction.TabIndex = 1;
            this.LblIntroduction.Text = resources.GetString("LblIntroduction.Text");
            // 
            // PnlStepTwo
            // 
            this.PnlStepTwo.BackColor = System.Drawing.Color.White;
            this.PnlStepTwo.Controls.Add(this.LisPrograms);
            this.PnlStepTwo.Controls.Add(this.LblStepTwoPrograms);
            this.PnlStepTwo.Controls.Add(this.LblStepTwoText);
            this.PnlStepTwo.Controls.Add(this.LblStepTwoInfo);
            this.PnlStepTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlStepTwo.Location = new System.Drawing.Point(0, 0);
            this.PnlStepTwo.Name = "PnlStepTwo";
            this.PnlStepTwo.Size = new System.Drawing.Size(801, 362);
            this.PnlStepTwo.TabIndex = 3;
            this.PnlStepTwo.Visible = false;
            // 
            // LisPrograms
            // 
            this.LisPrograms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColVersion,
            this.ColPath,
            this.ColLanguageFile,
            this.ColIniFile});
            this.LisPrograms.ContextMenuStrip = this.PopPrograms;
            this.LisPrograms.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LisPrograms.HideSelection = false;
            this.LisPrograms.Location = new System.Drawing.Point(175, 192);
            this.LisPrograms.Name = "LisPrograms";
            this.LisPrograms.Size = new System.Drawing.Size(611, 116);
            this.LisPrograms.TabIndex = 3;
            this.LisPrograms.UseCompatibleStateImageBehavior = false;
            this.LisPrograms.View = System.Windows.Forms.View.Details;
            this.LisPrograms.Click += new System.EventHandler(this.LisPrograms_Click);
            this.LisPrograms.DoubleClick += new System.EventHandler(this.LisPrograms_DoubleClick);
            // 
            // ColName
            // 
            this.ColName.Text = "Name";
            this.ColName.Width = 200;
            // 
            // ColVersion
            // 
            this.ColVersion.Text = "Version";
            this.ColVersion.Width = 300;
            // 
            // ColPath
            // 
            this.ColPath.Text = "Path";
            this.ColPath.Width = 0;
            // 
            // ColLanguageFile
            // 
            this.ColLanguageFile.Text = "LanguageFile";
            this.ColLanguageFile.Width = 0;
            // 
            // ColIniFile
            // 
            this.ColIniFile.Text = "IniFile";
            this.ColIniFile.Width = 0;
            // 
            // PopPrograms
            // 
            this.PopPrograms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopRefresh,
            this.PopLine01,
            this.PopDeleteConfiguration});
            this.PopPrograms.Name = "PopPrograms";
            this.PopPrograms.Size = new System.Drawing.Size(222, 54);
            // 
            // PopRefresh
            // 
            this.PopRefresh.Name = "PopRefresh";
            this.PopRefresh.Size = new System.Drawing.Size(221, 22);
            this.PopRefresh.Text = "Refresh";
            this.PopRefresh.Click += new System.EventHandler(this.PopRefresh_Click);
            // 
            // PopLine01
            // 
            this.PopLine01.Name = "PopLine01";
            this.PopLine01.Size = new System.Drawing.Size(218, 6);
            // 
            // PopDeleteConfiguration
            // 
            this.PopDeleteConfiguration.Name = "PopDeleteConfiguration";
            this.PopDeleteConfiguration.Size = new System.Drawing.Size(221, 22);
            this.PopDeleteConfiguration.Text = "Delete configuration files";
            this.PopDeleteConfiguration.Click += new System.EventHandler(this.PopDeleteConfiguration_Click);
            // 
            // LblStepTwoPrograms
            // 
            this.LblStepTwoPrograms.Location = new System.Drawing.Point(174, 108);
            this.LblStepTwoPrograms.Name = "LblStepTwoPrograms";
            this.LblStepTwoPrograms.Size = new System.Drawing.Size(612, 81);
            this.LblStepTwoPrograms.TabIndex = 2;
            this.LblStepTwoPrograms.Text = "The wizard detected the following Northwind application on your system. Please se" +
                "lect an application now. NOTE: The application to be translated has to be installe" +
                "d before using this program.";
            // 
            // LblStepTwoText
            // 
            this.LblStepTwoText.Location = new System.Drawing.Point(174, 57);
            this.LblStepTwoText.Name = "LblStepTwoText";
            this.LblStepTwoText.Size = new System.Drawing.Size(612, 51);
            this.LblStepTwoText.TabIndex = 1;
            this.LblStepTwoText.Text = "In this first step you have to select a Northwind program, which you would" +
                " like to modify or add a translation.";
            // 
            // LblStepTwoInfo
            // 
            this.LblStepTwoInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LblStepTwoInfo.Location = new System.Drawing.Point(171, 9);
            this.LblStepTwoInfo.Name = "LblStepTwoInfo";
            this.LblStepTwoInfo.Size = new System.Drawing.Size(615, 34);
            this.LblStepTwoInfo.TabIndex = 0;
            this.LblStepTwoInfo.Text = "Select a program to translate";
            // 
            // PnlStepThree
            // 
            this.PnlStepThree.BackColor = System.Drawing.Color.White;
            this.PnlStepThree.Controls.Add(this.BtnReload);
            this.PnlStepThree.Controls.Add(this.CbbCharset);
            this.PnlStepThree.Controls.Add(this.LblCharset);
            this.PnlStepThree.Controls.Add(this.BtnAddLanguage);
            this.PnlStepThree.Controls.Add(this.LisSourceLanguage);
            this.PnlStepThree.Controls.Add(this.LblStepThreeHint);
            this.PnlStepThree.Controls.Add(this.LblStepThreeInfo);
            this.PnlStepThree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlStepThree.Location = new System.Drawing.Point(0, 0);
            this.PnlStepThree.Name = "PnlStepThree";
            this.PnlStepThree.Size = new System.Drawing.Size(801, 362);
            this.PnlStepThree.TabIndex = 5;
            this.PnlStepThree.Visible = false;
            // 
            // BtnReload
            // 
            this.BtnReload.BackColor = System.Drawing.SystemColors.Control;
            this.BtnReload.Location = new System.Drawing.Point(631, 115);
            this.BtnReload.Name = "BtnReload";
            this.BtnReload.Size = new System.Drawing.Size(158, 26);
            this.BtnReload.TabIndex = 4;
            this.BtnReload.Text = "Reload";
            this.BtnReload.UseVisualStyleBackColor = false;
            this.BtnReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // CbbCharset
            // 
            this.CbbCharset.FormattingEnabled = true;
            this.CbbCharset.Location = new System.Drawing.Point(321, 117);
            this.CbbCharset.Name = "CbbCharset";
            this.CbbCharset.Size = new System.Drawing.Size(211, 23);
            this.CbbCharset.TabIndex = 3;
            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new System.Drawing.Point(174, 120);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.Size = new System.Drawing.Size(49, 15);
            this.LblCharset.TabIndex = 2;
            this.LblCharset.Text = "Charset";
            // 
            // BtnAddLanguage
            // 
            this.BtnAddLanguage.BackColor = System.Drawing.SystemColors.Control;
            this.BtnAddLanguage.Location = new System.Drawing.Point(177, 280);
            this.BtnAddLanguage.Name = "BtnAddLanguage";
            this.BtnAddLanguage.Size = new System.Drawing.Size(158, 26);
            this.BtnAddLanguage.TabIndex = 6;
            this.BtnAddLanguage.Text = "Add new language";
            this.BtnAddLanguage.UseVisualStyleBackColor = false;
            this.BtnAddLanguage.Click += new System.EventHandler(this.BtnAddLanguage_Click);
            // 
            // LisSourceLanguage
            // 
            this.LisSourceLanguage.HideSelection = false;
            this.LisSourceLanguage.Location = new System.Drawing.Point(177, 155);
            this.LisSourceLanguage.Name = "LisSourceLanguage";
            this.LisSourceLanguage.Size = new System.Drawing.Size(612, 109);
            this.LisSourceLanguage.TabIndex = 5;
            this.LisSourceLanguage.UseCompatibleStateImageBehavior = false;
            this.LisSourceLanguage.View = System.Windows.Forms.View.List;
            this.LisSourceLanguage.Click += new System.EventHandler(this.LisSourceLanguage_Click);
            this.LisSourceLanguage.DoubleClick += new System.EventHandler(this.LisSourceLanguage_DoubleClick);
            // 
            // LblStepThreeHint
            // 
            this.LblStepThreeHint.Location = new System.Drawing.Point(171, 43);
            this.LblStepThreeHint.Name = "LblStepThreeHint";
            this.LblStepThreeHint.Size = new System.Drawing.Size(612, 51);
            this.LblStepThreeHint.TabIndex = 1;
            this.LblStepThreeHint.Text = "In this last step you select the new language you want to add (with its source la" +
                "nguage) or the existing translation you want to modify.";
            // 
            // LblStepThreeInfo
            // 
            this.LblStepThreeInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LblStepThreeInfo.Location = new System.Drawing.Point(171, 9);
            this.LblStepThreeInfo.Name = "LblStepThreeInfo";
            this.LblStepThreeInfo.Size = new System.Drawing.Size(615, 34);
            this.LblStepThreeInfo.TabIndex = 0;
            this.LblStepThreeInfo.Text = "Select your language and translation settings";
            // 
            // FrmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(801, 362);
            this.Controls.Add(this.PnlImage);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.PnlStepOne);
            this.Controls.Add(this.PnlStepThree);
            this.Controls.Add(this.PnlStepTwo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmWizard";
            this.PnlButtons.ResumeLayout(false);
            this.PnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgWizard)).EndInit();
            this.PnlStepOne.ResumeLayout(false);
            this.PnlStepTwo.ResumeLayout(false);
            this.PopPrograms.ResumeLayout(false);
            this.PnlStepThree.ResumeLayout(false);
            this.PnlStepThree.PerformLayout();
            this.ResumeLayout(false);

        }
        
    }
}

namespace TranslationKIT
{
    partial class FrmTranskit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTranskit));
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSend = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenAddTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeleteTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTranslationLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenEditExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenUppercase = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLowercase = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFind = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditTranslationIni = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditProgramSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCreatePortableProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReadMe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.CbbInitFile = new System.Windows.Forms.ComboBox();
            this.BtnDefaultLanguage = new System.Windows.Forms.Button();
            this.BtnReload = new System.Windows.Forms.Button();
            this.ChkIniCharsetAuto = new System.Windows.Forms.CheckBox();
            this.LblIniCharset = new System.Windows.Forms.Label();
            this.CbbIniCharset = new System.Windows.Forms.ComboBox();
            this.CbbDefaultLanguage = new System.Windows.Forms.ComboBox();
            this.LblCurrentDefault = new System.Windows.Forms.Label();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.LisTranslations = new System.Windows.Forms.ListView();
            this.PopTranslations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.PopEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.PopDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.PopReload = new System.Windows.Forms.ToolStripMenuItem();
            this.LblAvailableTranslations = new System.Windows.Forms.Label();
            this.BtnWizard = new System.Windows.Forms.Button();
            this.BtnSelectInitFile = new System.Windows.Forms.Button();
            this.LblSelectInitFile = new System.Windows.Forms.Label();
            this.LblInfo = new System.Windows.Forms.Label();
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnSend = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.PnlMain = new System.Windows.Forms.Panel();
            this.MemTranslation = new System.Windows.Forms.TextBox();
            this.PopEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCut = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PopPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.PopUppercase = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLowercase = new System.Windows.Forms.ToolStripMenuItem();
            this.PopLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.PopFind = new System.Windows.Forms.ToolStripMenuItem();
            this.PopReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.PopUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.PopRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlMainTop = new System.Windows.Forms.Panel();
            this.BtnReloadTranslation = new System.Windows.Forms.Button();
            this.CbbCharset = new System.Windows.Forms.ComboBox();
            this.LblCharset = new System.Windows.Forms.Label();
            this.BtnFullscreen = new System.Windows.Forms.Button();
            this.LblTranslations = new System.Windows.Forms.Label();
            this.TocTip = new System.Windows.Forms.ToolTip(this.components);
            this.OpdInitFile = new System.Windows.Forms.OpenFileDialog();
            this.FldFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.PopCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.MenMain.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.PopTranslations.SuspendLayout();
            this.PnlButtons.SuspendLayout();
            this.PnlMain.SuspendLayout();
            this.PopEditor.SuspendLayout();
            this.PnlMainTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenTranslation,
            this.MenEdit,
            this.MenView,
            this.MenTools,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.MenMain.Size = new System.Drawing.Size(704, 24);
            this.MenMain.TabIndex = 0;
            this.MenMain.Text = "MenMain";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpen,
            this.MenWizard,
            this.MenSave,
            this.MenSend,
            this.MenFileLine01,
            this.MenExit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(37, 20);
            this.MenFile.Text = "File";
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.MenOpen.Size = new System.Drawing.Size(172, 22);
            this.MenOpen.Text = "Open";
            this.MenOpen.Click += new System.EventHandler(this.BtnSelectInitFile_Click);
            // 
            // MenWizard
            // 
            this.MenWizard.Name = "MenWizard";
            this.MenWizard.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W;
            this.MenWizard.Size = new System.Drawing.Size(172, 22);
            this.MenWizard.Text = "Wizard";
            this.MenWizard.Click += new System.EventHandler(this.BtnWizard_Click);
            // 
            // MenSave
            // 
            this.MenSave.Name = "MenSave";
            this.MenSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.MenSave.Size = new System.Drawing.Size(172, 22);
            this.MenSave.Text = "Save";
            this.MenSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // MenSend
            // 
            this.MenSend.Name = "MenSend";
            this.MenSend.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S;
            this.MenSend.Size = new System.Drawing.Size(172, 22);
            this.MenSend.Text = "Send";
            this.MenSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // MenFileLine01
            // 
            this.MenFileLine01.Name = "MenFileLine01";
            this.MenFileLine01.Size = new System.Drawing.Size(169, 6);
            // 
            // MenExit
            // 
            this.MenExit.Name = "MenExit";
            this.MenExit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q;
            this.MenExit.Size = new System.Drawing.Size(172, 22);
            this.MenExit.Text = "Exit";
            this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
            // 
            // MenTranslation
            // 
            this.MenTranslation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEditTranslation,
            this.MenAddTranslation,
            this.MenDeleteTranslation,
            this.MenTranslationLine01,
            this.MenEditExternal});
            this.MenTranslation.Name = "MenTranslation";
            this.MenTranslation.Size = new System.Drawing.Size(76, 20);
            this.MenTranslation.Text = "Translation";
            // 
            // MenEditTranslation
            // 
            this.MenEditTranslation.Name = "MenEditTranslation";
            this.MenEditTranslation.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E;
            this.MenEditTranslation.Size = new System.Drawing.Size(239, 22);
            this.MenEditTranslation.Text = "Edit";
            this.MenEditTranslation.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // MenAddTranslation
            // 
            this.MenAddTranslation.Name = "MenAddTranslation";
            this.MenAddTranslation.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A;
            this.MenAddTranslation.Size = new System.Drawing.Size(239, 22);
            this.MenAddTranslation.Text = "Add";
            this.MenAddTranslation.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // MenDeleteTranslation
            // 
            this.MenDeleteTranslation.Name = "MenDeleteTranslation";
            this.MenDeleteTranslation.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D;
            this.MenDeleteTranslation.Size = new System.Drawing.Size(239, 22);
            this.MenDeleteTranslation.Text = "Delete";
            this.MenDeleteTranslation.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // MenTranslationLine01
            // 
            this.MenTranslationLine01.Name = "MenTranslationLine01";
            this.MenTranslationLine01.Size = new System.Drawing.Size(236, 6);
            // 
            // MenEditExternal
            // 
            this.MenEditExternal.Name = "MenEditExternal";
            this.MenEditExternal.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
            this.MenEditExternal.Size = new System.Drawing.Size(239, 22);
            this.MenEditExternal.Text = "Edit with external editor";
            this.MenEditExternal.Click += new System.EventHandler(this.MenEditExternal_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAll,
            this.MenCut,
            this.MenCopy,
            this.MenPaste,
            this.MenEditLine01,
            this.MenUppercase,
            this.MenLowercase,
            this.MenFind,
            this.MenFindNext,
            this.MenReplace,
            this.MenUndo,
            this.MenRedo});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(39, 20);
            this.MenEdit.Text = "Edit";
            // 
            // MenSelectAll
            // 
            this.MenSelectAll.Name = "MenSelectAll";
            this.MenSelectAll.Size = new System.Drawing.Size(158, 22);
            this.MenSelectAll.Text = "Select all";
            this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // MenCut
            // 
            this.MenCut.Name = "MenCut";
            this.MenCut.Size = new System.Drawing.Size(158, 22);
            this.MenCut.Text = "Cut";
            this.MenCut.Click += new System.EventHandler(this.MenCut_Click);
            // 
            // MenCopy
            // 
            this.MenCopy.Name = "MenCopy";
            this.MenCopy.Size = new System.Drawing.Size(158, 22);
            this.MenCopy.Text = "Copy";
            this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenPaste
            // 
            this.MenPaste.Name = "MenPaste";
            this.MenPaste.Size = new System.Drawing.Size(158, 22);
            this.MenPaste.Text = "Paste";
            this.MenPaste.Click += new System.EventHandler(this.MenPaste_Click);
            // 
            // MenEditLine01
            // 
            this.MenEditLine01.Name = "MenEditLine01";
            this.MenEditLine01.Size = new System.Drawing.Size(155, 6);
            // 
            // MenUppercase
            // 
            this.MenUppercase.Name = "MenUppercase";
            this.MenUppercase.Size = new System.Drawing.Size(158, 22);
            this.MenUppercase.Text = "Uppercase";
            this.MenUppercase.Click += new System.EventHandler(this.MenUppercase_Click);
            // 
            // MenLowercase
            // 
            this.MenLowercase.Name = "MenLowercase";
            this.MenLowercase.Size = new System.Drawing.Size(158, 22);
            this.MenLowercase.Text = "Lowercase";
            this.MenLowercase.Click += new System.EventHandler(this.MenLowercase_Click);
            // 
            // MenFind
            // 
            this.MenFind.Name = "MenFind";
            this.MenFind.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.MenFind.Size = new System.Drawing.Size(158, 22);
            this.MenFind.Text = "Find";
            this.MenFind.Click += new System.EventHandler(this.MenFind_Click);
            // 
            // MenFindNext
            // 
            this.MenFindNext.Name = "MenFindNext";
            this.MenFindNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.MenFindNext.Size = new System.Drawing.Size(158, 22);
            this.MenFindNext.Text = "Find next";
            this.MenFindNext.Click += new System.EventHandler(this.MenFindNext_Click);
            // 
            // MenReplace
            // 
            this.MenReplace.Name = "MenReplace";
            this.MenReplace.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
            this.MenReplace.Size = new System.Drawing.Size(158, 22);
            this.MenReplace.Text = "Replace";
            this.MenReplace.Click += new System.EventHandler(this.MenReplace_Click);
            // 
            // MenUndo
            // 
            this.MenUndo.Name = "MenUndo";
            this.MenUndo.Size = new System.Drawing.Size(158, 22);
            this.MenUndo.Text = "Undo";
            this.MenUndo.Click += new System.EventHandler(this.MenUndo_Click);
            // 
            // MenRedo
            // 
            this.MenRedo.Name = "MenRedo";
            this.MenRedo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
            this.MenRedo.Size = new System.Drawing.Size(158, 22);
            this.MenRedo.Text = "Redo";
            this.MenRedo.Click += new System.EventHandler(this.MenRedo_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFullscreen,
            this.MenViewLine01,
            this.MenOptions,
            this.MenLanguage});
            this.MenView.Name = "MenView";
            this.MenView.Size = new System.Drawing.Size(44, 20);
            this.MenView.Text = "View";
            // 
            // MenFullscreen
            // 
            this.MenFullscreen.Name = "MenFullscreen";
            this.MenFullscreen.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.MenFullscreen.Size = new System.Drawing.Size(152, 22);
            this.MenFullscreen.Text = "Fullscreen";
            this.MenFullscreen.Click += new System.EventHandler(this.BtnFullscreen_Click);
            // 
            // MenViewLine01
            // 
            this.MenViewLine01.Name = "MenViewLine01";
            this.MenViewLine01.Size = new System.Drawing.Size(149, 6);
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Size = new System.Drawing.Size(152, 22);
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Size = new System.Drawing.Size(152, 22);
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenTools
            // 
            this.MenTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenEditTranslationIni,
            this.MenEditProgramSettings,
            this.MenCreatePortableProgram,
            this.MenCompare});
            this.MenTools.Name = "MenTools";
            this.MenTools.Size = new System.Drawing.Size(46, 20);
            this.MenTools.Text = "Tools";
            // 
            // MenEditTranslationIni
            // 
            this.MenEditTranslationIni.Name = "MenEditTranslationIni";
            this.MenEditTranslationIni.Size = new System.Drawing.Size(204, 22);
            this.MenEditTranslationIni.Text = "Edit translation INI";
            this.MenEditTranslationIni.Click += new System.EventHandler(this.MenEditTranslationIni_Click);
            // 
            // MenEditProgramSettings
            // 
            this.MenEditProgramSettings.Name = "MenEditProgramSettings";
            this.MenEditProgramSettings.Size = new System.Drawing.Size(204, 22);
            this.MenEditProgramSettings.Text = "Edit program settings";
            this.MenEditProgramSettings.Click += new System.EventHandler(this.MenEditProgramSettings_Click);
            // 
            // MenCreatePortableProgram
            // 
            this.MenCreatePortableProgram.Name = "MenCreatePortableProgram";
            this.MenCreatePortableProgram.Size = new System.Drawing.Size(204, 22);
            this.MenCreatePortableProgram.Text = "Create portable program";
            this.MenCreatePortableProgram.Click += new System.EventHandler(this.MenCreatePortableProgram_Click);
            // 
            // MenCompare
            // 
            this.MenCompare.Name = "MenCompare";
            this.MenCompare.Size = new System.Drawing.Size(204, 22);
            this.MenCompare.Text = "Compare";
            this.MenCompare.Click += new System.EventHandler(this.MenCompare_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenLicense,
            this.MenReadMe,
            this.MenCheckUpdate,
            this.MenHelpLine01,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Size = new System.Drawing.Size(24, 20);
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenUsage.Size = new System.Drawing.Size(165, 22);
            this.MenUsage.Text = "Help";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenLicense
            // 
            this.MenLicense.Name = "MenLicense";
            this.MenLicense.Size = new System.Drawing.Size(165, 22);
            this.MenLicense.Text = "License";
            this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
            // 
            // MenReadMe
            // 
            this.MenReadMe.Name = "MenReadMe";
            this.MenReadMe.Size = new System.Drawing.Size(165, 22);
            this.MenReadMe.Text = "Changes";
            this.MenReadMe.Click += new System.EventHandler(this.MenReadMe_Click);
            // 
            // MenCheckUpdate
            // 
            this.MenCheckUpdate.Name = "MenCheckUpdate";
            this.MenCheckUpdate.Size = new System.Drawing.Size(165, 22);
            this.MenCheckUpdate.Text = "Check for update";
            this.MenCheckUpdate.Click += new System.EventHandler(this.MenCheckUpdate_Click);
            // 
            // MenHelpLine01
            // 
            this.MenHelpLine01.Name = "MenHelpLine01";
            this.MenHelpLine01.Size = new System.Drawing.Size(162, 6);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Size = new System.Drawing.Size(165, 22);
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // PnlTop
            // 
            this.PnlTop.BackColor = System.Drawing.Color.White;
            this.PnlTop.Controls.Add(this.CbbInitFile);
            this.PnlTop.Controls.Add(this.BtnDefaultLanguage);
            this.PnlTop.Controls.Add(this.BtnReload);
            this.PnlTop.Controls.Add(this.ChkIniCharsetAuto);
            this.PnlTop.Controls.Add(this.LblIniCharset);
            this.PnlTop.Controls.Add(this.CbbIniCharset);
            this.PnlTop.Controls.Add(this.CbbDefaultLanguage);
            this.PnlTop.Controls.Add(this.LblCurrentDefault);
            this.PnlTop.Controls.Add(this.BtnDelete);
            this.PnlTop.Controls.Add(this.BtnAdd);
            this.PnlTop.Controls.Add(this.BtnEdit);
            this.PnlTop.Controls.Add(this.LisTranslations);
            this.PnlTop.Controls.Add(this.LblAvailableTranslations);
            this.PnlTop.Controls.Add(this.BtnWizard);
            this.PnlTop.Controls.Add(this.BtnSelectInitFile);
            this.PnlTop.Controls.Add(this.LblSelectInitFile);
            this.PnlTop.Controls.Add(this.LblInfo);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 24);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(704, 258);
            this.PnlTop.TabIndex = 1;
            // 
            // CbbInitFile
            // 
            this.CbbInitFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CbbInitFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbInitFile.FormattingEnabled = true;
            this.CbbInitFile.Location = new System.Drawing.Point(15, 71);
            this.CbbInitFile.Name = "CbbInitFile";
            this.CbbInitFile.Size = new System.Drawing.Size(399, 23);
            this.CbbInitFile.TabIndex = 17;
            this.CbbInitFile.SelectedIndexChanged += new System.EventHandler(this.CbbInitFile_SelectedIndexChanged);
            // 
            // BtnDefaultLanguage
            // 
            this.BtnDefaultLanguage.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDefaultLanguage.Location = new System.Drawing.Point(424, 225);
            this.BtnDefaultLanguage.Name = "BtnDefaultLanguage";
            this.BtnDefaultLanguage.Size = new System.Drawing.Size(131, 26);
            this.BtnDefaultLanguage.TabIndex = 16;
            this.BtnDefaultLanguage.Text = "Save";
            this.BtnDefaultLanguage.UseVisualStyleBackColor = false;
            this.BtnDefaultLanguage.Click += new System.EventHandler(this.BtnDefaultLanguage_Click);
            // 
            // BtnReload
            // 
            this.BtnReload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnReload.BackColor = System.Drawing.SystemColors.Control;
            this.BtnReload.Location = new System.Drawing.Point(561, 99);
            this.BtnReload.Name = "BtnReload";
            this.BtnReload.Size = new System.Drawing.Size(131, 26);
            this.BtnReload.TabIndex = 8;
            this.BtnReload.Text = "Reload";
            this.BtnReload.UseVisualStyleBackColor = false;
            this.BtnReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // ChkIniCharsetAuto
            // 
            this.ChkIniCharsetAuto.AutoSize = true;
            this.ChkIniCharsetAuto.Location = new System.Drawing.Point(424, 103);
            this.ChkIniCharsetAuto.Name = "ChkIniCharsetAuto";
            this.ChkIniCharsetAuto.Size = new System.Drawing.Size(87, 19);
            this.ChkIniCharsetAuto.TabIndex = 7;
            this.ChkIniCharsetAuto.Text = "Auto-detect";
            this.ChkIniCharsetAuto.UseVisualStyleBackColor = true;
            this.ChkIniCharsetAuto.Click += new System.EventHandler(this.ChkCharsetAuto_Click);
            // 
            // LblIniCharset
            // 
            this.LblIniCharset.AutoSize = true;
            this.LblIniCharset.Location = new System.Drawing.Point(12, 104);
            this.LblIniCharset.Name = "LblIniCharset";
            this.LblIniCharset.Size = new System.Drawing.Size(94, 15);
            this.LblIniCharset.TabIndex = 5;
            this.LblIniCharset.Text = "Charset (INI file)";
            // 
            // CbbIniCharset
            // 
            this.CbbIniCharset.FormattingEnabled = true;
            this.CbbIniCharset.Location = new System.Drawing.Point(248, 101);
            this.CbbIniCharset.Name = "CbbIniCharset";
            this.CbbIniCharset.Size = new System.Drawing.Size(166, 23);
            this.CbbIniCharset.TabIndex = 6;
            // 
            // CbbDefaultLanguage
            // 
            this.CbbDefaultLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbDefaultLanguage.FormattingEnabled = true;
            this.CbbDefaultLanguage.ItemHeight = 15;
            this.CbbDefaultLanguage.Location = new System.Drawing.Point(250, 227);
            this.CbbDefaultLanguage.Name = "CbbDefaultLanguage";
            this.CbbDefaultLanguage.Size = new System.Drawing.Size(168, 23);
            this.CbbDefaultLanguage.TabIndex = 11;
            // 
            // LblCurrentDefault
            // 
            this.LblCurrentDefault.AutoSize = true;
            this.LblCurrentDefault.Location = new System.Drawing.Point(16, 230);
            this.LblCurrentDefault.Name = "LblCurrentDefault";
            this.LblCurrentDefault.Size = new System.Drawing.Size(142, 15);
            this.LblCurrentDefault.TabIndex = 13;
            this.LblCurrentDefault.Text = "Current default language";
            // 
            // BtnDelete
            // 
            this.BtnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.BtnDelete.Location = new System.Drawing.Point(561, 225);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(131, 26);
            this.BtnDelete.TabIndex = 15;
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.UseVisualStyleBackColor = false;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.BtnAdd.Location = new System.Drawing.Point(561, 190);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(131, 26);
            this.BtnAdd.TabIndex = 12;
            this.BtnAdd.Text = "Add new";
            this.BtnAdd.UseVisualStyleBackColor = false;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.BtnEdit.Location = new System.Drawing.Point(561, 159);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(131, 26);
            this.BtnEdit.TabIndex = 11;
            this.BtnEdit.Text = "Edit";
            this.BtnEdit.UseVisualStyleBackColor = false;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // LisTranslations
            // 
            this.LisTranslations.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LisTranslations.ContextMenuStrip = this.PopTranslations;
            this.LisTranslations.HideSelection = false;
            this.LisTranslations.Location = new System.Drawing.Point(15, 159);
            this.LisTranslations.Name = "LisTranslations";
            this.LisTranslations.Size = new System.Drawing.Size(540, 61);
            this.LisTranslations.TabIndex = 10;
            this.LisTranslations.UseCompatibleStateImageBehavior = false;
            this.LisTranslations.View = System.Windows.Forms.View.SmallIcon;
            this.LisTranslations.DoubleClick += new System.EventHandler(this.BtnEdit_Click);
            // 
            // PopTranslations
            // 
            this.PopTranslations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopAdd,
            this.PopEdit,
            this.PopDelete,
            this.PopReload,
            this.PopCompare});
            this.PopTranslations.Name = "PopTranslations";
            this.PopTranslations.Size = new System.Drawing.Size(153, 136);
            // 
            // PopAdd
            // 
            this.PopAdd.Name = "PopAdd";
            this.PopAdd.Size = new System.Drawing.Size(152, 22);
            this.PopAdd.Text = "Add";
            this.PopAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // PopEdit
            // 
            this.PopEdit.Name = "PopEdit";
            this.PopEdit.Size = new System.Drawing.Size(152, 22);
            this.PopEdit.Text = "Edit";
            this.PopEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // PopDelete
            // 
            this.PopDelete.Name = "PopDelete";
            this.PopDelete.Size = new System.Drawing.Size(152, 22);
            this.PopDelete.Text = "Delete";
            this.PopDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // PopReload
            // 
            this.PopReload.Name = "PopReload";
            this.PopReload.Size = new System.Drawing.Size(152, 22);
            this.PopReload.Text = "Reload";
            this.PopReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // LblAvailableTranslations
            // 
            this.LblAvailableTranslations.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LblAvailableTranslations.AutoSize = true;
            this.LblAvailableTranslations.Location = new System.Drawing.Point(12, 132);
            this.LblAvailableTranslations.Name = "LblAvailableTranslations";
            this.LblAvailableTranslations.Size = new System.Drawing.Size(402, 15);
            this.LblAvailableTranslations.TabIndex = 9;
            this.LblAvailableTranslations.Text = "2. Available translations (modify an existing translation or add a new one)";
            // 
            // BtnWizard
            // 
            this.BtnWizard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnWizard.BackColor = System.Drawing.SystemColors.Control;
            this.BtnWizard.Location = new System.Drawing.Point(561, 71);
            this.BtnWizard.Name = "BtnWizard";
            this.BtnWizard.Size = new System.Drawing.Size(131, 26);
            this.BtnWizard.TabIndex = 4;
            this.BtnWizard.Text = "Wizard";
            this.BtnWizard.UseVisualStyleBackColor = false;
            this.BtnWizard.Click += new System.EventHandler(this.BtnWizard_Click);
            // 
            // BtnSelectInitFile
            // 
            this.BtnSelectInitFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnSelectInitFile.BackColor = System.Drawing.SystemColors.Control;
            this.BtnSelectInitFile.Location = new System.Drawing.Point(424, 71);
            this.BtnSelectInitFile.Name = "BtnSelectInitFile";
            this.BtnSelectInitFile.Size = new System.Drawing.Size(131, 26);
            this.BtnSelectInitFile.TabIndex = 3;
            this.BtnSelectInitFile.Text = "Browse";
            this.BtnSelectInitFile.UseVisualStyleBackColor = false;
            this.BtnSelectInitFile.Click += new System.EventHandler(this.BtnSelectInitFile_Click);
            // 
            // LblSelectInitFile
            // 
            this.LblSelectInitFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LblSelectInitFile.Location = new System.Drawing.Point(12, 47);
            this.LblSelectInitFile.Name = "LblSelectInitFile";
            this.LblSelectInitFile.Size = new System.Drawing.Size(676, 25);
            this.LblSelectInitFile.TabIndex = 1;
            this.LblSelectInitFile.Text = "1. Select an INI file (this located in the installation directory, e.g. C:\\Programme\\SampleSoft\\Pic View, mostly named Languages.ini)";
            // 
            // LblInfo
            // 
            this.LblInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInfo.Location = new System.Drawing.Point(12, 9);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(676, 38);
            this.LblInfo.TabIndex = 0;
            this.LblInfo.Text = resources.GetString("LblInfo.Text");
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnSend);
            this.PnlButtons.Controls.Add(this.BtnSave);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 442);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(704, 40);
            this.PnlButtons.TabIndex = 3;
            // 
            // BtnSend
            // 
            this.BtnSend.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnSend.Location = new System.Drawing.Point(356, 7);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(180, 26);
            this.BtnSend.TabIndex = 3;
            this.BtnSend.Text = "5. Send translation";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnSave.Location = new System.Drawing.Point(168, 7);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(180, 26);
            this.BtnSave.TabIndex = 1;
            this.BtnSave.Text = "4. Save translation";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // PnlMain
            // 
            this.PnlMain.BackColor = System.Drawing.Color.White;
            this.PnlMain.Controls.Add(this.MemTranslation);
            this.PnlMain.Controls.Add(this.PnlMainTop);
            this.PnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlMain.Location = new System.Drawing.Point(0, 282);
            this.PnlMain.Name = "PnlMain";
            this.PnlMain.Size = new System.Drawing.Size(704, 160);
            this.PnlMain.TabIndex = 2;
            // 
            // MemTranslation
            // 
            this.MemTranslation.AcceptsReturn = true;
            this.MemTranslation.AcceptsTab = true;
            this.MemTranslation.ContextMenuStrip = this.PopEditor;
            this.MemTranslation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemTranslation.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemTranslation.HideSelection = false;
            this.MemTranslation.Location = new System.Drawing.Point(0, 76);
            this.MemTranslation.MaxLength = 2097152;
            this.MemTranslation.Multiline = true;
            this.MemTranslation.Name = "MemTranslation";
            this.MemTranslation.ReadOnly = true;
            this.MemTranslation.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.MemTranslation.Size = new System.Drawing.Size(704, 84);
            this.MemTranslation.TabIndex = 1;
            this.MemTranslation.WordWrap = false;
            this.MemTranslation.TextChanged += new System.EventHandler(this.MemTranslation_TextChanged);
            this.MemTranslation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemTranslation_KeyDown);
            // 
            // PopEditor
            // 
            this.PopEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopSelectAll,
            this.PopCut,
            this.PopCopy,
            this.PopPaste,
            this.PopUppercase,
            this.PopLowercase,
            this.PopLine01,
            this.PopFind,
            this.PopReplace,
            this.PopUndo,
            this.PopRedo});
            this.PopEditor.Name = "PopEditor";
            this.PopEditor.Size = new System.Drawing.Size(130, 230);
            // 
            // PopSelectAll
            // 
            this.PopSelectAll.Name = "PopSelectAll";
            this.PopSelectAll.Size = new System.Drawing.Size(129, 22);
            this.PopSelectAll.Text = "Select all";
            this.PopSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // PopCut
            // 
            this.PopCut.Name = "PopCut";
            this.PopCut.Size = new System.Drawing.Size(129, 22);
            this.PopCut.Text = "Cut";
            this.PopCut.Click += new System.EventHandler(this.MenCut_Click);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(129, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // PopPaste
            // 
            this.PopPaste.Name = "PopPaste";
            this.PopPaste.Size = new System.Drawing.Size(129, 22);
            this.PopPaste.Text = "Paste";
            this.PopPaste.Click += new System.EventHandler(this.MenPaste_Click);
            // 
            // PopUppercase
            // 
            this.PopUppercase.Name = "PopUppercase";
            this.PopUppercase.Size = new System.Drawing.Size(129, 22);
            this.PopUppercase.Text = "Uppercase";
            this.PopUppercase.Click += new System.EventHandler(this.MenUppercase_Click);
            // 
            // PopLowercase
            // 
            this.PopLowercase.Name = "PopLowercase";
            this.PopLowercase.Size = new System.Drawing.Size(129, 22);
            this.PopLowercase.Text = "Lowercase";
            this.PopLowercase.Click += new System.EventHandler(this.MenLowercase_Click);
            // 
            // PopLine01
            // 
            this.PopLine01.Name = "PopLine01";
            this.PopLine01.Size = new System.Drawing.Size(126, 6);
            // 
            // PopFind
            // 
            this.PopFind.Name = "PopFind";
            this.PopFind.Size = new System.Drawing.Size(129, 22);
            this.PopFind.Text = "Find";
            this.PopFind.Click += new System.EventHandler(this.MenFind_Click);
            // 
            // PopReplace
            // 
            this.PopReplace.Name = "PopReplace";
            this.PopReplace.Size = new System.Drawing.Size(129, 22);
            this.PopReplace.Text = "Replace";
            this.PopReplace.Click += new System.EventHandler(this.MenReplace_Click);
            // 
            // PopUndo
            // 
            this.PopUndo.Name = "PopUndo";
            this.PopUndo.Size = new System.Drawing.Size(129, 22);
            this.PopUndo.Text = "Undo";
            this.PopUndo.Click += new System.EventHandler(this.MenUndo_Click);
            // 
            // PopRedo
            // 
            this.PopRedo.Name = "PopRedo";
            this.PopRedo.Size = new System.Drawing.Size(129, 22);
            this.PopRedo.Text = "Redo";
            this.PopRedo.Click += new System.EventHandler(this.MenRedo_Click);
            // 
            // PnlMainTop
            // 
            this.PnlMainTop.Controls.Add(this.BtnReloadTranslation);
            this.PnlMainTop.Controls.Add(this.CbbCharset);
            this.PnlMainTop.Controls.Add(this.LblCharset);
            this.PnlMainTop.Controls.Add(this.BtnFullscreen);
            this.PnlMainTop.Controls.Add(this.LblTranslations);
            this.PnlMainTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlMainTop.Location = new System.Drawing.Point(0, 0);
            this.PnlMainTop.Name = "PnlMainTop";
            this.PnlMainTop.Size = new System.Drawing.Size(704, 76);
            this.PnlMainTop.TabIndex = 0;
            // 
            // BtnReloadTranslation
            // 
            this.BtnReloadTranslation.BackColor = System.Drawing.SystemColors.Control;
            this.BtnReloadTranslation.Location = new System.Drawing.Point(424, 45);
            this.BtnReloadTranslation.Name = "BtnReloadTranslation";
            this.BtnReloadTranslation.Size = new System.Drawing.Size(131, 26);
            this.BtnReloadTranslation.TabIndex = 9;
            this.BtnReloadTranslation.Text = "Reload";
            this.BtnReloadTranslation.UseVisualStyleBackColor = false;
            this.BtnReloadTranslation.Click += new System.EventHandler(this.BtnReloadTranslation_Click);
            // 
            // CbbCharset
            // 
            this.CbbCharset.FormattingEnabled = true;
            this.CbbCharset.Location = new System.Drawing.Point(252, 45);
            this.CbbCharset.Name = "CbbCharset";
            this.CbbCharset.Size = new System.Drawing.Size(166, 23);
            this.CbbCharset.TabIndex = 7;
            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new System.Drawing.Point(16, 48);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.Size = new System.Drawing.Size(49, 15);
            this.LblCharset.TabIndex = 6;
            this.LblCharset.Text = "Charset";
            // 
            // BtnFullscreen
            // 
            this.BtnFullscreen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnFullscreen.BackColor = System.Drawing.SystemColors.Control;
            this.BtnFullscreen.Location = new System.Drawing.Point(642, 6);
            this.BtnFullscreen.Name = "BtnFullscreen";
            this.BtnFullscreen.Size = new System.Drawing.Size(50, 26);
            this.BtnFullscreen.TabIndex = 1;
            this.BtnFullscreen.Text = "< >";
            this.BtnFullscreen.UseVisualStyleBackColor = false;
            this.BtnFullscreen.Click += new System.EventHandler(this.BtnFullscreen_Click);
            // 
            // LblTranslations
            // 
            this.LblTranslations.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LblTranslations.Location = new System.Drawing.Point(12, 5);
            this.LblTranslations.Name = "LblTranslations";
            this.LblTranslations.Size = new System.Drawing.Size(577, 34);
            this.LblTranslations.TabIndex = 0;
            this.LblTranslations.Text = "3. Modify the translations (Modify only the phrases inside the doublequotes, leave the \"-characters, leave TAB-spaces and %s placeholders)";
            // 
            // OpdInitFile
            // 
            this.OpdInitFile.Filter = "(*.INI)|*Languages*.ini";
            // 
            // PopCompare
            // 
            this.PopCompare.Name = "PopCompare";
            this.PopCompare.Size = new System.Drawing.Size(152, 22);
            this.PopCompare.Text = "Compare";
            this.PopCompare.Click += new System.EventHandler(this.MenCompare_Click);
            // 
            // FrmTranskit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(704, 482);
            this.Controls.Add(this.PnlMain);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenMain;
            this.MinimumSize = new System.Drawing.Size(720, 520);
            this.Name = "FrmTranskit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TranslationKIT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTranskit_FormClosing);
            this.Resize += new System.EventHandler(this.FrmTranskit_Resize);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PopTranslations.ResumeLayout(false);
            this.PnlButtons.ResumeLayout(false);
            this.PnlMain.ResumeLayout(false);
            this.PnlMain.PerformLayout();
            this.PopEditor.ResumeLayout(false);
            this.PnlMainTop.ResumeLayout(false);
            this.PnlMainTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenTranslation;
        private System.Windows.Forms.ToolStripMenuItem MenView;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenWizard;
        private System.Windows.Forms.ToolStripMenuItem MenSave;
        private System.Windows.Forms.ToolStripMenuItem MenSend;
        private System.Windows.Forms.ToolStripSeparator MenFileLine01;
        private System.Windows.Forms.ToolStripMenuItem MenExit;
        private System.Windows.Forms.ToolStripMenuItem MenEditTranslation;
        private System.Windows.Forms.ToolStripMenuItem MenAddTranslation;
        private System.Windows.Forms.ToolStripMenuItem MenDeleteTranslation;
        private System.Windows.Forms.ToolStripMenuItem MenFullscreen;
        private System.Windows.Forms.ToolStripMenuItem MenUsage;
        private System.Windows.Forms.ToolStripMenuItem MenLicense;
        private System.Windows.Forms.ToolStripMenuItem MenReadMe;
        private System.Windows.Forms.ToolStripMenuItem MenCheckUpdate;
        private System.Windows.Forms.ToolStripSeparator MenHelpLine01;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.Panel PnlTop;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Panel PnlMain;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.Panel PnlMainTop;
        private System.Windows.Forms.Button BtnFullscreen;
        private System.Windows.Forms.Label LblTranslations;
        private System.Windows.Forms.TextBox MemTranslation;
        private System.Windows.Forms.Label LblInfo;
        private System.Windows.Forms.Label LblSelectInitFile;
        private System.Windows.Forms.Button BtnSelectInitFile;
        private System.Windows.Forms.Button BtnWizard;
        private System.Windows.Forms.Label LblAvailableTranslations;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnEdit;
        private System.Windows.Forms.ListView LisTranslations;
        private System.Windows.Forms.ToolStripMenuItem MenLanguage;
        private System.Windows.Forms.ToolTip TocTip;
        private System.Windows.Forms.ComboBox CbbDefaultLanguage;
        private System.Windows.Forms.Label LblCurrentDefault;
        private System.Windows.Forms.OpenFileDialog OpdInitFile;
        private System.Windows.Forms.ComboBox CbbIniCharset;
        private System.Windows.Forms.Label LblIniCharset;
        private System.Windows.Forms.CheckBox ChkIniCharsetAuto;
        private System.Windows.Forms.Button BtnReload;
        private System.Windows.Forms.ContextMenuStrip PopTranslations;
        private System.Windows.Forms.ToolStripMenuItem PopAdd;
        private System.Windows.Forms.ToolStripMenuItem PopEdit;
        private System.Windows.Forms.ToolStripMenuItem PopDelete;
        private System.Windows.Forms.ToolStripMenuItem PopReload;
        private System.Windows.Forms.Button BtnDefaultLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenTools;
        private System.Windows.Forms.ToolStripMenuItem MenEditTranslationIni;
        private System.Windows.Forms.ToolStripMenuItem MenEditProgramSettings;
        private System.Windows.Forms.ToolStripMenuItem MenOptions;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenCut;
        private System.Windows.Forms.ToolStripMenuItem MenCopy;
        private System.Windows.Forms.ToolStripMenuItem MenPaste;
        private System.Windows.Forms.ToolStripSeparator MenEditLine01;
        private System.Windows.Forms.ToolStripMenuItem MenFind;
        private System.Windows.Forms.ToolStripMenuItem MenReplace;
        private System.Windows.Forms.ToolStripMenuItem MenUndo;
        private System.Windows.Forms.ToolStripSeparator MenTranslationLine01;
        private System.Windows.Forms.ToolStripMenuItem MenEditExternal;
        private System.Windows.Forms.ComboBox CbbInitFile;
        private System.Windows.Forms.ToolStripMenuItem MenUppercase;
        private System.Windows.Forms.ToolStripMenuItem MenLowercase;
        private System.Windows.Forms.ToolStripMenuItem MenRedo;
        private System.Windows.Forms.ComboBox CbbCharset;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.Button BtnReloadTranslation;
        private System.Windows.Forms.ContextMenuStrip PopEditor;
        private System.Windows.Forms.ToolStripMenuItem PopSelectAll;
        private System.Windows.Forms.ToolStripMenuItem PopCut;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.ToolStripMenuItem PopPaste;
        private System.Windows.Forms.ToolStripMenuItem PopUppercase;
        private System.Windows.Forms.ToolStripMenuItem PopLowercase;
        private System.Windows.Forms.ToolStripSeparator PopLine01;
        private System.Windows.Forms.ToolStripMenuItem PopFind;
        private System.Windows.Forms.ToolStripMenuItem PopReplace;
        private System.Windows.Forms.ToolStripMenuItem PopUndo;
        private System.Windows.Forms.ToolStripMenuItem PopRedo;
        private System.Windows.Forms.ToolStripMenuItem MenFindNext;
        private System.Windows.Forms.ToolStripMenuItem MenCreatePortableProgram;
        private System.Windows.Forms.FolderBrowserDialog FldFolder;
        private System.Windows.Forms.ToolStripSeparator MenViewLine01;
        private System.Windows.Forms.ToolStripMenuItem MenCompare;
        private System.Windows.Forms.ToolStripMenuItem PopCompare;
    }
}

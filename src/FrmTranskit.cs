/*
 * Runs the main window of a translation editor. The user picks an index INI file that lists
 * translations as name/file pairs. That fills the list view and the default-language combo; one
 * translation file is then loaded into the MemTranslation text box, edited, saved, or passed to
 * the send dialog. Handlers share state through m_tOptions: paths, the current translation file,
 * charset flags and the m_bModified flag, which TextChanged sets and loading or saving clears.
 * Every action that replaces the editor text first calls IsSavingChangesCheckCancelled.
 * CbbIniCharset governs how the index file is read and written, CbbCharset how EditTranslation and
 * Save read and write a translation, and SetLanguage fills all visible texts from m_tLanguage with
 * English fallbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace TranslationKIT
{
    public partial class FrmTranskit : Form
    {
        // Class instances
        ClassInit m_tLanguage;
        /// <summary>
        /// Settings loaded from the program INI plus the working state of the session; the options,
        /// language and wizard dialogs receive it by ref and may change it.
        /// </summary>
        ClassOptions m_tOptions;
        /// <summary>
        /// Undo/redo store bound to MemTranslation; it is emptied each time a translation or index
        /// file is loaded or a translation is removed.
        /// </summary>
        ClassUndoText m_tUndoText;
        /// <summary>
        /// The single modeless find/replace window, or null when none exists; the window resets it
        /// to null through FormFindReplaceClosed when it closes.
        /// </summary>
        FrmFindReplace m_tFormFindReplace;
                        
        // translated messages
        string m_sMSaveChanges;
        /// <summary>
        /// Shown for every failed operation here (add, delete, copy, save), not only for saving.
        /// </summary>
        string m_sMFailed;
        /// <summary>
        /// Appended directly after the quoted index file path, so its text starts with a space.
        /// </summary>
        string m_sMNoTransFile;
        string m_sMSelectTrans;
        string m_sMSelectTransSource;
        string m_sMAddNewLanguage;
        string m_sMLanguageName;
        string m_sMNoDeleteGerman;
        string m_sMSureToDelete;
        string m_sMFileDoesNotExist;
        string m_sMTranslationExists;
        /// <summary>
        /// Set true around code that changes CbbInitFile so CbbInitFile_SelectedIndexChanged
        /// returns at once instead of reloading the index file.
        /// </summary>
        bool m_bNoChangeLanguagesIniFile;        
        /// <summary>
        /// True while the window was last maximized; minimizing does not clear it. It is passed to
        /// the position store when the form closes.
        /// </summary>
        bool m_bWasMaximized;

        /// <summary>
        /// InitializeComponent must run first because ClassUndoText is bound to MemTranslation and
        /// DialogInit configures the controls; m_tOptions comes before m_tLanguage because the
        /// latter needs its internal charset.
        /// </summary>
        public FrmTranskit()
        {
            InitializeComponent();

            // create options object
            m_tOptions = new ClassOptions();

            // create language object with no language file as default
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            // create undo/redo class
            m_tUndoText = new ClassUndoText(ref MemTranslation);

            // object for finding/replacing
            m_tFormFindReplace = null;

            m_bWasMaximized = false;

            // Runs last because it may open the wizard, which needs every field above to be set.
            DialogInit();
        }

        /// <summary>
        /// Startup order matters. Home folders give the file paths, the program INI is loaded, and
        /// only then are the language, fonts, colors and charset lists applied, since each reads
        /// values from the loaded options. The wizard may run at the very end.
        /// </summary>
        private void DialogInit()
        {
            // get all path names
            m_tOptions.InitHomeFolders(true);

            // The license, readme and portable template paths are all the home base folder plus a
            // fixed file name constant.
            m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase + ClassOptions.TRANSKIT_LICENSE_FILE;
            m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase + ClassOptions.TRANSKIT_README_FILE;
            m_tOptions.m_sPortableSavePath = m_tOptions.m_sHomeBase + ClassOptions.TRANSKIT_STORAGE_PORTABLE;

            // only enable menus if file exists
            if (!File.Exists(m_tOptions.m_sLicenseFile))
            { MenLicense.Visible = false; }
            // The license and readme menu items are hidden rather than disabled when their files
            // are missing, so MenLicense_Click and MenReadMe_Click only run when the file existed
            // at startup.
            if (!File.Exists(m_tOptions.m_sReadMeFile))
            { MenReadMe.Visible = false; }

            // load options form file
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.TRANSKIT_FILE;

            // Everything below reads values this call loads: language name, tools flag, window
            // position, font settings, colors and the charset auto-detect flag.
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);

            // set language
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);
            // Besides the menu and label texts, this also fills the m_sM message strings that the
            // later handlers show.
            SetLanguageMenu(m_tOptions.m_sLanguageName);

            // toggle tools menu if needed
            MenTools.Visible = m_tOptions.m_bEnableTools;

            // get the last position
            m_tOptions.m_tPosMainForm.SetToForm(this);

            // With the built-in font the designer fonts stay. Otherwise either the system
            // icon-title font is used, or the stored font names and sizes, with system fonts as
            // fallbacks.
            if (!m_tOptions.m_bUseBuildInFont)
            {
                if (!m_tOptions.m_bUseFontSettings)
                {
                    // The editor keeps its designer font in this branch; only the form font
                    // changes.
                    Font = SystemFonts.IconTitleFont;
                }
                else
                {
                    Font = m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);

                    // Fallback editor font: the fixed editor font name at the menu font size plus
                    // 2 points, e.g. a 9 pt menu font gives 11 pt.
                    Font tFont = new Font(ClassOptions.TRANSKIT_EDITOR_FONT, SystemFonts.MenuFont.Size + 2);
                    MemTranslation.Font = m_tOptions.CreateFont(m_tOptions.m_sFontName2, m_tOptions.m_fFontSize2, tFont);
                }

                // store the font (needed for resizing or changing font options)
                m_tOptions.m_tFont = Font;
                // Both fonts are stored in the options so the Options dialog starts from what is
                // currently shown.
                m_tOptions.m_tFont2 = MemTranslation.Font;
            }

            // same the base name for info label            
            LblInfo.Font = new Font(Font.Name, Font.Size, LblInfo.Font.Style);
            
            // very bad hack for smaller menu and popup fonts at startup            
            MenMain.Font = SystemFonts.MenuFont;
            // Both context menus share the menu strip font so all menus look the same.
            PopTranslations.Font = MenMain.Font;
            PopEditor.Font = MenMain.Font;

            // append buttom panel to color array
            m_tOptions.m_tFormColors.AddButtonPanel(PnlButtons);

            // assign the options colors
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            // check state of checkbox
            ChkIniCharsetAuto.Checked = m_tOptions.m_bCharsetAutoDetect;

            // we switch into program environment            
            m_bNoChangeLanguagesIniFile = false;

            // do not save open a modified file
            m_tOptions.m_bModified = false;

            // fill charset combobox
            m_tOptions.SetAllCharsetsToComboBox(ref CbbIniCharset);
            // Both charset combos get the same list. CbbIniCharset is for the index file and
            // CbbCharset for the translation being edited.
            m_tOptions.SetAllCharsetsToComboBox(ref CbbCharset);
           
            // Startup may go straight into the wizard; null sender and args are fine because
            // BtnWizard_Click does not read them.
            if (m_tOptions.m_bStartWithWizard)
            {
                BtnWizard_Click(null, null);
            }
        }

        /// <summary>
        /// Maximizing sets the flag and restoring to normal size clears it. A minimized window
        /// keeps the flag, so a window minimized from the maximized state is still saved as
        /// maximized.
        /// </summary>
        private void FrmTranskit_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
            }
            else if (WindowState != FormWindowState.Minimized)
            {
                if (m_bWasMaximized)
                {
                    m_bWasMaximized = false;
                }
            }
        }

        /// <summary>
        /// If the user cancels the save prompt, closing is stopped and neither position nor options
        /// are written; otherwise both are saved to the program INI.
        /// </summary>
        private void FrmTranskit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsSavingChangesCheckCancelled())
            {
                e.Cancel = true;
                return;
            }

            // With m_bNoIniLanguageName set, the language file path is emptied before saving so it
            // is not written to the program INI.
            if (m_tOptions.m_bNoIniLanguageName)
            { m_tOptions.m_sLanguageFile = ""; }

            // remember last position
            m_tOptions.m_tPosMainForm.GetFromForm(this, m_bWasMaximized);

            // and save them to file
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
        }

        /// <summary>
        /// Close raises FormClosing, so the unsaved-changes prompt also applies to Exit.
        /// </summary>
        private void MenExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Like most editor commands, select-all does nothing while the editor is read-only, which
        /// is the state whenever no translation is loaded.
        /// </summary>
        private void MenSelectAll_Click(object sender, EventArgs e)
        {
            if (MemTranslation.ReadOnly)
            { return; }

            // Mono's SelectAll selects nothing while the caret is at the end of the text, e.g.
            // right after loading.
            MemTranslation.Select(0, MemTranslation.TextLength);
            // Focus returns to the editor so the selection is visible after a menu click.
            MemTranslation.Focus();
        }

        private void MenCut_Click(object sender, EventArgs e)
        {
            if (MemTranslation.ReadOnly)
            { return; }

            MemTranslation.Cut();
            MemTranslation.Focus();
        }

        /// <summary>
        /// Copy has no read-only check, since copying does not change the text.
        /// </summary>
        private void MenCopy_Click(object sender, EventArgs e)
        {
            MemTranslation.Copy();
            MemTranslation.Focus();
        }

        private void MenPaste_Click(object sender, EventArgs e)
        {
            // Mono's TextBox pastes into a read-only box as well.
            if (MemTranslation.ReadOnly)
            { return; }

            // Pasting raises TextChanged, which marks the translation modified and schedules an
            // undo entry.
            MemTranslation.Paste();
            MemTranslation.Focus();
        }

        /// <summary>
        /// Replaces only the selection with its upper-case form; with nothing selected nothing
        /// happens. Assigning SelectedText raises TextChanged, so the change counts as a
        /// modification.
        /// </summary>
        private void MenUppercase_Click(object sender, EventArgs e)
        {
            if (MemTranslation.ReadOnly)
            { return; }

            if (MemTranslation.SelectedText != "")
            {
                MemTranslation.SelectedText = MemTranslation.SelectedText.ToUpper();
                MemTranslation.Focus();
            }
        }

        /// <summary>
        /// Same as MenUppercase_Click, but lower case.
        /// </summary>
        private void MenLowercase_Click(object sender, EventArgs e)
        {
            if (MemTranslation.ReadOnly)
            { return; }

            if (MemTranslation.SelectedText != "")
            {
                MemTranslation.SelectedText = MemTranslation.SelectedText.ToLower();
                MemTranslation.Focus();
            }
        }

        /// <summary>
        /// Creates the find/replace window only when none exists, presetting the search text from
        /// the current selection. If the window already exists, it is brought to front or shown
        /// again, and its search text is kept.
        /// </summary>
        private void MenFind_Click(object sender, EventArgs e)
        {
            if (MemTranslation.ReadOnly)
            { return; }

            if (m_tFormFindReplace == null)
            {
                // The window is built with this form's font and the shared language and options
                // objects, so its texts and settings match the main window.
                m_tFormFindReplace = new FrmFindReplace(Font, m_tLanguage, m_tOptions);
                m_tFormFindReplace.SetTextBoxCtrl(MemTranslation);
                // The find and replace histories are passed by ref out of m_tOptions, so they live
                // on after the window is closed and a new one is created.
                m_tFormFindReplace.SetBuffers(ref m_tOptions.m_saFindBuffer, ref m_tOptions.m_saReplaceBuffer);

                if (MemTranslation.SelectedText != "")
                {
                    m_tFormFindReplace.SetFindText(MemTranslation.SelectedText);
                }

                // center dialog to us
                m_tFormFindReplace.CenterToForm(this);

                // assigne us here
                m_tFormFindReplace.CloseFormDelegate = new FrmFindReplace.FormIsClosed(FormFindReplaceClosed);

                // finally show it
                m_tFormFindReplace.Show(this);
            }
            else
            {
                // A hidden but still existing window is shown again instead of being recreated, so
                // its state is kept.
                if (m_tFormFindReplace.Visible)
                { m_tFormFindReplace.BringToFront(); }
                else
                {
                    m_tFormFindReplace.Show(this);
                }
            }
        }

        // external call on my closig event :-)
        public void FormFindReplaceClosed()
        {
            // Called by the find/replace window when it closes; the next Find, Find next or
            // Replace then builds a new one.
            m_tFormFindReplace = null;
        }

        /// <summary>
        /// F3 works without a visible dialog: if none exists, one is created, wired and centered
        /// but not shown and without preset text. FindNext(true) then runs with whatever the shared
        /// find buffer holds.
        /// </summary>
        private void MenFindNext_Click(object sender, EventArgs e)
        {
            // is a search engione always activated?
            if (MemTranslation.ReadOnly)
            { return; }

            // formFindReplace not open?
            if (m_tFormFindReplace == null)
            {
                // I have to open it now!
                m_tFormFindReplace = new FrmFindReplace(Font, m_tLanguage, m_tOptions);
                m_tFormFindReplace.SetTextBoxCtrl(MemTranslation);
                m_tFormFindReplace.SetBuffers(ref m_tOptions.m_saFindBuffer, ref m_tOptions.m_saReplaceBuffer);

                // center dialog to us
                m_tFormFindReplace.CenterToForm(this);

                // assigne us here
                m_tFormFindReplace.CloseFormDelegate = new FrmFindReplace.FormIsClosed(FormFindReplaceClosed);
            }

            // execute next search
            m_tFormFindReplace.FindNext(true);
        }

        /// <summary>
        /// Opens the same find/replace window as MenFind_Click, using the same create-or-reuse
        /// rules; only the menu entry differs.
        /// </summary>
        private void MenReplace_Click(object sender, EventArgs e)
        {
            if (MemTranslation.ReadOnly)
            { return; }

            // formFindReplace not open?
            if (m_tFormFindReplace == null)
            {
                // I have to open it now!
                m_tFormFindReplace = new FrmFindReplace(Font, m_tLanguage, m_tOptions);
                m_tFormFindReplace.SetTextBoxCtrl(MemTranslation);
                m_tFormFindReplace.SetBuffers(ref m_tOptions.m_saFindBuffer, ref m_tOptions.m_saReplaceBuffer);

                if (MemTranslation.SelectedText != "")
                {
                    m_tFormFindReplace.SetFindText(MemTranslation.SelectedText);
                }

                // center dialog to us
                m_tFormFindReplace.CenterToForm(this);

                // assigne us here
                m_tFormFindReplace.CloseFormDelegate = new FrmFindReplace.FormIsClosed(FormFindReplaceClosed);

                // finally show it
                m_tFormFindReplace.Show(this);
            }
            else
            {
                if (m_tFormFindReplace.Visible)
                { m_tFormFindReplace.BringToFront(); }
                else
                {
                    m_tFormFindReplace.Show(this);
                }
            }
        }

        /// <summary>
        /// Steps back in the undo buffer, which writes the earlier text into MemTranslation;
        /// ignored while no translation is loaded.
        /// </summary>
        private void MenUndo_Click(object sender, EventArgs e)
        {
            if (!MemTranslation.ReadOnly)
            {
                // restore undob buffer
                m_tUndoText.GetUndo();
            }
        }

        /// <summary>
        /// Redo is the mirror of undo and has the same read-only guard.
        /// </summary>
        private void MenRedo_Click(object sender, EventArgs e)
        {
            if (!MemTranslation.ReadOnly)
            {
                // restore undob buffer
                m_tUndoText.GetRedo();
            }
        }

        /// <summary>
        /// The dialog works on m_tOptions by ref. Only on OK are the options stored and the new
        /// form font, editor font, tools menu visibility and colors applied; Cancel leaves the
        /// window as it was.
        /// </summary>
        private void MenOptions_Click(object sender, EventArgs e)
        {
            FrmOptions tFrmOptions = new FrmOptions(Font, m_tLanguage, ref m_tOptions);

            if (tFrmOptions.ShowDialog() == DialogResult.OK)
            {
                // The values applied below are read after this call, so they reflect the stored
                // choices.
                tFrmOptions.StoreOptions();

                // font could have been changed                    
                Font = tFrmOptions.Font;

                // same the base name for info label            
                LblInfo.Font = new Font(Font.Name, Font.Size, LblInfo.Font.Style);

                // editor font could have been changed
                MemTranslation.Font = m_tOptions.m_tFont2;

                // toggle tools menu if needed
                MenTools.Visible = m_tOptions.m_bEnableTools;

                // Colors are assigned again after the font changes so every control, including the
                // button panel registered at startup, gets the current color set.
                m_tOptions.m_tFormColors.AssignColorsToForm(this);
            }
        }

        /// <summary>
        /// On OK the chosen language file is stored and every text, including the message strings,
        /// is reloaded through SetLanguage.
        /// </summary>
        private void MenLanguage_Click(object sender, EventArgs e)
        {
            FrmLanguage tFrmLanguage = new FrmLanguage(Font, ref m_tOptions);
            
            if (tFrmLanguage.ShowDialog() == DialogResult.OK)
            {
                m_tOptions.m_sLanguageFile = tFrmLanguage.m_sCurrentLanguageFile;
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        private void MenEditExternal_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no translation file is current or no external editor is
                // set.
                if (File.Exists(m_tOptions.m_sAppCurrentTranslationIniFile) && m_tOptions.m_sExternalEditor != "")
                {
                    // The path is wrapped in double quotes so a path with spaces reaches the
                    // editor as one argument; any start error is ignored by the empty catch.
                    Process.Start(m_tOptions.m_sExternalEditor, "\"" + m_tOptions.m_sAppCurrentTranslationIniFile + "\"");
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens the index file named in CbbInitFile in the built-in editor, decoded with the
        /// CbbIniCharset charset. The editor window's position is restored before and stored after.
        /// With no index file selected the window is created but never shown.
        /// </summary>
        private void MenEditTranslationIni_Click(object sender, EventArgs e)
        {
            FrmEditor tFrmEditor = new FrmEditor(Font, MemTranslation.Font, m_tLanguage, m_tOptions);
            m_tOptions.m_tPosEditorForm.SetToForm(tFrmEditor);

            // check if we have a valid translationini
            if (CbbInitFile.Text != "")
            {
                tFrmEditor.SetCharset(CbbIniCharset.Text);
                tFrmEditor.LoadFile(CbbInitFile.Text);

                tFrmEditor.ShowDialog();

                // get all settings of this position
                m_tOptions.m_tPosEditorForm.GetFromForm(tFrmEditor, false);
            }
        } // end function editTranslationIni

        /// <summary>
        /// Same flow as MenEditTranslationIni_Click, but for the application settings file; it also
        /// uses the index file charset from CbbIniCharset.
        /// </summary>
        private void MenEditProgramSettings_Click(object sender, EventArgs e)
        {
            FrmEditor tFrmEditor = new FrmEditor(Font, MemTranslation.Font, m_tLanguage, m_tOptions);
            m_tOptions.m_tPosEditorForm.SetToForm(tFrmEditor);

            // check if we have a valid language.ini
            if (m_tOptions.m_sApplicationSettingsFile != "")
            {
                tFrmEditor.SetCharset(CbbIniCharset.Text);
                tFrmEditor.LoadFile(m_tOptions.m_sApplicationSettingsFile);
                tFrmEditor.ShowDialog();

                // get all settings of this position
                m_tOptions.m_tPosEditorForm.GetFromForm(tFrmEditor, false);
            }
        }

        /// <summary>
        /// Copies the folder that holds the index file into a folder the user picks, then writes
        /// the portable template there as the storage file and opens the copy. Example: index
        /// C:\Apps\Tool\Languages.ini and picked folder D:\Port give source C:\Apps\Tool and
        /// destination D:\Port\Tool.
        /// </summary>
        private void MenCreatePortableProgram_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);

            string sSourceFolder = "";
            string sDestinationFolder = "";
            string sFolderName = "";

            // Without an index file or without the portable template the command does nothing and
            // shows no message.
            if (CbbInitFile.Text != "" && File.Exists(m_tOptions.m_sPortableSavePath))
            {
                // copying the program folder may fail
                try
                {
                    // get folder name
                    if (FldFolder.ShowDialog() == DialogResult.OK)
                    {
                        sSourceFolder = Path.GetDirectoryName(CbbInitFile.Text);
                        // Path.GetFileName on a directory path returns its last segment, i.e. the
                        // folder's own name.
                        sFolderName = Path.GetFileName(sSourceFolder);
                        sDestinationFolder = FldFolder.SelectedPath + m_tOptions.m_sPathSeparator + sFolderName;

                        // copy folder from folder to folder
                        if (m_tOptions.CopyFolder(sSourceFolder, sDestinationFolder))
                        {
                            // append storage to new destination folder  
                            sSourceFolder = sDestinationFolder + m_tOptions.m_sPathSeparator + ClassOptions.TRANSKIT_STORAGE;

                            // copy portable transkit.ini to new folder with new destination folder name
                            File.Copy(m_tOptions.m_sPortableSavePath, sSourceFolder, true);

                            // open explorer with program dir of copy; the copy is done, so a
                            // missing file manager is no failure
                            m_tOptions.StartProcess(sDestinationFolder);
                        }
                        else
                        {
                            // CopyFolder reported failure; no storage file is written in that
                            // case.
                            tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from the dialog, folder copy or template copy ends with the
                    // same failure message.
                    tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                }
            }
        }

        /// <summary>
        /// Builds the file pair for the compare dialog from the list selection. The first selected
        /// row is file 1. With exactly two selected rows the second is file 2; with one, file 2 is
        /// all other rows joined by line feeds. Example: rows A, B, C with B selected give "B" and
        /// "A&lt;LF&gt;C". With three or more selected, file 2 stays empty.
        /// </summary>
        private void MenCompare_Click(object sender, EventArgs e)
        {
            FrmCompare tFrmCompare = new FrmCompare(Font, m_tLanguage, m_tOptions);

            string sFile1;
            string sFile2 = "";

            // we need at least one selection on the translation list
            if (LisTranslations.SelectedItems != null && LisTranslations.SelectedItems.Count > 0)
            {
                // The file column of a row holds the full translation file path; the name column
                // holds the language name.
                sFile1 = LisTranslations.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;

                // user selected two?
                if (LisTranslations.SelectedItems.Count == 2)
                {
                    sFile2 = LisTranslations.SelectedItems[1].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;
                }
                else if (LisTranslations.SelectedItems.Count == 1)
                {
                    // ok, append all against the first
                    // seperate them with LF
                    for (int ix = 0; ix < LisTranslations.Items.Count; ix++)
                    {
                        // Every row except the selected one is appended, in list order.
                        if (ix != LisTranslations.SelectedItems[0].Index)
                        {
                            if (sFile2 != "")
                            {
                                // The separator goes before each entry after the first, so the
                                // string never starts or ends with a line feed.
                                sFile2 += ClassInit.CINIT_LINEFEED;
                            }

                            sFile2 += LisTranslations.Items[ix].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;
                        }
                    }
                }

                // With no selection SetFileNames is skipped and the dialog opens without preset
                // files.
                tFrmCompare.SetFileNames(sFile1, sFile2);
            }

            // The compare window is always shown; its position is restored before and stored
            // after, as for the editor windows.
            m_tOptions.m_tPosCompareForm.SetToForm(tFrmCompare);
            tFrmCompare.ShowDialog();

            // get all settings of this position
            m_tOptions.m_tPosCompareForm.GetFromForm(tFrmCompare, false);
        }

        /// <summary>
        /// Help, license, changes and info all open read-only views; none of them touches the
        /// editor state.
        /// </summary>
        private void MenUsage_Click(object sender, EventArgs e)
        {
            FrmHelp tFrmHelp = new FrmHelp(Font, m_tLanguage, m_tOptions);
            tFrmHelp.ShowDialog();
        }

        private void MenLicense_Click(object sender, EventArgs e)
        {
            // StartProcess opens the license file with whatever the system associates with it.
            m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
        }

        private void MenReadMe_Click(object sender, EventArgs e)
        {
            m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
        }

        private void MenCheckUpdate_Click(object sender, EventArgs e)
        {
            // The update address is the two constants joined, handed to the system to open.
            string sWebLink = ClassOptions.TRANSKIT_VERSION_CHECK_WEBLINK + ClassOptions.TRANSKIT_VERSION_CHECK;
            m_tOptions.StartProcess(sWebLink);
        }

        private void MenInfo_Click(object sender, EventArgs e)
        {
            FrmInfo tFrmInfo = new FrmInfo(Font, m_tLanguage, m_tOptions);
            tFrmInfo.ShowDialog();
        }

        /// <summary>
        /// Only the flag in the options is updated; it is read the next time an index file is
        /// loaded and saved with the options on close.
        /// </summary>
        private void ChkCharsetAuto_Click(object sender, EventArgs e)
        {
            m_tOptions.m_bCharsetAutoDetect = ChkIniCharsetAuto.Checked;
        }

        /// <summary>
        /// Hiding the top panel lets PnlMain, which is docked to fill, take the freed space; the
        /// button text shows which way the next click goes.
        /// </summary>
        private void BtnFullscreen_Click(object sender, EventArgs e)
        {
            // switch the top panel visibility
            if (PnlTop.Visible)
            {
                PnlTop.Visible = false;
                BtnFullscreen.Text = "> <";
            }
            else
            {
                PnlTop.Visible = true;
                BtnFullscreen.Text = "< >";
            }
        }

        /// <summary>
        /// Asks about unsaved edits before the file dialog. After OK an existing file is moved to
        /// the top of the combo, then whatever the combo shows is loaded with the stored names
        /// cleared.
        /// </summary>
        private void BtnSelectInitFile_Click(object sender, EventArgs e)
        {
            // check for modified translation
            if (IsSavingChangesCheckCancelled())
            { return; }

            if (OpdInitFile.ShowDialog() == DialogResult.OK)
            {
                // invalid initialization?
                if (File.Exists(OpdInitFile.FileName))
                    this.AddInitFile(OpdInitFile.FileName);

                // If the chosen file did not exist, AddInitFile was skipped and the entry that was
                // already selected is reloaded instead.
                LoadLanguagesIniFileFailsafe(CbbInitFile.Text, true);
            }
        }

        /// <summary>
        /// After a successful wizard run, the index file it produced is added and loaded without
        /// clearing the names the wizard set. Then the row whose file column equals the wizard's
        /// current translation path is selected and opened in the editor.
        /// </summary>
        private void BtnWizard_Click(object sender, EventArgs e)
        {
            // The wizard receives m_tOptions by ref; the paths read after ShowDialog are the ones
            // it left there.
            FrmWizard tFrmWizard = new FrmWizard(Font, m_tLanguage, ref m_tOptions);

            if (IsSavingChangesCheckCancelled())
            { return; }

            if (tFrmWizard.ShowDialog() == DialogResult.OK)
            {
                // if all went ok, the new language.ini should be in combobox, select and load it!
                AddInitFile(m_tOptions.m_sAppLanguagesIniFile);

                // user has to set INI-File charset manualy
                CbbIniCharset.Text = tFrmWizard.GetCharset();
                
                // to be sure!
                m_tOptions.m_sAppTranslationBaseName = "";

                // load the file into the list and map the it in ComboBox
                LoadLanguagesIniFileFailsafe(CbbInitFile.Text, false);
                // The old selection is cleared so only the matched row ends up selected.
                LisTranslations.SelectedItems.Clear();

                // get all translations in list
                for (int ix = 0; ix < LisTranslations.Items.Count; ix++)
                {
                    // An exact string match on the full path; when no row matches, the index file
                    // stays loaded but no translation is opened.
                    if (LisTranslations.Items[ix].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text == m_tOptions.m_sAppCurrentTranslationIniFile)
                    {
                        // set findings as selected
                        LisTranslations.Items[ix].Selected = true;
                        // Gives the list focus so the selected row is shown as selected.
                        LisTranslations.Select();

                        // edit this transaltion
                        EditTranslation(m_tOptions.m_sAppCurrentTranslationIniFile);

                        // bye bye                        
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reached from the Reload button, the popup entry and every user change of CbbInitFile. An
        /// empty combo turns into a browse; a cancelled save prompt puts the combo back to the
        /// loaded index file; otherwise the shown file is reloaded with names cleared.
        /// </summary>
        private void BtnReload_Click(object sender, EventArgs e)
        {
            // no files yet -> select!
            if (CbbInitFile.Text == "")
            {
                BtnSelectInitFile_Click(sender, e);
                return;
            }

            // check for modified translation
            if (IsSavingChangesCheckCancelled())
            {
                // push back to selection!
                m_bNoChangeLanguagesIniFile = true;
                // Assigning Text to this drop-down list selects the matching item and raises
                // SelectedIndexChanged. The guard around it makes that handler return instead of
                // calling back into this method.
                CbbInitFile.Text = m_tOptions.m_sAppLanguagesIniFile;
                m_bNoChangeLanguagesIniFile = false;

                return;
            }

            LoadLanguagesIniFileFailsafe(CbbInitFile.Text, true);
        }

        /// <summary>
        /// Shared by the button, menu, popup and list double-click; only the first selected row is
        /// used. A missing file leads to an offer to drop the entry, which goes through
        /// RemoveTranslation and rewrites the index file.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            string sFileName;
            string sName;

            if (LisTranslations.SelectedItems == null || LisTranslations.SelectedItems.Count <= 0)
            {
                tFrmMessageBox.DoMessageBox(m_sMSelectTrans, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                return;
            }

            // check for modified translation
            if (IsSavingChangesCheckCancelled())
            { return; }

            // The name is needed for the removal path and the message; the file path for loading.
            sName = LisTranslations.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_NAME].Text;
            sFileName = LisTranslations.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;

            if (!File.Exists(sFileName))
            {
                if (
                    tFrmMessageBox.DoMessageBox(
                                            m_sMFileDoesNotExist + " " + sName + ", " + sFileName,
                                            FrmMessageBox.MessageBoxType.MBT_CONFIRMATION,
                                            FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL
                                                )
                        == FrmMessageBox.MessageBoxResult.MBR_YES)
                {
                    // remove from list
                    if (!RemoveTranslation(sName))
                    {
                        tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    }
                }
            }
            else
            {
                EditTranslation(sFileName);
            }
        }

        /// <summary>
        /// The selected row is the template for a new language: its file is copied under a new name
        /// and shown in the editor. The add dialog returns language name, file name suffix and
        /// charset; all three must be non-empty. If the name or file already exists, the user may
        /// open that entry instead.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            FrmAddLanguage tFrmAddLanguage = new FrmAddLanguage(Font, m_tLanguage, m_tOptions);
            string sName;
            string sFileName;
            string sSourceFile;
            string sFileNameNoPath;
            string sCharset;
            // The initial value is always overwritten by the if/else below.
            bool bForceUtf8 = true;

            if (LisTranslations.SelectedItems == null || LisTranslations.SelectedItems.Count <= 0)
            {
                tFrmMessageBox.DoMessageBox(m_sMSelectTransSource, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                return;
            }

            // check for modified translation
            if (IsSavingChangesCheckCancelled())
            { return; }

            sSourceFile = LisTranslations.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;

            // The index file charset is used for converting the name and for the existence check,
            // because the name is written into the index file.
            sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbIniCharset);

            // force set UTF-8 encoding if no auto-detect is chosen
            // set fixed UTF8 encoding if UTF-8 set
            if (CbbIniCharset.Text == ClassOptions.TRANSKIT_ENCODING_UTF8)
            {
                // With a UTF-8 index file the dialog is locked to UTF-8 and the name needs no
                // conversion below.
                bForceUtf8 = true;
                tFrmAddLanguage.SetFixedUtf8Charset();
            }
            else
            {
                bForceUtf8 = false;
            }

            // assign original file and it's basename
            tFrmAddLanguage.SetSources(sSourceFile, m_tOptions.m_sAppTranslationBaseName);

            // ask language name and code from user
            if (tFrmAddLanguage.ShowDialog() == DialogResult.OK)
            {
                // no seletion?
                if (tFrmAddLanguage.GetLanguageName() == "" 
                    || tFrmAddLanguage.GetFilenameSuffix() == ""
                    || tFrmAddLanguage.GetCharset() == "")
                {
                    tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    return;
                }

                // The suffix, not a full path, is what the existence check and AddTranslation
                // expect.
                sName = tFrmAddLanguage.GetLanguageName();
                sFileName = tFrmAddLanguage.GetFilenameSuffix();

                // only if not allready UTF-8 encoded
                if (!bForceUtf8)
                {
                    // convert from selected charset to current charset or UTF-8
                    sName = m_tOptions.EncodeString(sName, tFrmAddLanguage.GetCharset(), sCharset);
                }

                // check for name or file exists
                if (m_tOptions.IsTranslationExisting(sName, sFileName, sCharset))
                {
                    // translation already exists... open it instead of adding
                    if (tFrmMessageBox.DoMessageBox(m_sMTranslationExists,
                                        FrmMessageBox.MessageBoxType.MBT_CONFIRMATION,
                                        FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL)
                        == FrmMessageBox.MessageBoxResult.MBR_YES)
                    {
                        // Every row whose name matches, or whose file column equals the
                        // suffix-derived file name, is selected, and BtnEdit_Click runs once per
                        // match on the first selected row.
                        LisTranslations.SelectedItems.Clear();
                        sFileNameNoPath = m_tOptions.GetCompleteNameNoPath(sFileName);

                        // loop through all items to find it
                        for (int ix = 0; ix < LisTranslations.Items.Count; ix++)
                        {
                            if (LisTranslations.Items[ix].SubItems[ClassOptions.TRANSKIT_COL_NAME].Text == sName
                                || LisTranslations.Items[ix].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text == sFileNameNoPath)
                            {
                                // set find as selecte
                                LisTranslations.Items[ix].Selected = true;

                                // edit it
                                BtnEdit_Click(sender, e);
                            }
                        }
                    }
                }
                else
                {
                    // set the chosen charset first
                    CbbCharset.Text = tFrmAddLanguage.GetCharset();

                    // CbbCharset is set before adding, so later Save and Reload of the new
                    // translation use the charset picked in the dialog.
                    if (!AddTranslation(sName, sFileName, sSourceFile))
                    {
                        tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// The two protected rows are recognised by the row text equal to the internal or German
        /// language constant. Any other row is removed only after a Yes, which deletes its file and
        /// rewrites the index file.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            string sName;

            if (LisTranslations.SelectedItems == null || LisTranslations.SelectedItems.Count <= 0)
            {
                tFrmMessageBox.DoMessageBox(m_sMSelectTrans, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                return;
            }

            if (LisTranslations.SelectedItems[0].Text == ClassOptions.LANGUAGE_INTERNAL
                || LisTranslations.SelectedItems[0].Text == ClassOptions.LANGUAGE_GERMAN)
            {
                tFrmMessageBox.DoMessageBox(m_sMNoDeleteGerman, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                return;
            }

            if (tFrmMessageBox.DoMessageBox(m_sMSureToDelete, 
                                            FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, 
                                            FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL) 
                == FrmMessageBox.MessageBoxResult.MBR_YES)
            {
                // The name is read after confirmation; RemoveTranslation looks it up again in both
                // the list and the combo.
                sName = LisTranslations.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_NAME].Text;

                if (!RemoveTranslation(sName))
                {
                    tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                }
            }
        }

        /// <summary>
        /// Rewrites the whole index file, taking the default language from the combo text and all
        /// entries from the list view.
        /// </summary>
        private void BtnDefaultLanguage_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            
            if (!SaveLanguagesIniFile(CbbInitFile.Text))
            {
                tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
        }

        /// <summary>
        /// Throws away edits after the save prompt and reads the current file again with the
        /// CbbCharset charset, e.g. after picking another charset.
        /// </summary>
        private void BtnReloadTranslation_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);

            // check for modified translation
            if (IsSavingChangesCheckCancelled())
            { return; }

            if (File.Exists(m_tOptions.m_sAppCurrentTranslationIniFile))
            {
                EditTranslation(m_tOptions.m_sAppCurrentTranslationIniFile);
            }
            else
            {
                tFrmMessageBox.DoMessageBox(m_sMSelectTrans, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
            }
        }


        /// <summary>
        /// Writes the editor text to the current translation file in the CbbCharset charset; on
        /// failure the modified flag stays set so the close prompt still appears.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            
            string sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbCharset);

            if (!SaveTranslationFile(m_tOptions.m_sAppCurrentTranslationIniFile, sCharset))
            {
                tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
            else
            {
                m_tOptions.m_bModified = false;
            }
        }

        /// <summary>
        /// Needs an existing index file, else it falls back to the browse dialog, and an existing
        /// current translation, else it asks for one. Only then does the send dialog get both
        /// paths.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            FrmSend tFrmSend = new FrmSend(Font, m_tLanguage, m_tOptions);

            if (m_tOptions.m_sAppLanguagesIniFile == "" || !File.Exists(m_tOptions.m_sAppLanguagesIniFile))
            {
                BtnSelectInitFile_Click(sender, e);
                return;
            }

            if (m_tOptions.m_sAppCurrentTranslationIniFile == "" || !File.Exists(m_tOptions.m_sAppCurrentTranslationIniFile))
            {
                tFrmMessageBox.DoMessageBox(m_sMSelectTrans, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                return;
            }

            tFrmSend.SetFiles(m_tOptions.m_sAppCurrentTranslationIniFile,
                                m_tOptions.m_sAppLanguagesIniFile);

            tFrmSend.ShowDialog();
        }

        /// <summary>
        /// Also fires when code assigns Text while loading, which is why every loader clears
        /// m_bModified after setting the text.
        /// </summary>
        private void MemTranslation_TextChanged(object sender, EventArgs e)
        {
            m_tOptions.m_bModified = true;

            // add undo action to buffer using a timer
            m_tUndoText.AddUndoWithTimer();
        }

        private void MemTranslation_KeyDown(object sender, KeyEventArgs e)
        {
            // MenUndo has no shortcut key, so Ctrl+Z in the editor is routed here to this class's
            // own undo buffer; the key is handled, so the TextBox does not undo once more.
            if (e.Control && e.KeyCode == Keys.Z)
            {
                MenUndo_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Any combo change not made under the m_bNoChangeLanguagesIniFile guard reloads through
        /// BtnReload_Click, including its save prompt.
        /// </summary>
        private void CbbInitFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoChangeLanguagesIniFile)
            { return; }

            // only reload without changes 
            BtnReload_Click(sender, e);
        }

        /// <summary>
        /// Puts a file at the top of the combo and selects it, without triggering a reload. An
        /// existing equal entry is removed first, so no path appears twice: items [B, A] plus A
        /// give [A, B]. Empty or missing paths are ignored; the caller loads the file itself.
        /// </summary>
        private void AddInitFile(string sFileName)
        {
            // cancel if user didn't select file
            if (sFileName == "")
            { return; }

            // only if combo entry exists as file
            if (!File.Exists(sFileName))
            { return; }

            m_bNoChangeLanguagesIniFile = true;

            // to prevent multiple files
            for (int i = 0; i < CbbInitFile.Items.Count; i++)
            {
                if (CbbInitFile.Items[i].ToString() == sFileName)
                {
                    CbbInitFile.Items.RemoveAt(i);
                    break;
                }
            }

            // add to combo
            CbbInitFile.Items.Insert(0, sFileName);
            CbbInitFile.Text = sFileName;

            m_bNoChangeLanguagesIniFile = false;
        }

        /// <summary>
        /// Wraps LoadLanguagesIniFile with the failure UI. On failure the index charset falls back
        /// to the forced encoding, auto-detect is unticked, an error is shown and the title is
        /// reset. On success the title becomes the base title plus " - [name]" when an application
        /// name is known.
        /// </summary>
        private bool LoadLanguagesIniFileFailsafe(string sLanguagesIniFile, bool bClearNames)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            
            if (!LoadLanguagesIniFile(sLanguagesIniFile, bClearNames))
            {
                CbbIniCharset.Text = ClassOptions.TRANSKIT_ENCODING_FORCE;
                // Setting Checked in code does not raise Click, so m_bCharsetAutoDetect keeps its
                // stored value until the user clicks the box.
                ChkIniCharsetAuto.Checked = false;

                tFrmMessageBox.DoMessageBox("'" + sLanguagesIniFile + "'" + m_sMNoTransFile, FrmMessageBox.MessageBoxType.MBT_ERROR);

                this.Text = ClassOptions.TRANSKIT_TITLE;
                return false;
            }
            else
            {
                this.Text = ClassOptions.TRANSKIT_TITLE;

                if (m_tOptions.m_sAppName != "")
                {
                    this.Text = this.Text + " - [" + m_tOptions.m_sAppName + "]";
                }
            }

            return true;
        }

        /// <summary>
        /// Loads all needed infos from an original language file
        /// </summary>        
        private bool LoadLanguagesIniFile(string sLanguagesIniFile, bool bClearNames)
        {
            // Decides the charset, resets the list, default combo and editor, then fills both from
            // GetAllTranslations. It returns false when no row was added, and on success copies
            // the index charset to CbbCharset.
            string sCharset;

            // if auto-detect is set we load as default, then change according to user input
            if (m_tOptions.m_bCharsetAutoDetect)
            {
                // With auto-detect on, the user's charset choice is replaced by the default
                // encoding before the BOM check.
                CbbIniCharset.Text = ClassOptions.TRANSKIT_ENCODING_DEF;
            }

            // detect informations if this a UTF-8 file using the BOM bytes
            if (m_tOptions.IsFileUTF8(sLanguagesIniFile))
            {
                // A UTF-8 BOM wins even when auto-detect is off.
                CbbIniCharset.Text = ClassOptions.TRANSKIT_ENCODING_UTF8;
            }

            // The charset is read after the auto-detect and BOM checks above set CbbIniCharset, so
            // this load, CbbCharset (copied at the end) and later saves of the index file use it.
            sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbIniCharset);

            // clear current list
            LisTranslations.Items.Clear();
            // The combo always starts with the default-language placeholder so it has an entry
            // even for an empty file.
            CbbDefaultLanguage.Items.Clear();

            // set default select (if nothing is loaded)
            CbbDefaultLanguage.Items.Add(ClassOptions.TRANSKIT_DEF_LANGUAGE);

            // clear all translations too
            MemTranslation.Text = "";
            // Setting Text above raised TextChanged, so the undo store is cleared and the modified
            // flag reset after it.
            m_tUndoText.ClearAll();
            // The editor stays locked until a translation is loaded.
            MemTranslation.ReadOnly = true;
            m_tOptions.m_bModified = false;
            // The form color marks the editor as inactive; LoadTranslationFile switches to the
            // edit color.
            MemTranslation.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
            
            // by default we havn't any language loadet
            m_tOptions.m_iDefaultLanguageIndex = -1;
            
            // optional
            if (bClearNames)
            {
                // Names are kept only when the caller passes false, as the wizard does, so values
                // it set survive the load.
                m_tOptions.ClearAllNames();
                m_tOptions.m_sAppName = "";
            }

            // loop through all my new recommendations
            foreach (KeyValuePair<string, string> tPair in m_tOptions.GetAllTranslations(sLanguagesIniFile, sCharset))
            {
                // error loading file
                if (tPair.Key.Contains("?"))
                {
                    // A key containing '?' is treated as a read error: rows added so far are
                    // dropped and the loop stops, which makes the method return false.
                    LisTranslations.Items.Clear();
                    break;
                }

                // add this node to list       
                LisTranslations.Items.Add(tPair.Key).SubItems.Add(tPair.Value);

                // store data        
                CbbDefaultLanguage.Items.Add(tPair.Key);

                // Once a real entry carries the placeholder name, the placeholder at index 0 goes.
                // Example: placeholder P, pairs X then P: [P, X], then [P, X, P] and RemoveAt(0)
                // gives [X, P]. Selection below uses the count after removal, so it points at the
                // new row.
                if (tPair.Key == ClassOptions.TRANSKIT_DEF_LANGUAGE)
                {
                    // we don't need the default language anymore
                    CbbDefaultLanguage.Items.RemoveAt(0);
                }

                // this language is the selected default language
                if (tPair.Key == m_tOptions.m_sAppDefaultLanguage)
                {
                    // set as selected
                    CbbDefaultLanguage.SelectedIndex = CbbDefaultLanguage.Items.Count - 1;

                    // remember index for recovering on error
                    m_tOptions.m_iDefaultLanguageIndex = CbbDefaultLanguage.SelectedIndex;
                }
            }

            // nothing loaded?
            if (LisTranslations.Items.Count == 0)
            {
                // Text is cleared as well so no stale default name stays shown.
                CbbDefaultLanguage.Items.Clear();
                CbbDefaultLanguage.Text = "";

                return false;
            }
            else
            {
                // in default mode we will set both to the same charset
                CbbCharset.Text = CbbIniCharset.Text;
            }

            // Here both combos hold the same charset, so translations read by EditTranslation use
            // the index charset unless the user changes CbbCharset.
            return true;
        }

        /// <summary>
        /// Public save of the index file: all list rows become name/file pairs and are written with
        /// the default from CbbDefaultLanguage.Text in the CbbIniCharset charset. Returns false on
        /// failure without changing any control.
        /// </summary>
        public bool SaveLanguagesIniFile(string sLanguagesIniFile)
        {
            List<KeyValuePair<string, string>> tTranslationList;
            string sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbIniCharset);

            // load translation keys and stuff
            tTranslationList = m_tOptions.ListViewToList(LisTranslations);

            // save file in charset
            if (!m_tOptions.SaveLanguagesIniFile(sLanguagesIniFile, CbbDefaultLanguage.Text, sCharset, tTranslationList))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// EditTranslation
        /// </summary>        
        private bool EditTranslation(string sFileName)
        {
            // Loads with the CbbCharset charset. On success the title becomes base title, optional
            // " - [app]", then " - " and the file name without folder, and the file becomes
            // current; on failure the current file is cleared and the base title restored.
            string sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbCharset);

            if (LoadTranslationFile(sFileName, sCharset))
            {
                this.Text = ClassOptions.TRANSKIT_TITLE;
                if (m_tOptions.m_sAppName != "")
                {
                    this.Text = this.Text + " - [" + m_tOptions.m_sAppName + "]";
                }

                this.Text = this.Text + " - " + Path.GetFileName(sFileName);

                m_tOptions.m_sAppCurrentTranslationIniFile = sFileName;
                return true;
            }

            m_tOptions.m_sAppCurrentTranslationIniFile = "";
            this.Text = ClassOptions.TRANSKIT_TITLE;
            return false;
        }

        /// <summary>
        /// Target path = translation base name + suffix + language extension, e.g. base B and
        /// suffix fr give B + "fr" + extension. The source is loaded into the editor, copied to the
        /// target (overwriting), appended to list and combo, and made current; the result is that
        /// of rewriting the index file.
        /// </summary>
        public bool AddTranslation(string sLanguageName, string sFileNameSuffix, string sSourceFile)
        {
            string sTargetName;
            // The source file is read with the index charset, not CbbCharset.
            string sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbIniCharset);

            // check for all needed parameters
            if (sLanguageName == "" || sFileNameSuffix == "" || sSourceFile == "" || !File.Exists(sSourceFile))
            {
                return false;
            }

            // need original and target name
            sTargetName = m_tOptions.m_sAppTranslationBaseName + sFileNameSuffix + ClassOptions.LANGUAGE_EXTENSION;

            // try to load this new file
            if (!LoadTranslationFile(sSourceFile, sCharset))
            {
                // If the source cannot be read nothing is copied and the list is unchanged.
                return false;
            }

            // Copy new file into place
            try
            {
                // Overwrite is allowed, so an existing file with the target name is replaced.
                File.Copy(sSourceFile, sTargetName, true);
            }
            catch (Exception)
            {
                return false;
            }

            LisTranslations.Items.Add(sLanguageName).SubItems.Add(sTargetName);
            CbbDefaultLanguage.Items.Add(sLanguageName);
            // The new language becomes the selected default; it is written to the index file by
            // the save below.
            CbbDefaultLanguage.SelectedIndex = CbbDefaultLanguage.Items.Count - 1;

            // The editor now shows the source text, and Save will write it to the target path.
            MemTranslation.Focus();
            m_tOptions.m_sAppCurrentTranslationIniFile = sTargetName;

            // The list already holds the new row even if this save fails.
            return SaveLanguagesIniFile(CbbInitFile.Text);
        }

        /// <summary>
        /// Finds the first list row and first combo entry whose text equals the name; both must
        /// exist, otherwise nothing changes. The file is deleted if present; a delete error returns
        /// false with list and combo untouched. Then both entries go, the editor is reset and the
        /// index file rewritten.
        /// </summary>
        private bool RemoveTranslation(string sName)
        {
            int iIndexList = -1;
            int iIndexCombo = -1;
            string sFileName;

            // get index of element
            for (int ix = 0; ix < LisTranslations.Items.Count; ix++)
            {
                if (LisTranslations.Items[ix].Text == sName)
                {
                    iIndexList = ix;
                    break;
                }
            }

            // get index of element
            for (int ix = 0; ix < CbbDefaultLanguage.Items.Count; ix++)
            {
                if (CbbDefaultLanguage.Items[ix].ToString() == sName)
                {
                    iIndexCombo = ix;
                    break;
                }
            }

            if (iIndexList < 0 || iIndexCombo < 0)
            { return false; }

            // Remove filename
            try
            {
                // The file path is taken from the row before the row is removed below.
                sFileName = LisTranslations.Items[iIndexList].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;

                if (File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }
            }
            catch (Exception)
            {
                return false;
            }

            LisTranslations.Items[iIndexList].Remove();
            CbbDefaultLanguage.Items.RemoveAt(iIndexCombo);

            // The editor is emptied and locked, whichever translation it showed, and Save has no
            // file left to write.
            MemTranslation.Text = "";
            m_tUndoText.ClearAll();
            m_tOptions.m_bModified = false;
            m_tOptions.m_sAppCurrentTranslationIniFile = "";
            MemTranslation.ReadOnly = true;
            MemTranslation.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);

            // The result reflects only the index file save; the row and file are already gone
            // either way.
            return SaveLanguagesIniFile(CbbInitFile.Text);
        }

        /// <summary>
        /// Reads the file in the given charset; on failure the editor and flags are left as they
        /// were. On success it becomes the editable text with a single undo entry and a cleared
        /// modified flag.
        /// </summary>
        private bool LoadTranslationFile(string sFileName, string sCharset)
        {
            string sResult = "";

            // load in charset
            if (!m_tOptions.LoadStringFromFileEncoded(sFileName, sCharset, ref sResult))
            {
                return false;
            }

            // This assignment raises TextChanged, which sets m_bModified and starts an undo timer;
            // the steps below undo those effects.
            MemTranslation.Text = sResult;
            m_tUndoText.ClearAll();

            // only one undo steep do be added, no timer needed
            m_tUndoText.AddUndo(MemTranslation.Text, 0);

            // Unlocking here is what enables the editor commands, which all check ReadOnly.
            MemTranslation.ReadOnly = false;
            MemTranslation.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);

            // Cleared last, after the TextChanged from the Text assignment above, so a freshly
            // loaded file counts as unchanged.
            m_tOptions.m_bModified = false;

            return true;
        }

        /// <summary>
        /// Writes the editor text in the given charset and clears the modified flag only when
        /// writing succeeded.
        /// </summary>
        private bool SaveTranslationFile(string sFileName, string sCharset)
        {
            // save file in charset or UTF-8
            if (!m_tOptions.SaveStringEncodedToFile(sFileName, sCharset, MemTranslation.Text))
            {
                return false;
            }

            m_tOptions.m_bModified = false;

            return true;
        }

        /// <summary>
        /// Returns true only when the user picks Cancel, which callers treat as stop. Unmodified
        /// text returns false without asking. Yes saves through BtnSave_Click and No discards; in
        /// both cases the caller goes on, even when the save just showed its failure message.
        /// </summary>
        public bool IsSavingChangesCheckCancelled()
        {
            // The prompt uses the window title as caption, so it names the loaded application and
            // file.
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
            FrmMessageBox.MessageBoxResult iResult;
                        
            // no changes, just do it...
            if (!m_tOptions.m_bModified)
            {
                return false;                
            }

            // changes made, ask user what to do
            iResult = tFrmMessageBox.DoMessageBox(m_sMSaveChanges, Text,
                                    FrmMessageBox.MessageBoxType.MBT_CONFIRMATION,
                                    FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL);

            // END!!! cancel action
            if (iResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL)
            {
                return true;
            }
            else if (iResult == FrmMessageBox.MessageBoxResult.MBR_YES)
            {
                // save changes and go...
                BtnSave_Click(null, null);
            }

            // OK, go and continue
            return false;
        }

        /// <summary>
        /// First resets all texts to the built-in English defaults, then reads the language list
        /// file from the home base. It uses the passed name, or the list's default entry, to pick a
        /// language file and loads it. Without a list file or a match, the defaults stay.
        /// </summary>
        private void SetLanguageMenu(string sDefLanguage)
        {
            string sName = "";
            string sFileName = "";
            string sLanguageName = "";

            // when this function is called we do not know the name of the ini file
            ClassInit tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            // The list file always lives in the home base folder; the found language file path is
            // built the same way.
            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;

            // if a default name is suggested, use it
            if (sDefLanguage != "")
            {
                sLanguageName = sDefLanguage;                
            }

            // no file found at least
            m_tOptions.m_sLanguageFile = "";                

            // try to load language
            SetLanguage("");

            // load in program default
            if (tLanguage.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                // get default language
                if (sLanguageName == "")
                {
                    // The list file's default applies only when no name came from the program INI.
                    sLanguageName = tLanguage.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
                }

                // appen path name to the init file
                if (m_tOptions.m_sLanguageFile == "")
                {
                    // got some entries?
                    sName = tLanguage.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                    // Names and file names are read as two parallel sequences; the loop stops when
                    // either runs out.
                    sFileName = tLanguage.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

                    // loop through all translations
                    while (sName != "" && sFileName != "")
                    {
                        // Example: names [English, Deutsch] and files [en, de] with Deutsch
                        // requested match on the second pass, giving home base + de.
                        if (sName == sLanguageName)
                        {
                            m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sFileName;
                            // The name is stored only on a match, so a requested name missing from
                            // the list leaves the stored name unchanged.
                            m_tOptions.m_sLanguageName = sLanguageName;

                            // break while, we found the selections
                            break;
                        }

                        sName = tLanguage.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                        sFileName = tLanguage.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                    }
                }
                
                // after all set language to the found language file
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        /// <summary>
        /// Loads the language file (an empty name leaves only the defaults) and sets each text by
        /// key "FrmTransKit." plus the control or field name. The English literal is used when a
        /// key is missing. Duplicate menu and popup texts are copied from the controls set first.
        /// </summary>
        private void SetLanguage(string sLanguageFile)
        {
            // load language settings            
            m_tLanguage.LoadFromFile(sLanguageFile, true);
            
            // file
            MenFile.Text = m_tLanguage.EntryGetString("FrmTransKit.MenFile", "File");
            // Each lookup's second argument is the text shown when the key is absent.
            MenSave.Text = m_tLanguage.EntryGetString("FrmTransKit.MenSave", "Save translation");
            MenSend.Text = m_tLanguage.EntryGetString("FrmTransKit.MenSend", "Prepare to send");
            MenExit.Text = m_tLanguage.EntryGetString("FrmTransKit.MenExit", "Exit");

            // edit
            MenEdit.Text = m_tLanguage.EntryGetString("FrmTransKit.MenEdit", "Edit");
            MenSelectAll.Text = m_tLanguage.EntryGetString("FrmTransKit.MenSelectAll", "Select all");
            MenCut.Text = m_tLanguage.EntryGetString("FrmTransKit.MenCut", "Cut");
            MenCopy.Text = m_tLanguage.EntryGetString("FrmTransKit.MenCopy", "Copy");
            MenPaste.Text = m_tLanguage.EntryGetString("FrmTransKit.MenPaste", "Paste");
            MenUppercase.Text = m_tLanguage.EntryGetString("FrmTransKit.MenUppercase", "Uppercase");
            MenLowercase.Text = m_tLanguage.EntryGetString("FrmTransKit.MenLowercase", "Lowercase");
            MenFind.Text = m_tLanguage.EntryGetString("FrmTransKit.MenFind", "Find");
            MenFindNext.Text = m_tLanguage.EntryGetString("FrmTransKit.MenFindNext", "Find next");
            MenReplace.Text = m_tLanguage.EntryGetString("FrmTransKit.MenReplace", "Replace");
            MenUndo.Text = m_tLanguage.EntryGetString("FrmTransKit.MenUndo", "Undo");
            MenRedo.Text = m_tLanguage.EntryGetString("FrmTransKit.MenRedo", "Redo");

            // view
            MenView.Text = m_tLanguage.EntryGetString("FrmTransKit.MenView", "View");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmTransKit.MenOptions", "Options");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmTransKit.MenLanguage", "Language");

            // translation
            MenTranslation.Text = m_tLanguage.EntryGetString("FrmTransKit.MenTranslation", "Translation");
            MenEditExternal.Text = m_tLanguage.EntryGetString("FrmTransKit.MenEditExternal", "Edit with external editor");

            // tools
            MenTools.Text = m_tLanguage.EntryGetString("FrmTransKit.MenTools", "Tools");
            MenEditTranslationIni.Text = m_tLanguage.EntryGetString("FrmTransKit.MenEditTranslationIni", "Edit translation INI");
            MenEditProgramSettings.Text = m_tLanguage.EntryGetString("FrmTransKit.MenEditProgramSettings", "Edit program settings");
            MenCreatePortableProgram.Text = m_tLanguage.EntryGetString("FrmTransKit.MenCreatePortableProgram", "Create portable program");
            MenCompare.Text = m_tLanguage.EntryGetString("FrmTransKit.MenCompare", "Compare");

            // help
            MenHelp.Text = m_tLanguage.EntryGetString("FrmTransKit.MenHelp", "?");
            MenLicense.Text = m_tLanguage.EntryGetString("FrmTransKit.MenLicense", "License");
            MenUsage.Text = m_tLanguage.EntryGetString("FrmTransKit.MenUsage", "Help");
            MenReadMe.Text = m_tLanguage.EntryGetString("FrmTransKit.MenReadMe", "Changes");
            MenCheckUpdate.Text = m_tLanguage.EntryGetString("FrmTransKit.MenCheckUpdate", "Check for update");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmTransKit.MenInfo", "Info");

            // main screen
            LblInfo.Text = m_tLanguage.EntryGetString("FrmTransKit.LblInfo", "This is a program which should make the translation of an 'Sample-Soft' (www.sample-soft.example) program easier. And it is the only thing you can do with this program! Condition is also, that you already installed the program you want to translate!");
            LblSelectInitFile.Text = m_tLanguage.EntryGetString("FrmTransKit.LblSelectInitFile", "1. Select an INI file (this located in the installation directory, e.g. C:\\Programme\\SampleSoft\\Pic View, mostly named Languages.ini)");
            LblAvailableTranslations.Text = m_tLanguage.EntryGetString("FrmTransKit.LblAvailableTranslations", "2. Available translations (modify an existing translation or add a new one)");
            BtnSelectInitFile.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnSelectInitFile", "Browse");
            BtnWizard.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnWizard", "Wizard");
            BtnReload.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnReload", "Reload");
            BtnEdit.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnEdit", "Edit");
            BtnAdd.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnAdd", "Add new");
            BtnDelete.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnDelete", "Delete");
            BtnDefaultLanguage.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnDefaultLanguage", "Save");
            LblCurrentDefault.Text = m_tLanguage.EntryGetString("FrmTransKit.LblCurrentDefault", "Current default language");
            LblIniCharset.Text = m_tLanguage.EntryGetString("FrmTransKit.LblIniCharset", "Charset (INI file)");
            ChkIniCharsetAuto.Text = m_tLanguage.EntryGetString("FrmTransKit.ChkIniCharsetAuto", "Auto-detect");
            LblTranslations.Text = m_tLanguage.EntryGetString("FrmTransKit.LblTranslations", "3. Modify the translations (Modify only the text phrases inside the double qoutes, leave TAB-spaces and %s placeholders)");
            LblCharset.Text = m_tLanguage.EntryGetString("FrmTransKit.LblCharset", "Charset");
            BtnSave.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnSave", "4. Save translation");
            BtnSend.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnSend", "5. Prepare to send");

            // messages            
            m_sMSaveChanges = m_tLanguage.EntryGetString("FrmTransKit.m_sMSaveChanges", "You made changes. Do you want to save them?");
            m_sMFailed = m_tLanguage.EntryGetString("FrmTransKit.m_sMFailed", "Saving failed!");
            // Begins with a space because it is appended after a quoted path.
            m_sMNoTransFile = m_tLanguage.EntryGetString("FrmTransKit.m_sMNoTransFile", " seems to be no vaild translation file. Choose another!");
            m_sMSelectTrans = m_tLanguage.EntryGetString("FrmTransKit.m_sMSelectTrans", "Please select a translation");
            m_sMSelectTransSource = m_tLanguage.EntryGetString("FrmTransKit.m_sMSelectTransSource", "Please select an existing translation as master for translation!");
            m_sMAddNewLanguage = m_tLanguage.EntryGetString("FrmTransKit.m_sMAddNewLanguage", "Add a new language");
            m_sMLanguageName = m_tLanguage.EntryGetString("FrmTransKit.m_sMLanguageName", "Language name");
            m_sMNoDeleteGerman = m_tLanguage.EntryGetString("FrmTransKit.m_sMNoDeleteGerman", "Deleting the german or english translation is not allowed!");
            m_sMSureToDelete = m_tLanguage.EntryGetString("FrmTransKit.m_sMSureToDelete", "Sure to delete?");
            m_sMFileDoesNotExist = m_tLanguage.EntryGetString("FrmTransKit.m_sMFileDoesNotExist", "The file you are trying to load does not exist. It might be a new translation that is not saved yet. Do you want to remove this translation entry from list:");
            m_sMTranslationExists = m_tLanguage.EntryGetString("FrmTransKit.m_sMTranslationExists", "This translation already exists. Do you want to open it instead of adding?");

            // wow: all menues have now the same text, set it automatically
            MenOpen.Text = BtnSelectInitFile.Text;
            // These menu items have no keys of their own; they copy the button texts set above, so
            // button, menu and popup always read the same.
            MenWizard.Text = BtnWizard.Text;

            MenEditTranslation.Text = BtnEdit.Text;
            PopEdit.Text = BtnEdit.Text;

            MenAddTranslation.Text = BtnAdd.Text;
            PopAdd.Text = BtnAdd.Text;

            MenDeleteTranslation.Text = BtnDelete.Text;
            PopDelete.Text = BtnDelete.Text;

            PopReload.Text = BtnReload.Text;
            // BtnReloadTranslation has no key either and shares the Reload text of the index file
            // button.
            BtnReloadTranslation.Text = BtnReload.Text;

            // The popup entry copies the Tools menu text, so it must come after MenCompare.Text is
            // set.
            PopCompare.Text = MenCompare.Text;

            // Read with the button's key; the button itself only shows arrows, so this text
            // reaches it through the tooltip below.
            MenFullscreen.Text = m_tLanguage.EntryGetString("FrmTransKit.BtnFullscreen", "Fullscreen");

            // The editor popup copies the Edit menu texts, so both menus stay in sync whatever the
            // language file holds.
            PopSelectAll.Text = MenSelectAll.Text;
            PopCut.Text = MenCut.Text;
            PopCopy.Text = MenCopy.Text;
            PopPaste.Text = MenPaste.Text;
            PopUppercase.Text = MenUppercase.Text;
            PopLowercase.Text = MenLowercase.Text;
            PopFind.Text = MenFind.Text;
            PopReplace.Text = MenReplace.Text;
            PopUndo.Text = MenUndo.Text;
            PopRedo.Text = MenRedo.Text;

            // Tooltips are set again on each language change; setting a control's tooltip replaces
            // the previous one.
            TocTip.SetToolTip(BtnFullscreen, MenFullscreen.Text);
            TocTip.SetToolTip(BtnSave, m_tLanguage.EntryGetString("FrmTransKit.BtnSaveHint", "4. Save your settings"));
            TocTip.SetToolTip(BtnSend, m_tLanguage.EntryGetString("FrmTransKit.BtnSendHint", "5. Optional (send the translation to sample-soft.example)"));
        }
    }
}

/*
 * Runs a three-page wizard that picks an installed program and one of its translations, then
 * passes the choice back through the shared options object. Next and Back switch which of the
 * three step panels is visible. Step two fills the program list from per-program info files under
 * the common application data folder. Step three fills the translation list from the chosen
 * program's languages file. The list click handlers store paths in the m_sApp fields and enable
 * Next or Finish only when the referenced file exists; BtnFinish_Click copies those fields into
 * the options, and adding a new language copies a source translation and rewrites the languages
 * file before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmWizard : Form
    {
        /// <summary>
        /// Localized text source; SetLanguage and the error message boxes read their strings from
        /// it.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Shared options; the wizard reads charsets and paths from it, and BtnFinish_Click writes
        /// the final selection into it.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Colors come from the object returned by CreateCopy, and the button panel is registered
        /// on it before the form is colored.
        /// </summary>
        private ClassFormColors m_tFormColors;

        /// <summary>
        /// Localized step-three heading without a program name; LisPrograms_Click appends the
        /// selected name to it, and restores it when nothing is selected.
        /// </summary>
        private string m_sMStepThreeText            = "";
        /// <summary>
        /// Error texts set by SetLanguage and shown by Reload and by adding a language.
        /// </summary>
        private string m_sMLoadFailed               = "";
        private string m_sMSaveFailed               = "";

        /// <summary>
        /// Full path of the selected program's languages file, set by LisPrograms_Click and read by
        /// ScanLanguages and AddTranslation. It is cleared when entering step two.
        /// </summary>
        private string m_sAppLanguagesIniFile = "";

        /// <summary>
        /// Selection gathered across steps two and three; it stays in the wizard until
        /// BtnFinish_Click copies it into the options. The settings file stays empty when no
        /// settings file exists.
        /// </summary>
        private string m_sAppName = "";
        private string m_sAppCurrentTranslationIniFile = "";
        private string m_sAppSettingsFile = "";

        #region Initialize
        /// <summary>
        /// The heading labels get the passed font enlarged by four points, so a 9-point base gives
        /// 13-point headings.
        /// </summary>
        public FrmWizard(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            InitializeComponent();

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            this.Font = tFont;
            PnlStepOne.Font = tFont;

            LblWelcome.Font = new Font(tFont.Name, tFont.Size + 4f);

            PnlStepTwo.Font = tFont;
            LblStepTwoInfo.Font = new Font(tFont.Name, tFont.Size + 4f);

            PnlStepThree.Font = tFont;
            LblStepThreeInfo.Font = new Font(tFont.Name, tFont.Size + 4f);

            // Fills the charset choices that step three and AddTranslation later read back through
            // GetCharsetNameFromComboBox.
            m_tOptions.SetAllCharsetsToComboBox(ref CbbCharset);

            SetLanguage();
        }
        #endregion
        #region Control
        /// <summary>
        /// Goes one page back, deciding the current page by which panel is visible. When step one
        /// is showing, neither branch runs.
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            // default behaviour
            if (PnlStepTwo.Visible)
            {
                PnlStepTwo.Visible = false;
                PnlStepOne.Visible = true;
                PnlStepThree.Visible = false;
                BtnBack.Visible = false;
                BtnNext.Visible = true;
                BtnNext.Enabled = true;

                // Going back to the welcome page drops the program choice, so a later Next starts
                // from an empty selection.
                m_sAppName = "";
                m_sAppSettingsFile = "";
                m_sAppCurrentTranslationIniFile = "";
            }
            else if (PnlStepThree.Visible)
            {
                PnlStepOne.Visible = false;
                PnlStepTwo.Visible = true;
                BtnBack.Visible = true;

                // Rescanning clears the program list, so the previous selection is gone and Next
                // stays disabled until a program is clicked again.
                ScanPrograms();

                BtnNext.Enabled = false;
                PnlStepThree.Visible = false;
                // Dropping the languages file means LisPrograms_Click must set it again before
                // step three can scan translations.
                m_sAppLanguagesIniFile = "";

                BtnNext.Visible = true;
                BtnFinish.Visible = false;
            }
        }

        /// <summary>
        /// Goes one page forward. From step one it rescans programs and clears all selection state,
        /// leaving Next disabled until LisPrograms_Click finds a valid entry. From step two it
        /// shows step three with Finish visible but disabled until a translation is chosen.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (PnlStepOne.Visible)
            {
                PnlStepOne.Visible = false;
                PnlStepTwo.Visible = true;

                BtnBack.Visible = true;

                ScanPrograms();
                BtnNext.Enabled = false;

                PnlStepThree.Visible = false;
                m_sAppLanguagesIniFile = "";

                m_sAppName = "";
                m_sAppSettingsFile = "";
                m_sAppCurrentTranslationIniFile = "";
            }
            else if (PnlStepTwo.Visible)
            {
                PnlStepOne.Visible = false;
                PnlStepTwo.Visible = false;
                PnlStepThree.Visible = true;

                BtnNext.Visible = false;
                BtnFinish.Visible = true;
                BtnFinish.Enabled = false;

                // The charset is reset to the default before ScanLanguages, which may still switch
                // it to UTF-8 for the chosen languages file.
                CbbCharset.Text = ClassOptions.TRANSKIT_ENCODING_DEF;

                ScanLanguages();
            }
        }

        /// <summary>
        /// Copies the wizard's selection into the shared options. The designer gives BtnFinish
        /// DialogResult OK, so a real click also closes the form. The double-click and add-language
        /// paths call this method directly and then set DialogResult and close the form themselves.
        /// </summary>
        private void BtnFinish_Click(object sender, EventArgs e)
        {
            m_tOptions.m_sAppLanguagesIniFile = m_sAppLanguagesIniFile;

            m_tOptions.m_sAppName = m_sAppName;
            m_tOptions.m_sAppCurrentTranslationIniFile = m_sAppCurrentTranslationIniFile;
            m_tOptions.m_sApplicationSettingsFile = m_sAppSettingsFile;
        }

        /// <summary>
        /// Subitems 3 and 4 hold the language file and settings file paths that ScanPrograms stored
        /// in the zero-width columns. Next is enabled only when the language file exists; a missing
        /// settings file is kept as an empty string instead of blocking the choice.
        /// </summary>
        private void LisPrograms_Click(object sender, EventArgs e)
        {
            BtnNext.Enabled = false;
            if (LisPrograms.SelectedItems.Count > 0)
            {
                string sLanguagesFile = LisPrograms.SelectedItems[0].SubItems[3].Text;
                if (File.Exists(sLanguagesFile))
                {
                    m_sAppLanguagesIniFile = sLanguagesFile;
                    m_sAppName = LisPrograms.SelectedItems[0].Text;
                    // For example, a heading "Settings" and program "App" give "Settings [ App ]
                    // ".
                    LblStepThreeInfo.Text = m_sMStepThreeText + " [ " + m_sAppName + " ] ";

                    string sSettingsFile = LisPrograms.SelectedItems[0].SubItems[4].Text;
                    if (File.Exists(sSettingsFile))
                    {
                        m_sAppSettingsFile = sSettingsFile;
                    }
                    else
                    {
                        m_sAppSettingsFile = "";
                    }

                    BtnNext.Enabled = true;
                }
            }
            else
            {
                // With no selection only the heading is reset; the stored paths keep their values.
                LblStepThreeInfo.Text = m_sMStepThreeText;
            }
        }

        private void PopRefresh_Click(object sender, EventArgs e)
        {
            ScanPrograms();
        }

        /// <summary>
        /// Starts an external tool from the home directory with the selected program's name as its
        /// argument. Quotes inside the name are removed so the name stays one quoted argument. Any
        /// failure to start is ignored, and the list is not rescanned afterwards.
        /// </summary>
        private void PopDeleteConfiguration_Click(object sender, EventArgs e)
        {
            string sUninstExe = m_tOptions.m_sHomeBase + ClassOptions.TRANSKIT_PATHSEPARATOR + ClassOptions.TRANSKIT_UNINST_EXE;
            if (LisPrograms.SelectedItems.Count > 0)
            {
                string sName = LisPrograms.SelectedItems[0].Text;
                try
                {
                    System.Diagnostics.Process.Start(sUninstExe, "\"" + sName.Replace("\"", "") + "\"");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Goes to step three as if Next were clicked, using the paths that LisPrograms_Click
        /// stored for the selection.
        /// </summary>
        private void LisPrograms_DoubleClick(object sender, EventArgs e)
        {
            if (LisPrograms.SelectedItems.Count > 0)
            {
                m_sAppName = LisPrograms.SelectedItems[0].Text;
                BtnNext_Click(sender, e);
            }
        }

        /// <summary>
        /// Rescans translations with the charset now in the combo. A failure means at least one
        /// name decoded with a question mark, and the list is left empty.
        /// </summary>
        private void BtnReload_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions);
            if (!ScanLanguages())
            {
                tFrmMessageBox.DoMessageBox(m_sMLoadFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
        }

        /// <summary>
        /// Finish is disabled first and turned on again only when the selected row's file column
        /// names an existing file, so clicking blank space leaves it off.
        /// </summary>
        private void LisSourceLanguage_Click(object sender, EventArgs e)
        {
            BtnFinish.Enabled = false;
            if (LisSourceLanguage.SelectedItems.Count > 0)
            {
                string sTransFile = LisSourceLanguage.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;
                if (File.Exists(sTransFile))
                {
                    m_sAppCurrentTranslationIniFile = sTransFile;
                    BtnFinish.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Makes the same file check as the single click, but a valid row finishes and closes the
        /// wizard with OK at once.
        /// </summary>
        private void LisSourceLanguage_DoubleClick(object sender, EventArgs e)
        {
            if (LisSourceLanguage.SelectedItems.Count > 0)
            {
                string sTransFile = LisSourceLanguage.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;
                if (File.Exists(sTransFile))
                {
                    m_sAppCurrentTranslationIniFile = sTransFile;
                    BtnFinish_Click(sender, e);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Creates a new translation from the selected source file, or selects the existing entry
        /// when the language or its file is already listed.
        /// </summary>
        private void BtnAddLanguage_Click(object sender, EventArgs e)
        {
            FrmMessageBox tFrmMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions);
            FrmAddLanguage tFrmAddLanguage = new FrmAddLanguage(this.Font, m_tLanguage, m_tOptions);
            string sLanguage;
            string sFile;
            string sSource;
            string sSuffix;

            string sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbCharset);

            bool bIsDefaultUtf8 = true;

            // Without a selection the first row becomes the source. An empty list ends here
            // without a message, since there is nothing to copy.
            if ((LisSourceLanguage.SelectedItems == null) || (LisSourceLanguage.SelectedItems.Count <= 0))
            {
                if (LisSourceLanguage.Items.Count <= 0)
                {
                    return;
                }
                else
                {
                    LisSourceLanguage.Items[0].Selected = true;
                }
            }

            sSource = LisSourceLanguage.SelectedItems[0].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text;

            // Only the exact UTF-8 combo text fixes the dialog's charset. Any other text leaves
            // the choice to the dialog and leads to the name conversion below.
            if (CbbCharset.Text == ClassOptions.TRANSKIT_ENCODING_UTF8)
            {
                bIsDefaultUtf8 = true;
                tFrmAddLanguage.SetFixedUtf8Charset();
            }
            else
            {
                bIsDefaultUtf8 = false;
            }

            tFrmAddLanguage.SetSources(sSource, m_tOptions.m_sAppTranslationBaseName);
            if (tFrmAddLanguage.ShowDialog() == DialogResult.OK)
            {
                // All three dialog values must be non-empty; otherwise nothing is created and the
                // wizard stays open.
                if ((tFrmAddLanguage.GetLanguageName() == "") || (tFrmAddLanguage.GetFilenameSuffix() == "") || (tFrmAddLanguage.GetCharset() == ""))
                {
                    return;
                }

                sLanguage = tFrmAddLanguage.GetLanguageName();
                sSuffix = tFrmAddLanguage.GetFilenameSuffix();
                if (!bIsDefaultUtf8)
                {
                    // The name is converted into the index file's charset so it compares equal to
                    // list entries, which are decoded with that charset. With UTF-8 the dialog's
                    // charset is fixed and no conversion is needed.
                    sLanguage = m_tOptions.EncodeString(sLanguage, tFrmAddLanguage.GetCharset(), sCharset);
                }

                // An existing language is matched by its name or by its file name, and every
                // matching row is selected, so two rows can end up selected when the name and the
                // file match different entries. The wizard then stays open.
                if (m_tOptions.IsTranslationExisting(sLanguage, sSuffix, sCharset))
                {
                    // language exists so select it
                    LisSourceLanguage.SelectedItems.Clear();
                    sFile = m_tOptions.GetCompleteNameNoPath(sSuffix);
                    for (int i = 0; i < LisSourceLanguage.Items.Count; i++)
                    {
                        if ((LisSourceLanguage.Items[i].SubItems[ClassOptions.TRANSKIT_COL_NAME].Text == sLanguage) || (LisSourceLanguage.Items[i].SubItems[ClassOptions.TRANSKIT_COL_FILE].Text == sFile))
                        {
                            LisSourceLanguage.Items[i].Selected = true;
                        }
                    }
                    return;
                }
                // AddTranslation reads the charset from the combo again, so setting it here makes
                // the copy and the languages file use the dialog's charset rather than the one
                // held in sCharset.
                CbbCharset.Text = tFrmAddLanguage.GetCharset();

                if (!AddTranslation(sLanguage, sSuffix, sSource))
                {
                    tFrmMessageBox.DoMessageBox(m_sMSaveFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    return;
                }

                // On success the selection is published and the wizard closes with OK.
                BtnFinish_Click(sender, e);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region Programs

        /// <summary>
        /// Rebuilds the program list from the per-program folders under the common application data
        /// folder. A folder is listed only if it holds an info file that loads and names a language
        /// file that exists; the folder's own name becomes the program name. A missing base folder
        /// gives an empty list, and a failure while listing it returns with the list already
        /// cleared.
        /// </summary>
        private void ScanPrograms()
        {
            ClassInit               tInit;
            string[]                asDirList;

            // Info files are read with the options' internal charset.
            tInit = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            string sAppDir          = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string sAppDirLocal     = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string sAppDirRoaming   = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            LisPrograms.Items.Clear();

            // Load common
            sAppDir             += ClassOptions.TRANSKIT_PATHSEPARATOR + ClassOptions.ALTERNATE_PATH;
            sAppDirLocal        += ClassOptions.TRANSKIT_PATHSEPARATOR + ClassOptions.ALTERNATE_PATH;
            sAppDirRoaming      += ClassOptions.TRANSKIT_PATHSEPARATOR + ClassOptions.ALTERNATE_PATH;
            try
            {
                if (Directory.Exists(sAppDir))
                {
                    asDirList = Directory.GetDirectories(sAppDir);
                }
                else
                {
                    asDirList = new string[0];
                }
            }
            catch (Exception)
            {
                return;
            }
            for (int iDirNo = 0; iDirNo < asDirList.Length; iDirNo++)
            {
                string sInfoFile    = asDirList[iDirNo] + ClassOptions.TRANSKIT_PATHSEPARATOR + ClassOptions.TRANSKIT_INFO;
                if (File.Exists(sInfoFile) && tInit.LoadFromFile(sInfoFile, true))
                {
                    string sAppInstallDir   = tInit.EntryGetString(ClassOptions.TRANSKIT_INFO_INSTALLDIR,   "");
                    string sLanguageFile    = tInit.EntryGetString(ClassOptions.TRANSKIT_INFO_LANGUAGEFILE, "");
                    string sIniFile         = tInit.EntryGetString(ClassOptions.TRANSKIT_INFO_INIFILE,      "");
                    string sAppName         = Path.GetFileName(asDirList[iDirNo]);
                    // The install dir and the file entry are joined without a separator. For
                    // example, C:\App\ and lang\main.ini give C:\App\lang\main.ini, so the install
                    // dir entry has to end with a separator.
                    sLanguageFile = sAppInstallDir + sLanguageFile; // build full language file path

                    if (File.Exists(sLanguageFile))
                    {
                        // The settings file is looked for in the local application data folder
                        // first. If it is not there, the roaming path is used without checking it,
                        // and LisPrograms_Click does that existence check.
                        string sLocalSettingsFile = sAppDirLocal   + ClassOptions.TRANSKIT_PATHSEPARATOR + sAppName + ClassOptions.TRANSKIT_PATHSEPARATOR + sIniFile;
                        if (!File.Exists(sLocalSettingsFile))
                        {
                            sLocalSettingsFile = sAppDirRoaming  + ClassOptions.TRANSKIT_PATHSEPARATOR + sAppName + ClassOptions.TRANSKIT_PATHSEPARATOR + sIniFile;
                        }

                        // The column order must match the subitem indexes read by
                        // LisPrograms_Click: 0 name, 1 version, 2 install dir, 3 language file, 4
                        // settings file.
                        ListViewItem item = LisPrograms.Items.Add(sAppName);
                        item.SubItems.Add(tInit.EntryGetString(ClassOptions.TRANSKIT_INFO_VERSION, ""));
                        item.SubItems.Add(sAppInstallDir);
                        item.SubItems.Add(sLanguageFile);
                        item.SubItems.Add(sLocalSettingsFile);
                    }
                }
            }
        }
        #endregion
        #region Language
        /// <summary>
        /// Fills the translation list with the name and file pairs read from the selected languages
        /// file. It returns false if any name contains a question mark.
        /// </summary>
        private bool ScanLanguages()
        {
            string sCharset;

            // A UTF-8 byte order mark switches the charset for this pass, the next Reload and
            // AddTranslation.
            if (m_tOptions.IsFileUTF8(m_sAppLanguagesIniFile))
            {
                CbbCharset.Text = ClassOptions.TRANSKIT_ENCODING_UTF8;
            }

            // Read after the switch above, so this pass decodes with it.
            sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbCharset);

            LisSourceLanguage.Items.Clear();
            // Each pair becomes a row holding the language name and its file, which the click
            // handlers read back through TRANSKIT_COL_FILE.
            foreach (KeyValuePair<string, string> tPair in m_tOptions.GetAllTranslations(m_sAppLanguagesIniFile, sCharset))
            {
                if (tPair.Key.Contains("?"))
                {
                    // charset invalid!
                    LisSourceLanguage.Items.Clear();
                    return false;
                }
                LisSourceLanguage.Items.Add(tPair.Key).SubItems.Add(tPair.Value);
            }

            return true;
        }

        /// <summary>
        /// Copies sSourceFile to a new file named from the translation base name, the suffix and
        /// the language extension, adds it to the list, and rewrites the languages file from the
        /// whole list. It returns false on an empty argument, a missing source, a source that fails
        /// to load with the combo charset, a failed copy or a failed save. After a failed save, the
        /// copied file, the new row and both current-translation paths stay in place.
        /// </summary>
        public bool AddTranslation(string sLanguageName, string sFileNameSuffix, string sSourceFile)
        {
            List<KeyValuePair<string, string>> tTranslationList;
            string sText = "";
            string sCharset = m_tOptions.GetCharsetNameFromComboBox(CbbCharset);

            if ((sLanguageName == "") || (sFileNameSuffix == "") || (sSourceFile == "") || !File.Exists(sSourceFile))
            {
                return false;
            }

            // For example, base name C:\App\lang_ and suffix fr give C:\App\lang_fr followed by
            // the extension.
            string sNewTransFile = m_tOptions.m_sAppTranslationBaseName + sFileNameSuffix + ClassOptions.LANGUAGE_EXTENSION;

            // The source must load with the chosen charset before anything is written.
            if (!m_tOptions.LoadStringFromFileEncoded(sSourceFile, sCharset, ref sText))
            {
                return false;
            }

            try
            {
                // An existing file with the new name is overwritten.
                File.Copy(sSourceFile, sNewTransFile, true);
            }
            catch (Exception)
            {
                return false;
            }

            LisSourceLanguage.Items.Add(sLanguageName).SubItems.Add(sNewTransFile);
            m_sAppCurrentTranslationIniFile = sNewTransFile;
            m_tOptions.m_sAppCurrentTranslationIniFile = sNewTransFile;

            // The saved list includes the row just added, because it is built from the list view
            // after the Add.
            tTranslationList = m_tOptions.ListViewToList(LisSourceLanguage);
            if (!m_tOptions.SaveLanguagesIniFile(m_sAppLanguagesIniFile, sLanguageName, sCharset, tTranslationList))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the combo's visible text, not the name that GetCharsetNameFromComboBox derives
        /// from it.
        /// </summary>
        public string GetCharset()
        {
            return CbbCharset.Text;
        }
        #endregion

        /// <summary>
        /// Each text is looked up by its key, with the English text as the fallback.
        /// </summary>
        private void SetLanguage()
        {
            this.Text                       = m_tLanguage.EntryGetString("FrmWizard.Caption", "Wizard");
            BtnNext.Text                    = m_tLanguage.EntryGetString("FrmWizard.BtnNext",        "Next >");
            BtnCancel.Text                  = m_tLanguage.EntryGetString("FrmWizard.BtnCancel",      "Cancel");
            BtnBack.Text                    = m_tLanguage.EntryGetString("FrmWizard.BtnBack",        "< Back");
            BtnFinish.Text                  = m_tLanguage.EntryGetString("FrmWizard.BtnFinish",      "Finish");

            LblWelcome.Text                 = m_tLanguage.EntryGetString("FrmWizard.LblWelcome",     "Welcome to the Northwind Translation KIT Wizard");
            LblIntroduction.Text            = m_tLanguage.EntryGetString("FrmWizard.LblIntroduction", "This wizard will guide through the process of generating a new language translation or modify an existing one of a Northwind program. " + "The results will be transmitted towards the main program window in which you will do the main translation process.");
            LblHintNext.Text                = m_tLanguage.EntryGetString("FrmWizard.LblHintNext", "Click Next to continue, or Cancel to exit this wizard and enter the main program window.");

            LblStepTwoInfo.Text             = m_tLanguage.EntryGetString("FrmWizard.LblStepTwoInfo",    "Select a program to translate");
            LblStepTwoText.Text             = m_tLanguage.EntryGetString("FrmWizard.LblStepTwoText",    "In this first step you have to select a Northwind program, which you would like to modify or add a translation.");
            LblStepTwoPrograms.Text         = m_tLanguage.EntryGetString("FrmWizard.LblStepTwoPrograms", "The wizard detected the following Northwind application on your system. " + "Please select an application now. " + "NOTE: The application to be translated has to be installed before using this program.");

            LblStepThreeInfo.Text           = m_tLanguage.EntryGetString("FrmWizard.LblStepThreeInfo",  "Select your language and translation settings");
            // Captured here so LisPrograms_Click can rebuild the heading with a program name
            // appended.
            m_sMStepThreeText               = LblStepThreeInfo.Text;
            LblStepThreeHint.Text           = m_tLanguage.EntryGetString("FrmWizard.LblStepThreeHint", "In this last step you select the new language you want to add (with its source language) or the existing translation you want to modify.");
            LblCharset.Text                 = m_tLanguage.EntryGetString("FrmWizard.LblCharset", "Charset");
            BtnReload.Text                  = m_tLanguage.EntryGetString("FrmWizard.BtnReload", "Reload");
            BtnAddLanguage.Text             = m_tLanguage.EntryGetString("FrmWizard.BtnAddLanguage", "Add language");

            PopRefresh.Text                 = m_tLanguage.EntryGetString("FrmWizard.PopRefresh", "Refresh");
            PopDeleteConfiguration.Text     = m_tLanguage.EntryGetString("FrmWizard.PopDeleteConfiguration", "Delete configuration files");

            m_sMLoadFailed                  = m_tLanguage.EntryGetString("FrmWizard.m_sMLoadFailed", "Loading file failed");
            m_sMSaveFailed                  = m_tLanguage.EntryGetString("FrmWizard.m_sMSaveFailed", "Saving file failed");
        }
    }
}

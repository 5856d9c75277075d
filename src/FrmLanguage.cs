/*
 * Lets the user pick the program's language from the list in the languages file. The constructor
 * loads the current language file only to translate the dialog's own captions, applies a copy of
 * the form colours, and then fills the list. OK or a double-click turns the selected row into a
 * path in m_sCurrentLanguageFile and writes the language's name into m_tOptions; the caller reads
 * the path after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmLanguage : Form
    {
        // Full path of the chosen language file, read by the caller after OK.
        public string m_sCurrentLanguageFile;

        ClassInit m_tLanguage;
        ClassOptions m_tOptions;
        ClassFormColors m_tFormColors;
        // Filenames of the languages file, at the same index as the names in LisLanguages.
        List<string> m_tFileNames;

        public FrmLanguage(Font tFont, ref ClassOptions tOptions)
        {
            InitializeComponent();
            m_tOptions = tOptions;
            // Starts with the current setting, so the field keeps that value when nothing is
            // chosen.
            m_sCurrentLanguageFile = m_tOptions.m_sLanguageFile;
            m_tFileNames = new List<string>();

            // AddButtonPanel is called on the object CreateCopy returns, not on
            // m_tOptions.m_tFormColors itself.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            this.Font = tFont;

            // No language object is passed in, so the current language file is read here.
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_tLanguage.LoadFromFile(m_tOptions.m_sLanguageFile, true);

            SetLanguage();
            LoadLanguages();
        }

        private void LoadLanguages()
        {
            string sName;
            string sFileName;
            ClassInit tInit = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            LisLanguages.Items.Clear();
            m_tFileNames.Clear();

            // A missing or unreadable languages file leaves the list empty, so OK later finds no
            // selection.
            if (!tInit.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                return;
            }

            sName = tInit.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
            sFileName = tInit.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

            // Names and filenames are read in step, as FrmTranskit.SetLanguageMenu reads them.
            while (sName != "" && sFileName != "")
            {
                LisLanguages.Items.Add(sName);
                m_tFileNames.Add(sFileName);

                // Only the first entry whose name matches the current language is preselected;
                // later duplicates are not.
                if (LisLanguages.SelectedIndex == -1 && sName == m_tOptions.m_sLanguageName)
                {
                    LisLanguages.SelectedIndex = LisLanguages.Items.Count - 1;
                }

                sName = tInit.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                sFileName = tInit.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
            }
        }

        private bool TakeSelection()
        {
            int iIndex = LisLanguages.SelectedIndex;

            if (iIndex < 0)
            {
                return false;
            }

            // The list row index is also the index into m_tFileNames, because both lists are
            // filled together.
            m_sCurrentLanguageFile = m_tOptions.m_sHomeBase + m_tFileNames[iIndex];
            m_tOptions.m_sLanguageName = LisLanguages.Items[iIndex].ToString();

            return true;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The result is ignored, so OK with no selection leaves m_sCurrentLanguageFile at its
            // starting value.
            TakeSelection();
        }

        private void LisLanguages_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no row selected leaves the dialog open.
            if (TakeSelection())
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void SetLanguage()
        {
            // Each text falls back to the given English default when the language file lacks the
            // key.
            this.Text = m_tLanguage.EntryGetString("FrmLanguage.Caption", "Language");

            LblLanguages.Text = m_tLanguage.EntryGetString("FrmLanguage.LblLanguages", "Select a language");

            BtnOK.Text = m_tLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
        }
    }
}

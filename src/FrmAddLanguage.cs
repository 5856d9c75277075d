/*
 * Dialog that collects a language name, a file-name suffix and a charset for a new translation
 * file, showing the master file it is cloned from and a live preview of the new file name. The
 * caller constructs it, calls SetSources and, if needed, SetFixedUtf8Charset, then shows it and
 * reads the getters once OK closes it. The preview is rebuilt from m_sBaseName and the suffix box
 * whenever either changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmAddLanguage : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassFormColors m_tFormColors;

        /// <summary>
        /// Stays empty until SetSources runs, so before that the preview holds only the suffix plus
        /// LANGUAGE_EXTENSION; with base "app_" and suffix "de" it reads "app_de" followed by
        /// LANGUAGE_EXTENSION.
        /// </summary>
        private string m_sBaseName = "";

        public FrmAddLanguage(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            // Works on a copy, so the button panel registered next is added to this form's colors
            // and not to the shared options object.
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            this.Font = tFont;

            m_tOptions.SetAllCharsetsToComboBox(ref CbbCharset);
            // Default charset; SetFixedUtf8Charset, called after construction, replaces it and
            // locks the box.
            CbbCharset.Text = ClassOptions.TRANSKIT_ENCODING_DEF;

            SetLanguage();
        }

        /// <summary>
        /// sSourceFile is the master the new translation is cloned from. The new file name is
        /// sBaseName + suffix + LANGUAGE_EXTENSION and follows the suffix box.
        /// </summary>
        public void SetSources(string sSourceFile, string sBaseName)
        {
            EdtSourceFile.Text = sSourceFile;
            m_sBaseName = sBaseName;
            UpdateNewFile();
        }

        /// <summary>
        /// Used when the index file is UTF-8: the new translation must be UTF-8 as well.
        /// </summary>
        public void SetFixedUtf8Charset()
        {
            CbbCharset.Text = ClassOptions.TRANSKIT_ENCODING_UTF8;
            CbbCharset.Enabled = false;
        }

        /// <summary>
        /// The getters return the controls' text as typed, untrimmed and possibly empty.
        /// </summary>
        public string GetLanguageName()
        {
            return EdtLanguageName.Text;
        }

        public string GetFilenameSuffix()
        {
            return EdtSuffix.Text;
        }

        public string GetCharset()
        {
            // The combo box keeps its default editable style, so this can be a value that is not
            // in the list.
            return CbbCharset.Text;
        }

        private void EdtSuffix_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, keeping the preview in step with the suffix.
            UpdateNewFile();
        }

        private void UpdateNewFile()
        {
            EdtNewFile.Text = m_sBaseName + EdtSuffix.Text + ClassOptions.LANGUAGE_EXTENSION;
        }

        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmAddLanguage.Caption", "Add a new language");

            LblSourceFile.Text = m_tLanguage.EntryGetString("FrmAddLanguage.LblSourceFile", "Master file");
            LblLanguageName.Text = m_tLanguage.EntryGetString("FrmAddLanguage.LblLanguageName", "Language name");
            LblSuffix.Text = m_tLanguage.EntryGetString("FrmAddLanguage.LblSuffix", "Filename suffix");
            LblCharset.Text = m_tLanguage.EntryGetString("FrmAddLanguage.LblCharset", "Charset");
            LblNewFile.Text = m_tLanguage.EntryGetString("FrmAddLanguage.LblNewFile", "New file");

            BtnOK.Text = m_tLanguage.EntryGetString("FrmAddLanguage.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmAddLanguage.BtnCancel", "Cancel");
        }
    }
}

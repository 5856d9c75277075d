/*
 * Modal text editor for one file: LoadFile reads it in the charset given by SetCharset into a
 * multiline box, Save writes the box back with the same charset, and Properties opens a details
 * dialog for the file. Callers must call SetCharset before LoadFile, since both reading and saving
 * use m_sCharset. The caption stored by SetLanguage is reused by LoadFile to build the window
 * title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmEditor : Form
    {
        ClassInit m_tLanguage;
        ClassOptions m_tOptions;
        ClassFormColors m_tFormColors;

        string m_sFileName;
        string m_sCharset;
        string m_sCaption;
        /// <summary>
        /// Error text shown when saving fails, filled by SetLanguage.
        /// </summary>
        string m_sMFailed;

        public FrmEditor(Font tFont, Font tEditorFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_sFileName = "";
            m_sCharset = "";

            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            this.Font = tFont;
            // Must follow the form font, which MemEditor would otherwise take over.
            MemEditor.Font = tEditorFont;

            // Must run before LoadFile, which builds the title from m_sCaption.
            SetLanguage();
        }

        /// <summary>
        /// Charset used by LoadFile and by saving. Call it before LoadFile.
        /// </summary>
        public void SetCharset(string sCharset)
        {
            m_sCharset = sCharset;
        }

        public void LoadFile(string sFileName)
        {
            string sText = "";

            m_sFileName = sFileName;
            // Title becomes the localized caption, " - " and the full path.
            this.Text = m_sCaption + " - " + m_sFileName;

            // If reading fails, the box keeps its current text and no message is shown.
            if (m_tOptions.LoadStringFromFileEncoded(m_sFileName, m_sCharset, ref sText))
            {
                MemEditor.Text = sText;
                // Puts the caret at the start with nothing selected.
                MemEditor.Select(0, 0);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Writes the whole box text; only failure gives feedback.
            if (!m_tOptions.SaveStringEncodedToFile(m_sFileName, m_sCharset, MemEditor.Text))
            {
                FrmMessageBox tFrmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions);
                tFrmMessageBox.DoMessageBox(m_sMFailed, FrmMessageBox.MessageBoxType.MBT_ERROR);
            }
        }

        private void BtnProperties_Click(object sender, EventArgs e)
        {
            // Uses the name from LoadFile, which is empty if LoadFile was never called.
            FrmProperties tFrmProperties = new FrmProperties(Font, m_tLanguage, m_sFileName);
            tFrmProperties.ShowDialog();
        }

        private void SetLanguage()
        {
            m_sCaption = m_tLanguage.EntryGetString("FrmEditor.Caption", "Editor");
            this.Text = m_sCaption;

            BtnSave.Text = m_tLanguage.EntryGetString("FrmEditor.BtnSave", "Save");
            BtnProperties.Text = m_tLanguage.EntryGetString("FrmEditor.BtnProperties", "Properties");
            BtnClose.Text = m_tLanguage.EntryGetString("FrmEditor.BtnClose", "Close");

            // messages
            m_sMFailed = m_tLanguage.EntryGetString("FrmEditor.m_sMFailed", "Saving failed!");
        }
    }
}

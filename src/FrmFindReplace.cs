using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmFindReplace : Form
    {
        ClassInit m_tLanguage;
        ClassOptions m_tOptions;
        ClassFormColors m_tFormColors;
        TextBox m_tTextBox;

        // translated messages
        string m_sMNotFound;

        public delegate void FormIsClosed();
        /// <summary>
        /// Called from FormClosed, so that the owner can forget this dialog.
        /// </summary>
        public FormIsClosed CloseFormDelegate;

        public FrmFindReplace(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tTextBox = null;

            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            this.Font = tFont;

            SetLanguage();
        }

        /// <summary>
        /// The editor that is searched and in which the text is replaced.
        /// </summary>
        public void SetTextBoxCtrl(TextBox tTextBox)
        {
            m_tTextBox = tTextBox;
        }

        /// <summary>
        /// Fills the combos with the histories, newest first. The histories themselves stay in
        /// m_tOptions, where every new search or replace text is stored.
        /// </summary>
        public void SetBuffers(ref string[] saFind, ref string[] saReplace)
        {
            FillCombo(CbbFind, saFind);
            FillCombo(CbbReplace, saReplace);

            if ((saFind != null) && (saFind.Length > 0))
            {
                CbbFind.Text = saFind[0];
            }
        }

        public void SetFindText(string sText)
        {
            CbbFind.Text = sText;
        }

        public void CenterToForm(Form tForm)
        {
            Location = new Point(tForm.Left + ((tForm.Width - Width) / 2),
                                 tForm.Top + ((tForm.Height - Height) / 2));
        }

        /// <summary>
        /// Searches from the end of the editor's selection onward, without wrapping around.
        /// </summary>
        public bool FindNext(bool bShowMessage)
        {
            string sFind;
            int iStart, iPos;

            sFind = GetFindText();
            if ((m_tTextBox == null) || (sFind == ""))
            { return false; }

            AddToFindBuffer(sFind);

            iStart = m_tTextBox.SelectionStart + m_tTextBox.SelectionLength;
            if (iStart > m_tTextBox.TextLength)
            { iStart = m_tTextBox.TextLength; }

            iPos = m_tTextBox.Text.IndexOf(sFind, iStart, StringComparison.Ordinal);
            if (iPos < 0)
            {
                if (bShowMessage)
                {
                    new FrmMessageBox(Font, m_tLanguage, m_tOptions).DoMessageBox(m_sMNotFound + ": " + sFind, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
                }
                return false;
            }

            m_tTextBox.Select(iPos, sFind.Length);
            m_tTextBox.ScrollToCaret();
            return true;
        }

        /// <summary>
        /// The CbbFind text, or the newest history entry when it is empty.
        /// </summary>
        private string GetFindText()
        {
            if (CbbFind.Text != "")
            { return CbbFind.Text; }

            if ((m_tOptions.m_saFindBuffer != null) && (m_tOptions.m_saFindBuffer.Length > 0))
            { return m_tOptions.m_saFindBuffer[0]; }

            return "";
        }

        private void AddToFindBuffer(string sText)
        {
            m_tOptions.m_saFindBuffer = AddToBuffer(m_tOptions.m_saFindBuffer, sText);
            FillCombo(CbbFind, m_tOptions.m_saFindBuffer);
            CbbFind.Text = sText;
        }

        private void AddToReplaceBuffer(string sText)
        {
            string sOldText;

            // An empty replace text is allowed but not worth remembering.
            if (sText == "")
            { return; }

            sOldText = CbbReplace.Text;
            m_tOptions.m_saReplaceBuffer = AddToBuffer(m_tOptions.m_saReplaceBuffer, sText);
            FillCombo(CbbReplace, m_tOptions.m_saReplaceBuffer);
            CbbReplace.Text = sOldText;
        }

        /// <summary>
        /// Returns a new array with sText in front and any older copy of it removed.
        /// </summary>
        private static string[] AddToBuffer(string[] saBuffer, string sText)
        {
            List<string> slBuffer = new List<string>();

            slBuffer.Add(sText);
            if (saBuffer != null)
            {
                foreach (string sEntry in saBuffer)
                {
                    if ((sEntry != null) && (sEntry != "") && (sEntry != sText))
                    {
                        slBuffer.Add(sEntry);
                    }
                }
            }
            return slBuffer.ToArray();
        }

        /// <summary>
        /// Clearing the items may clear the text as well, so the text is kept.
        /// </summary>
        private static void FillCombo(ComboBox tCombo, string[] saBuffer)
        {
            string sText = tCombo.Text;

            tCombo.BeginUpdate();
            tCombo.Items.Clear();
            if (saBuffer != null)
            {
                foreach (string sEntry in saBuffer)
                {
                    if ((sEntry != null) && (sEntry != ""))
                    {
                        tCombo.Items.Add(sEntry);
                    }
                }
            }
            tCombo.EndUpdate();
            tCombo.Text = sText;
        }

        private void BtnFindNext_Click(object sender, EventArgs e)
        {
            FindNext(true);
        }

        private void BtnReplace_Click(object sender, EventArgs e)
        {
            string sFind, sReplace;

            sFind = GetFindText();
            if ((m_tTextBox == null) || (sFind == "") || m_tTextBox.ReadOnly)
            { return; }

            sReplace = CbbReplace.Text;

            // Only a selection that is a match is replaced; otherwise this just finds the next one.
            if (string.Equals(m_tTextBox.SelectedText, sFind, StringComparison.Ordinal))
            {
                AddToReplaceBuffer(sReplace);
                // SelectedText keeps the change in the editor's TextChanged (modified flag, undo).
                m_tTextBox.SelectedText = sReplace;
                // No message after a replacement; the next click without a match reports it.
                FindNext(false);
            }
            else
            {
                FindNext(true);
            }
        }

        private void BtnReplaceAll_Click(object sender, EventArgs e)
        {
            string sFind, sReplace;
            int iPos, iStart;

            sFind = GetFindText();
            if ((m_tTextBox == null) || (sFind == "") || m_tTextBox.ReadOnly)
            { return; }

            sReplace = CbbReplace.Text;
            AddToFindBuffer(sFind);
            AddToReplaceBuffer(sReplace);

            // Continues after each inserted text, so a replace text containing the find text
            // does not loop.
            iStart = 0;
            iPos = m_tTextBox.Text.IndexOf(sFind, iStart, StringComparison.Ordinal);
            while (iPos >= 0)
            {
                m_tTextBox.Select(iPos, sFind.Length);
                m_tTextBox.SelectedText = sReplace;
                iStart = iPos + sReplace.Length;
                iPos = m_tTextBox.Text.IndexOf(sFind, iStart, StringComparison.Ordinal);
            }
            m_tTextBox.ScrollToCaret();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFindReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseFormDelegate != null)
            {
                CloseFormDelegate();
            }
        }

        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmFindReplace.Caption", "Find and replace");

            LblFind.Text = m_tLanguage.EntryGetString("FrmFindReplace.LblFind", "Find");
            LblReplace.Text = m_tLanguage.EntryGetString("FrmFindReplace.LblReplace", "Replace with");

            BtnFindNext.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnFindNext", "Find next");
            BtnReplace.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnReplace", "Replace");
            BtnReplaceAll.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnReplaceAll", "Replace all");
            BtnClose.Text = m_tLanguage.EntryGetString("FrmFindReplace.BtnClose", "Close");

            m_sMNotFound = m_tLanguage.EntryGetString("FrmFindReplace.m_sMNotFound", "Text not found");
        }
    }
}

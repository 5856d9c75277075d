/*
 * Shows a modal message with its own colours, font and translated button texts, in place of the
 * standard message box. The constructor applies a copy of the form colours, records the label
 * height and the margin below the label, and loads the button texts and default captions. Each
 * DoMessageBox call sets the caption and text, shows either OK or Yes/No/Cancel, grows the dialog
 * to fit the wrapped text, and maps the returned DialogResult to MessageBoxResult. Because every
 * call starts again from the recorded sizes, one instance can be shown several times.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmMessageBox : Form
    {
        public enum MessageBoxType
        {
            MBT_ERROR,
            MBT_INFORMATION,
            MBT_CONFIRMATION
        }

        public enum MessageBoxButtons
        {
            MBB_OK,
            MBB_YES_NO_CANCEL
        }

        public enum MessageBoxResult
        {
            MBR_OK,
            MBR_YES,
            MBR_NO,
            MBR_CANCEL
        }

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private ClassFormColors m_tFormColors;

        private string m_sCaptionError = "";
        private string m_sCaptionInformation = "";
        private string m_sCaptionConfirmation = "";

        // Designer sizes after scaling; every call starts again from these, so one instance can
        // show several messages in a row.
        private int m_iMinTextHeight;
        private int m_iTextMarginBottom;

        public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            this.Font = tFont;

            m_iMinTextHeight = LblText.Height;
            // With the designer values this is 90 - (20 + 50) = 20 pixels; FitToText keeps this
            // gap below the label.
            m_iTextMarginBottom = PnlBackground.Height - LblText.Bottom;

            SetLanguage();
        }

        /// <summary>
        /// Shows sText with an OK button only.
        /// </summary>
        public MessageBoxResult DoMessageBox(string sText, MessageBoxType tType)
        {
            // An empty caption makes the full overload use the caption for tType.
            return DoMessageBox(sText, "", tType, MessageBoxButtons.MBB_OK);
        }

        public MessageBoxResult DoMessageBox(string sText, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            return DoMessageBox(sText, "", tType, tButtons);
        }

        /// <summary>
        /// Shows the dialog modally. An empty caption is replaced by the name of tType. Closing
        /// the window counts as Cancel.
        /// </summary>
        public MessageBoxResult DoMessageBox(string sText, string sCaption, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            DialogResult tResult;

            // Both null and "" count as no caption.
            if (sCaption == null || sCaption == "")
            {
                this.Text = GetTypeCaption(tType);
            }
            else
            {
                this.Text = sCaption;
            }

            LblText.Text = sText;
            SetButtons(tButtons);
            FitToText();

            // Blocks until a button with a DialogResult is pressed or the window is closed.
            tResult = this.ShowDialog();

            if (tResult == DialogResult.OK)
            {
                return MessageBoxResult.MBR_OK;
            }
            else if (tResult == DialogResult.Yes)
            {
                return MessageBoxResult.MBR_YES;
            }
            else if (tResult == DialogResult.No)
            {
                return MessageBoxResult.MBR_NO;
            }

            // Every result other than OK, Yes and No, including closing the window, ends here.
            return MessageBoxResult.MBR_CANCEL;
        }

        /// <summary>
        /// Any value other than error or information gets the confirmation caption.
        /// </summary>
        private string GetTypeCaption(MessageBoxType tType)
        {
            if (tType == MessageBoxType.MBT_ERROR)
            {
                return m_sCaptionError;
            }
            else if (tType == MessageBoxType.MBT_INFORMATION)
            {
                return m_sCaptionInformation;
            }

            return m_sCaptionConfirmation;
        }

        private void SetButtons(MessageBoxButtons tButtons)
        {
            bool bYesNoCancel = (tButtons == MessageBoxButtons.MBB_YES_NO_CANCEL);

            // The two button sets exclude each other; BtnOK and BtnNo share the designer location
            // (160, 7), so showing both would overlap them.
            BtnOK.Visible = !bYesNoCancel;
            BtnYes.Visible = bYesNoCancel;
            BtnNo.Visible = bYesNoCancel;
            BtnCancel.Visible = bYesNoCancel;

            // Escape on an OK box simply confirms it.
            if (bYesNoCancel)
            {
                // Enter answers Yes and Escape answers Cancel, and Yes has the focus.
                this.AcceptButton = BtnYes;
                this.CancelButton = BtnCancel;
                this.ActiveControl = BtnYes;
            }
            else
            {
                this.AcceptButton = BtnOK;
                this.CancelButton = BtnOK;
                this.ActiveControl = BtnOK;
            }
        }

        /// <summary>
        /// Grows the text area (and the dialog) in height until the wrapped text fits; never
        /// shrinks below the designer size.
        /// </summary>
        private void FitToText()
        {
            Size tTextSize;
            int iTextHeight;

            // The width stays fixed and the height is unbounded, so the measured height grows with
            // each wrapped line.
            tTextSize = TextRenderer.MeasureText(LblText.Text, LblText.Font, new Size(LblText.Width, Int32.MaxValue), TextFormatFlags.WordBreak);
            // With the designer values, a measured height of 80 gives max(50, 80) = 80, and text
            // shorter than 50 still gets 50.
            iTextHeight = Math.Max(m_iMinTextHeight, tTextSize.Height + LblText.Padding.Vertical);

            LblText.Height = iTextHeight;
            // Continuing the example, the panel becomes 20 + 80 + 20 = 120 and the client area 120
            // + 41 = 161 high.
            PnlBackground.Height = LblText.Top + iTextHeight + m_iTextMarginBottom;
            // Only the height changes; the width stays as designed.
            this.ClientSize = new Size(this.ClientSize.Width, PnlBackground.Height + PnlButtons.Height);
        }

        private void SetLanguage()
        {
            BtnOK.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK");
            BtnYes.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnYes", "Yes");
            BtnNo.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnNo", "No");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnCancel", "Cancel");

            // captions used when no caption is passed
            m_sCaptionError = m_tLanguage.EntryGetString("FrmMessageBox.m_sCaptionError", "Error");
            m_sCaptionInformation = m_tLanguage.EntryGetString("FrmMessageBox.m_sCaptionInformation", "Information");
            m_sCaptionConfirmation = m_tLanguage.EntryGetString("FrmMessageBox.m_sCaptionConfirmation", "Confirmation");
        }
    }
}

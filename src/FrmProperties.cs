/*
 * Shows facts about one file path in a dialog: name, full path, extension, size and last write
 * time, plus a hash of the file chosen from a drop-down list. The constructor stores the path and
 * language source, selects the first hash entry, translates the captions, then fills the fields.
 * The Copy button joins the shown labels and values into text on the clipboard.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TranslationKIT
{
    public partial class FrmProperties : Form
    {
        private ClassInit m_tLanguage;
        private String m_sFileName;

        public FrmProperties(System.Drawing.Font tFont, ClassInit tLanguage, String sFileName)
        {
            InitializeComponent();
            this.Font = tFont;

            m_tLanguage = tLanguage;
            m_sFileName = sFileName;
            // Setting index 0 ("-") raises SelectedIndexChanged, which only clears the hash box
            // because "-" matches no algorithm; the path is stored before this, so the handler can
            // use it.
            CbbHash.SelectedIndex = 0;

            SetLanguage();
            DisplayData();
        }

        private void BtnPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder part of whatever is in the path box, which the user may have
                // edited; any failure, such as an empty or invalid path, is silently ignored.
                System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(EdtPath.Text));
            }
            catch (Exception)
            {
			}
		}

		private void BtnCopy_Click(object sender, EventArgs e)
		{
			String sText;

			sText =  LblFileName.Text + ": " + EdtFileName.Text + "\r\n";
			sText += LblPath.Text + ": " + EdtPath.Text + "\r\n";
			sText += LblType.Text + ": " + EdtType.Text + "\r\n";
			sText += LblSize.Text + ": " + EdtSize.Text + "\r\n";
			sText += LblDate.Text + ": " + EdtDate.Text;

			// The hash line is added only once a hash has been shown, labelled with the algorithm
			// name taken from the combo.
			if (EdtHash.Text != "")
			{
				sText += "\r\n" + CbbHash.Text + ": " + EdtHash.Text;
			}

			Clipboard.SetText(sText);
		}

		private void CbbHash_SelectedIndexChanged(object sender, EventArgs e)
		{
			String sSelectedHash;
			ClassHash tHash = new ClassHash();

			// The choice is matched by display text, so these strings must stay equal to the combo
			// items set in the designer; the hash is read from the stored path, not from the path
			// box.
			sSelectedHash = CbbHash.Text;
			EdtHash.Text = "";

			if ( sSelectedHash == "MD5" )
			{
				EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_MD5);
				return;
			}

			if ( sSelectedHash == "SHA-1" )
			{
				EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA1);
				return;
			}

			if ( sSelectedHash == "SHA-2 (256)" )
			{
				EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256);
				return;
			}

			if ( sSelectedHash == "SHA-2 (384)" )
			{
				EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_384);
				return;
			}

			if ( sSelectedHash == "SHA-2 (512)" )
			{
				EdtHash.Text = tHash.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_512);
				return;
			}
		}

		private void DisplayData()
		{
			Int64 nLength = 0;
			Int64 nLengthKB = 0;

			// An empty path leaves every field blank.
			if (m_sFileName.Equals(""))
				return;

			EdtFileName.Text = System.IO.Path.GetFileName(m_sFileName);
			EdtPath.Text = m_sFileName;
			EdtType.Text = System.IO.Path.GetExtension(m_sFileName);

			// Name, path and type come from the string alone; size and date are filled only when
			// the file exists.
			if (File.Exists(m_sFileName))
			{
				nLength = new System.IO.FileInfo(m_sFileName).Length;
				// Integer division truncates, so 1500 bytes shows as "1 KB (1500 bytes)".
				nLengthKB = nLength / 1024;
				EdtSize.Text = nLengthKB.ToString() + " KB (" + nLength.ToString() + " bytes)";
				EdtDate.Text = System.IO.File.GetLastWriteTime(m_sFileName).ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		private void SetLanguage()
		{
			// Each caption is looked up by key, with the designer's English text as the fallback.
			this.Text = m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");

			LblFileName.Text = m_tLanguage.EntryGetString("FrmProperties.LblFileName", "Filename");
			LblPath.Text = m_tLanguage.EntryGetString("FrmProperties.LblPath", "Path")    ;
			LblType.Text = m_tLanguage.EntryGetString("FrmProperties.LblType", "Type")    ;
			LblSize.Text = m_tLanguage.EntryGetString("FrmProperties.LblSize", "Size")    ;
			LblDate.Text = m_tLanguage.EntryGetString("FrmProperties.LblDate", "Date")    ;

			BtnCopy.Text = m_tLanguage.EntryGetString("FrmProperties.BtnCopy", "Copy");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
		}
	}
}

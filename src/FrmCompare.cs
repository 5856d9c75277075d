/*
 * Lets the user pick one source INI file and one or more compare files, then checks which keys
 * each compare file lacks or adds relative to the source and writes a line-numbered report into
 * the result box. The compare box holds one file name per line, and the comparison walks its Lines
 * in order. Entries are lines of the form Key="Value", matched by key only, never by value. The
 * constructor runs InitializeComponent before setting the font, colors and captions, because those
 * steps touch controls it creates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace TranslationKIT
{	
	public partial class FrmCompare
	{
		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		
		public FrmCompare(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
		{
			InitializeComponent();
			
			Font = tFont;
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			
			m_tOptions.m_tFormColors.AssignColorsToForm(this);
			
			SetLanguage();
		}
		
		/// <summary>
		/// sCompareFile may hold several names separated by line breaks, since the comparison reads
		/// the compare box line by line.
		/// </summary>
		public void SetFileNames(string sSourceFile, string sCompareFile)
		{
			EdtSourceFile.Text = sSourceFile;
			EdtCompareFile.Text = sCompareFile;
		}

		void BtnSourceFileSelect_Click(object sender, EventArgs e)
		{
            if (OpdInitFile.ShowDialog() == DialogResult.OK)
            {
				EdtSourceFile.Text = OpdInitFile.FileName;
            }
		}
		
		/// <summary>
		/// Each chosen file goes on its own line, so repeated use builds up a list of files to
		/// compare.
		/// </summary>
		void BtnCompareFileSelect_Click(object sender, EventArgs e)
		{
            if (OpdInitFile.ShowDialog() == DialogResult.OK)
            {
				if (EdtCompareFile.Text != "")
				{
					EdtCompareFile.AppendText(ClassInit.CINIT_LINEFEED);
				}
				EdtCompareFile.AppendText(OpdInitFile.FileName);
			}
		}
		
		void BtnSwap_Click(object sender, EventArgs e)
		{
			string sString;
			
			sString = EdtCompareFile.Text;
			EdtCompareFile.Text = EdtSourceFile.Text;
			EdtSourceFile.Text = sString;
		}
		
		/// <summary>
		/// Files in the compare box that do not exist are skipped with no report line, and any
		/// exception replaces the whole report with "N/A".
		/// </summary>
		void BtnCompare_Click(object sender, EventArgs e)
		{
			string[] sSourceElements, sSourceContent, sCompareContent, sCompareElements;
			string sText, sFileName;
			string sNotFoundEntries = "";
			string sNotFoundFiles = "";
			int iNotFound = 0;
			int iFilesNotFound = 0;
			bool bFound;
			bool bSingle = false;
			
			try
			{
				// When the source file is missing, the previous report stays in the result box
				// untouched.
				if (!File.Exists(EdtSourceFile.Text))
				{
					return;
				}
				EdtResult.Text = "";
				sSourceContent = File.ReadAllLines(EdtSourceFile.Text);
				// With exactly one compare file, matched keys are listed too and missing key names
				// are spelled out; otherwise a grand total over all files is added at the end.
				bSingle = (EdtCompareFile.Lines.Length == 1);
				
				for (int iFile=0; iFile<EdtCompareFile.Lines.Length; iFile++)
				{
					sFileName = EdtCompareFile.Lines[iFile];
					if (File.Exists(sFileName))
					{
						EdtResult.AppendText(sFileName + ClassInit.CINIT_LINEFEED);
                    	// Per-file tallies restart here, while iFilesNotFound and sNotFoundFiles
                    	// keep adding up across files.
                    	sNotFoundEntries = "";
                    	iNotFound = 0;
					
						sCompareContent = File.ReadAllLines(EdtCompareFile.Lines[iFile]);
						for (int i=0; i<sSourceContent.Length; i++)
						{
							// Only lines with exactly one =" become entries: Key="Value" splits
							// into "Key" and "Value\"", two parts, while section or comment lines
							// give one part and are skipped.
							sSourceElements = sSourceContent[i].Split(new string[] {"=\""}, StringSplitOptions.None);
							if (sSourceElements.Length == 2)
							{
								bFound = false;
								sText = "";
								for (int j=0; j<sCompareContent.Length; j++)
								{
									// A key counts as present if a compare line starts with it and its =",
									// so a key inside another key or inside a value is not taken for it.
									if (sCompareContent[j].StartsWith(sSourceElements[0] + "=\""))
									{
										bFound = true;
										if (bSingle)
										{
											sText = (i+1).ToString() + ") " + sSourceElements[0] + " -> " + (j+1).ToString() + " (OK)";
										}
										break;
									}
								}
								if (!bFound)
								{
									sText = (i+1).ToString() + ") " + sSourceElements[0] + " -> (N/A)";
									sNotFoundEntries = sNotFoundEntries + sSourceElements[0] + " ";
									iNotFound++;
								}
								if (sText != "")
								{
									EdtResult.AppendText(sText + ClassInit.CINIT_LINEFEED);
								}
							}
						}
						// Reverse pass: keys present in the compare file but absent from the
						// source are marked (++) and counted in the same tally as missing ones.
						for (int i=0; i<sCompareContent.Length; i++)
						{
							sCompareElements = sCompareContent[i].Split(new string[] {"=\""}, StringSplitOptions.None);
							if (sCompareElements.Length == 2)
							{
								bFound = false;
								sText = "";
								for (int j=0; j<sSourceContent.Length; j++)
								{
									if (sSourceContent[j].StartsWith(sCompareElements[0] + "=\""))
									{
										bFound = true;
										break;
									}
								}
								if (!bFound)
								{
									sText = (i+1).ToString() + ") " + sCompareElements[0] + " -> (++)";
									sNotFoundEntries = sNotFoundEntries + sCompareElements[0] + " ";
									iNotFound++;
								}
								if (sText != "")
								{
									EdtResult.AppendText(sText + ClassInit.CINIT_LINEFEED);
								}
							}
						}
						if (iNotFound == 0)
						{
							EdtResult.AppendText("=> OK");
						}
						else
						{
							if (bSingle)
							{
								EdtResult.AppendText("=> " + iNotFound.ToString() + " N/A (" + sNotFoundEntries + ")");
							}
							else
							{
								EdtResult.AppendText("=> " + iNotFound.ToString() + " N/A");
							}
							iFilesNotFound++;
							sNotFoundFiles = sNotFoundFiles + sFileName + " ";
						}
						EdtResult.AppendText(ClassInit.CINIT_LINEFEED + ClassInit.CINIT_LINEFEED);
					}
				}
				// Also runs when the compare box is empty, which then prints "==> OK".
				if (!bSingle)
				{
					if (iFilesNotFound == 0)
					{
						EdtResult.AppendText("==> OK");
					}
					else
					{
						EdtResult.AppendText("==> " + iFilesNotFound.ToString() + " N/A (" + sNotFoundFiles + ")");
					}
					EdtResult.AppendText(ClassInit.CINIT_LINEFEED);
				}
			}
			catch (Exception)
			{
				EdtResult.Text = "N/A";
			}
		}

		/// <summary>
		/// Each lookup passes a key under FrmCompare plus, as second argument, the same text the
		/// designer sets.
		/// </summary>
		void SetLanguage()
		{
			Text = m_tLanguage.EntryGetString("FrmCompare.Caption", "Compare translations");
			
			LblSourceFile.Text = m_tLanguage.EntryGetString("FrmCompare.LblSourceFile", "Source file");
			LblCompareFile.Text = m_tLanguage.EntryGetString("FrmCompare.LblCompareFile", "Compare file");
			
			BtnCompare.Text = m_tLanguage.EntryGetString("FrmCompare.BtnCompare", "Compare");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmCompare.BtnOK", "OK");
		}
	}
}

/*
 * Tests of the options dialog, language switching, the external editor, Send, the help, info and
 * license menus, and the index editor with its file properties. Each dialog is driven by an answer
 * callback that is registered before the click opening it. The callback reads or changes the
 * dialog's controls and then closes it with a named button. Options are kept in the driver's
 * config folder, and a second driver on that folder is used to check what survives a restart.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TranslationKIT.Tests
{
    public class OptionsAndToolsTests
    {
        /// <summary>
        /// The windows-1252 encoding used to write and read back the index in the index editor
        /// test.
        /// </summary>
        private static readonly Encoding s_tAnsi = Encoding.GetEncoding("windows-1252");
        /// <summary>
        /// The folder holding the program assembly, where Language_DE.ini, the license and the
        /// readme file are looked up.
        /// </summary>
        private static readonly string s_sBin = Path.GetDirectoryName(typeof(FrmTranskit).Assembly.Location);

        private static T Get<T>(Form tForm, string sName) where T : Control => FormDriver.Find<T>(tForm, sName);

        /// <summary>
        /// View > Options: tChange works on the dialog, then sButton closes it.
        /// </summary>
        private static void Options(FormDriver tDriver, Action<Form> tChange, string sButton)
        {
            // The answer must be in place before MenOptions is clicked, since the dialog opens
            // during that click.
            tDriver.Answer<FrmOptions>(f =>
            {
                tChange(f);
                Get<Button>(f, sButton).PerformClick();
            });
            tDriver.Click("MenOptions");
        }

        [Fact]
        public void OptionsOkAppliesAndSavesThemCancelChangesNothingAndWizardOpensAtNextStart()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                // a font of its own, which the font reset gives up
                tDriver.Write("config/Northwind/TranslationKIT/" + ClassOptions.TRANSKIT_FILE,
                    "UseFontSettings=\"1\"\r\nFontName=\"Courier New\"\r\nFontSize=\"14\"\r\nFontName2=\"Courier New\"\r\nFontSize2=\"15\"\r\n");
                // The options written above set a 14-point form font and a 15-point editor font,
                // which the checks below rely on.
                FrmTranskit tMain = tDriver.Start();
                ToolStripMenuItem tTools = FormDriver.Menu(tMain, "MenTools");
                // Taken before any change, so the cancelled run can be compared with the start
                // colour.
                int iLight = tMain.BackColor.ToArgb();
                int iDark = Color.FromArgb(65, 65, 65).ToArgb();
                Assert.Equal(14f, tMain.Font.Size);
                // The Tools menu stays hidden until EnableTools is turned on in the options.
                Assert.False(tTools.Visible);

                // The same changes are applied once with Cancel and once with OK, so the only
                // difference is the closing button.
                Action<Form> tChange = f =>
                {
                    Get<CheckBox>(f, "ChkEnableTools").Checked = true;
                    Get<CheckBox>(f, "ChkStartWithWizard").Checked = true;
                    Get<TextBox>(f, "EdtExternalEditor").Text = "/opt/editor";
                    // the first click gives the default colours, the second the dark ones
                    Get<Button>(f, "BtnColorsReset").PerformClick();
                    Get<Button>(f, "BtnColorsReset").PerformClick();
                    Assert.Equal(iDark, Get<Panel>(f, "PnlColorForm").BackColor.ToArgb());
                    // the dialog, with no menu, takes the light form text of the dark colours
                    Assert.Equal(Color.White.ToArgb(), f.ForeColor.ToArgb());
                    Get<Button>(f, "BtnFontReset").PerformClick();
                    Get<Button>(f, "BtnFontReset2").PerformClick();
                };
                Options(tDriver, tChange, "BtnCancel");
                Assert.False(tTools.Visible);
                Assert.Equal(iLight, tMain.BackColor.ToArgb());
                Assert.Equal(14f, tMain.Font.Size);
                // nor does an OK after it bring the cancelled editor font
                Options(tDriver, f => { }, "BtnOK");
                Assert.Equal(15f, tDriver.Find<TextBox>("MemTranslation").Font.Size);

                // After OK the font reset gives the form the system icon title size, and the
                // editor gets 2 points more.
                Options(tDriver, tChange, "BtnOK");
                Assert.True(tTools.Visible);
                Assert.Equal(iDark, tMain.BackColor.ToArgb());
                Assert.Equal(SystemFonts.IconTitleFont.Size, tMain.Font.Size);
                Assert.Equal(SystemFonts.IconTitleFont.Size + 2f, tDriver.Find<TextBox>("MemTranslation").Font.Size);
                tDriver.AssertAllAnswered();

                // Closing writes the options file that the next checks read.
                tDriver.Close();
                string sOptions = File.ReadAllText(Path.Combine(tDriver.ConfigFolder, "Northwind", "TranslationKIT", ClassOptions.TRANSKIT_FILE));
                Assert.Contains("EnableTools=\"1\"", sOptions);
                Assert.Contains("StartWithWizard=\"1\"", sOptions);
                Assert.Contains("ExternalEditor=\"/opt/editor\"", sOptions);

                using (FormDriver tSecond = new FormDriver(tDriver.ConfigFolder))
                {
                    // StartWithWizard opens the wizard during Start, so its answer must be queued
                    // before Start.
                    tSecond.Answer<FrmWizard>("BtnCancel");
                    FrmTranskit tAgain = tSecond.Start();
                    Assert.True(tSecond.AllAnswered);
                    Assert.True(FormDriver.Menu(tAgain, "MenTools").Visible);
                    Assert.Equal(iDark, tAgain.BackColor.ToArgb());
                    Assert.Equal(SystemFonts.IconTitleFont.Size, tAgain.Font.Size);

                    string sEditor = null;
                    // The editor path is read from the dialog, which shows that it was loaded back
                    // from the options file.
                    Options(tSecond, f => sEditor = Get<TextBox>(f, "EdtExternalEditor").Text, "BtnCancel");
                    Assert.Equal("/opt/editor", sEditor);
                    tSecond.AssertAllAnswered();
                }
            }
        }

        /// <summary>
        /// Every text of Language_DE.ini whose key names a control or menu item of the main window
        /// is shown there (the fullscreen text by its menu item); returns how many were compared.
        /// </summary>
        private static int AssertGerman(FrmTranskit tMain)
        {
            int iCount = 0;
            foreach (string sLine in File.ReadAllLines(Path.Combine(s_sBin, "Language_DE.ini"), Encoding.UTF8))
            {
                // Lines have the form Key="Value". The value starts two characters after the '='
                // and stops before the last quote. For A="Bc", '=' is at 1, so the value is the 2
                // characters from index 3: Bc.
                int iEqual = sLine.IndexOf('=');
                // The keys carry the main form's prefix. The fullscreen text is checked on its
                // menu item, as the summary says.
                string sKey = sLine.Substring(0, iEqual).Replace("FrmTransKit.", "").Replace("BtnFullscreen", "MenFullscreen");
                // The control search also looks inside nested controls, not only the window's
                // direct children.
                Control tControl = tMain.Controls.Find(sKey, true).FirstOrDefault();
                // The menu items are searched through all levels of the main menu, including
                // submenus.
                ToolStripItem tItem = FormDriver.MenuItems(tMain.MainMenuStrip.Items).FirstOrDefault(i => i.Name == sKey);
                if (tControl != null || tItem != null)
                {
                    // The key is put on both sides, so a failed comparison names the label it
                    // failed on.
                    Assert.Equal(sKey + "=" + sLine.Substring(iEqual + 2, sLine.Length - iEqual - 3), sKey + "=" + (tControl != null ? tControl.Text : tItem.Text));
                    iCount++;
                }
            }
            return iCount;
        }

        private static void PickLanguage(FormDriver tDriver, string sLanguage)
        {
            tDriver.Answer<FrmLanguage>(f =>
            {
                ListBox tList = Get<ListBox>(f, "LisLanguages");
                // The language is picked by its list text, so sLanguage must match an entry
                // exactly.
                tList.SelectedIndex = tList.Items.IndexOf(sLanguage);
                Get<Button>(f, "BtnOK").PerformClick();
            });
            tDriver.Click("MenLanguage");
        }

        [Fact]
        public void LanguageSwitchesEveryLabelIsKeptAfterARestartAndSwitchesBack()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                FrmTranskit tMain = tDriver.Start();
                Assert.Equal("File", tMain.MainMenuStrip.Items[0].Text);

                PickLanguage(tDriver, "Deutsch");
                // At least 45 labels must match the German file, which guards against a partial
                // switch.
                Assert.True(AssertGerman(tMain) >= 45);
                // the messages switch too
                List<string> slText = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("BtnEdit");
                Assert.Equal(new[] { "Bitte wählen Sie eine Übersetzung aus" }, slText);
                tDriver.AssertAllAnswered();
                tDriver.Close();

                // The restart on the same config folder must come up in German without picking the
                // language again.
                using (FormDriver tSecond = new FormDriver(tDriver.ConfigFolder))
                {
                    FrmTranskit tAgain = tSecond.Start();
                    Assert.True(AssertGerman(tAgain) >= 45);

                    PickLanguage(tSecond, "English");
                    Assert.Equal("File", tAgain.MainMenuStrip.Items[0].Text);
                    Assert.Equal("Browse", tSecond.Find<Button>("BtnSelectInitFile").Text);
                    tSecond.AssertAllAnswered();
                }
            }
        }

        [Fact]
        public void EditExternalStartsTheEditorWithTheQuotedTranslationPath()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                // the editor: a script that records its arguments, one '|' after each
                string sRecord = tDriver.m_sFolder + "args.txt";
                // The script writes to a .tmp file and then moves it into place. The polling below
                // sees either no record or a complete one.
                string sScript = tDriver.Write("editor.sh", "#!/bin/sh\nprintf '%s|' \"$@\" > '" + sRecord + ".tmp'\nmv '" + sRecord + ".tmp' '" + sRecord + "'\n");
                // chmod makes the script runnable. The process is started directly rather than
                // through the shell, and the test waits for it to finish.
                ProcessStartInfo tInfo = new ProcessStartInfo("/bin/chmod", "+x \"" + sScript + "\"");
                tInfo.UseShellExecute = false;
                Process.Start(tInfo).WaitForExit();

                // a folder with a space shows the quoting
                string sFile = tDriver.Write("My Demo/Demo_DE.ini", "Hello=\"Hallo\"\r\n");
                string sIndex = tDriver.Write("My Demo/Languages.ini", "DefaultLanguage=\"Deutsch\"\r\nLanguageName=\"Deutsch\"\r\nLanguageFile=\"Demo_DE.ini\"\r\n");
                // The external editor is set through the options dialog, the same way a user would
                // set it.
                Options(tDriver, f => Get<TextBox>(f, "EdtExternalEditor").Text = sScript, "BtnOK");
                tDriver.OpenIndex(sIndex);
                tDriver.Select("Deutsch");
                tDriver.Click("BtnEdit");

                tDriver.Click("MenEditExternal");
                // The editor runs on its own, so the test waits up to ten seconds for the record
                // file, running UI work in between.
                DateTime tEnd = DateTime.Now.AddSeconds(10);
                while (!File.Exists(sRecord) && DateTime.Now < tEnd)
                {
                    FormDriver.Pump(50);
                }
                // Exactly one argument is recorded, the full path including its space. The path
                // must therefore reach the editor quoted as a single argument.
                Assert.Equal(sFile + "|", File.ReadAllText(sRecord));
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void SendBrowsesWithoutIndexAsksForATranslationThenShowsBothFiles()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                string sIndex = tDriver.WriteDemoIndex();
                // Send with no index opened acts like Browse: it asks for an index file and loads
                // its three translations.
                tDriver.AnswerFile(sIndex);
                tDriver.Click("BtnSend");
                Assert.True(tDriver.AllAnswered);
                Assert.Equal(3, tDriver.Find<ListView>("LisTranslations").Items.Count);

                // With an index loaded but no translation selected, Send only shows this message.
                List<string> slText = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("MenSend");
                Assert.Equal(new[] { "Please select a translation" }, slText);

                tDriver.OpenIndex(sIndex);
                tDriver.Select("Deutsch");
                tDriver.Click("BtnEdit");
                string[] saFiles = null;
                // The send dialog shows the translation file and the index file. BtnSendManually
                // closes it.
                tDriver.Answer<FrmSend>(f =>
                {
                    saFiles = new[] { Get<Label>(f, "LblFileOne").Text, Get<Label>(f, "LblFileTwo").Text };
                    Get<Button>(f, "BtnSendManually").PerformClick();
                });
                tDriver.Click("BtnSend");
                Assert.Equal(new[] { tDriver.m_sFolder + "Demo/Demo_DE.ini", sIndex }, saFiles);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void HelpShowsUsageAndInfoAndLicenseAndChangesFollowTheirFiles()
        {
            string sLicense = Path.Combine(s_sBin, ClassOptions.TRANSKIT_LICENSE_FILE);
            string sReadMe = Path.Combine(s_sBin, ClassOptions.TRANSKIT_README_FILE);
            // The license and readme files are created beside the program only for this test and
            // are always deleted in finally. Their presence or absence at start decides whether
            // the two menu items are available.
            try
            {
                File.WriteAllText(sLicense, "License");
                File.WriteAllText(sReadMe, "Changes");
                using (FormDriver tDriver = new FormDriver())
                {
                    FrmTranskit tMain = tDriver.Start();
                    Assert.True(FormDriver.Menu(tMain, "MenLicense").Available);
                    Assert.True(FormDriver.Menu(tMain, "MenReadMe").Available);

                    string sHelp = null;
                    int iLinks = 0;
                    tDriver.Answer<FrmHelp>(f =>
                    {
                        sHelp = Get<TextBox>(f, "EdtHelp").Text;
                        Get<Button>(f, "BtnOK").PerformClick();
                    });
                    tDriver.Click("MenUsage");
                    tDriver.Answer<FrmInfo>(f =>
                    {
                        iLinks = Get<Panel>(f, "PnlTranslations").Controls.OfType<LinkLabel>().Count();
                        Get<Button>(f, "BtnOK").PerformClick();
                    });
                    tDriver.Click("MenInfo");
                    Assert.StartsWith("1. Introduction", sHelp);
                    // The info dialog's translations panel is expected to hold 13 links.
                    Assert.Equal(13, iLinks);
                    tDriver.AssertAllAnswered();
                }

                // With both files gone, a fresh start must hide the license and readme menu items.
                File.Delete(sLicense);
                File.Delete(sReadMe);
                using (FormDriver tDriver = new FormDriver())
                {
                    FrmTranskit tMain = tDriver.Start();
                    Assert.False(FormDriver.Menu(tMain, "MenLicense").Available);
                    Assert.False(FormDriver.Menu(tMain, "MenReadMe").Available);
                }
            }
            finally
            {
                File.Delete(sLicense);
                File.Delete(sReadMe);
            }
        }

        [Fact]
        public void EditTranslationIniLoadsTheIndexInItsCharsetAndSavesItBack()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                tDriver.Write("Demo/Demo_FR.ini", "Hello=\"Bonjour\"\r\n");
                string sIndex = tDriver.Write("Demo/Languages.ini", "DefaultLanguage=\"Français\"\r\n"
                    + "LanguageName=\"Français\"\r\nLanguageFile=\"Demo_FR.ini\"\r\n", s_tAnsi);
                // The index editor is reached from the tools menu, which is hidden until tools are
                // enabled.
                tDriver.EnableTools();
                tDriver.OpenIndex(sIndex);
                Assert.Equal("windows-1252", tDriver.Find<ComboBox>("CbbIniCharset").Text, true);

                string sShown = null;
                tDriver.Answer<FrmEditor>(f =>
                {
                    TextBox tMemo = Get<TextBox>(f, "MemEditor");
                    sShown = tMemo.Text;
                    tMemo.Text = sShown.Replace("Français", "Español");
                    Get<Button>(f, "BtnSave").PerformClick();
                    Get<Button>(f, "BtnClose").PerformClick();
                });
                tDriver.Click("MenEditTranslationIni");
                Assert.Contains("LanguageName=\"Français\"", sShown);
                Assert.Equal(sShown.Replace("Français", "Español"), File.ReadAllText(sIndex, s_tAnsi));
                // ñ as the one byte of windows-1252, no BOM
                byte[] baFile = File.ReadAllBytes(sIndex);
                // Español occurs twice, as DefaultLanguage and as LanguageName, so ñ appears as
                // the single byte 0xF1 twice.
                Assert.Equal(2, baFile.Count(b => b == 0xF1));
                Assert.Equal((byte)'D', baFile[0]);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void PropertiesOfTheEditedFileShowItsDataAndMd5AndCopyThem()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                string sIndex = tDriver.WriteDemoIndex();
                tDriver.EnableTools();
                tDriver.OpenIndex(sIndex);

                string[] saFields = null;
                string sClipboard = null;
                // the properties dialog opens from the editor's message loop, not inside the answer
                tDriver.Answer<FrmEditor>(f => f.BeginInvoke(new Action(() =>
                {
                    Get<Button>(f, "BtnProperties").PerformClick();
                    Get<Button>(f, "BtnClose").PerformClick();
                })));
                // This answer serves the properties dialog that the editor's delayed click opens.
                tDriver.Answer<FrmProperties>(f =>
                {
                    // MD5 is chosen so the hash field can be compared with a hash computed here.
                    Get<ComboBox>(f, "CbbHash").SelectedItem = "MD5";
                    saFields = new[] { "EdtFileName", "EdtPath", "EdtType", "EdtSize", "EdtDate", "EdtHash" }
                        .Select(s => Get<TextBox>(f, s).Text).ToArray();
                    Get<Button>(f, "BtnCopy").PerformClick();
                    sClipboard = Clipboard.GetText();
                    Get<Button>(f, "BtnOK").PerformClick();
                });
                tDriver.Click("MenEditTranslationIni");
                tDriver.AssertAllAnswered();

                byte[] baFile = File.ReadAllBytes(sIndex);
                string sMd5 = BitConverter.ToString(MD5.Create().ComputeHash(baFile)).Replace("-", "");
                // KB uses integer division, so a 150-byte file shows as 0 KB (150 bytes).
                string sSize = (baFile.Length / 1024) + " KB (" + baFile.Length + " bytes)";
                string sDate = File.GetLastWriteTime(sIndex).ToString("yyyy-MM-dd HH:mm:ss");
                // Compared case-insensitively, so the hex digits of the hash match whichever
                // letter case the dialog uses.
                Assert.Equal(new[] { "Languages.ini", sIndex, ".ini", sSize, sDate, sMd5 }, saFields, StringComparer.OrdinalIgnoreCase);
                // The copied text is one labelled line per field, joined by CRLF, with the hash
                // labelled MD5.
                Assert.Equal("Filename: Languages.ini\r\nPath: " + sIndex + "\r\nType: .ini\r\nSize: " + sSize
                    + "\r\nDate: " + sDate + "\r\nMD5: " + saFields[5], sClipboard);
            }
        }
    }
}

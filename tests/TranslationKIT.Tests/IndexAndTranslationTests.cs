/*
 * Tests that drive the main window through a FormDriver to open translation index files, list
 * their languages and edit, save and reload translation files in the chosen charset, with prompts
 * for missing files and unsaved edits. Each test starts a driver and then sets up the answers to
 * file pickers, message boxes and dialogs before the click that opens them. It then checks the
 * translation list, the window title, the charset combos and the bytes on disk. AssertAllAnswered
 * at the end confirms that every prepared answer was used, so a prompt that never appears also
 * fails the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TranslationKIT.Tests
{
    public class IndexAndTranslationTests
    {
        /// <summary>
        /// Writes and reads fixtures as windows-1252, where each letter such as Ö or ü takes one
        /// byte. This lets the tests tell that charset apart from UTF-8 on disk.
        /// </summary>
        private static readonly Encoding s_tWin1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Opens the demo index, selects the row whose language name is sName and clicks Edit. It
        /// returns the translation editor, which then holds that language's file. The index must be
        /// open before Select can find the row.
        /// </summary>
        private static TextBox OpenAndEdit(FormDriver tDriver, string sName)
        {
            tDriver.OpenIndex(tDriver.WriteDemoIndex());
            tDriver.Select(sName);
            tDriver.Click("BtnEdit");
            return tDriver.Find<TextBox>("MemTranslation");
        }

        /// <summary>
        /// Inserts the text at the start of the editor through the selection, the way typing would.
        /// Typing X in front of Hello="Hallo" therefore gives XHello="Hallo", the form the
        /// saved-file checks expect.
        /// </summary>
        private static void Type(TextBox tEditor, string sText)
        {
            tEditor.SelectionStart = 0;
            tEditor.SelectedText = sText;
        }

        /// <summary>
        /// Returns one column of the translation list in row order: column 0 holds the language
        /// names and column 1 the full path of each translation file.
        /// </summary>
        private static string[] Column(FormDriver tDriver, int iColumn)
        {
            return tDriver.Find<ListView>("LisTranslations").Items.Cast<ListViewItem>().Select(i => i.SubItems[iColumn].Text).ToArray();
        }

        [Fact]
        public void OpenIndexByBrowseMenuComboAndReloadListsItsTranslations()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                // The demo index lists English, Deutsch and Francais with Deutsch as default. It
                // is read as windows-1252, as the charset check below shows.
                string sDemo = tDriver.WriteDemoIndex();
                // This second index is written as UTF-8 with a BOM, so auto-detect has something
                // to switch to.
                string sOther = tDriver.Write("Other/Languages.ini", "DefaultLanguage=\"Français\"\r\n"
                    + "LanguageName=\"English\"\r\nLanguageFile=\"Other_EN.ini\"\r\n"
                    + "LanguageName=\"Français\"\r\nLanguageFile=\"Other_FR.ini\"\r\n", new UTF8Encoding(true));
                ComboBox tIniCharset = tDriver.Find<ComboBox>("CbbIniCharset");
                ComboBox tDefault = tDriver.Find<ComboBox>("CbbDefaultLanguage");

                // The file answer is queued first, because the Browse click opens the picker and
                // takes the answer from the queue.
                tDriver.AnswerFile(sDemo);
                tDriver.Click("BtnSelectInitFile");
                // The translation paths in column 1 come out resolved against the folder of the
                // index they were listed in.
                string sFolder = tDriver.m_sFolder + "Demo" + Path.DirectorySeparatorChar;
                Assert.Equal(new[] { "English", "Deutsch", "Francais" }, Column(tDriver, 0));
                Assert.Equal(new[] { sFolder + "Demo_EN.ini", sFolder + "Demo_DE.ini", sFolder + "Demo_FR.ini" }, Column(tDriver, 1));
                Assert.Equal("Deutsch", tDefault.SelectedItem);
                Assert.Equal("Translation KIT - [Demo]", tDriver.m_tMain.Text);
                // Compared case-insensitively, since only the charset name matters here and not
                // how it is spelled.
                Assert.Equal("windows-1252", tIniCharset.Text, StringComparer.OrdinalIgnoreCase);

                // File > Open of a UTF-8 index with BOM: auto-detect switches the charset
                tDriver.AnswerFile(sOther);
                tDriver.Click("MenOpen");
                Assert.Equal(new[] { "English", "Français" }, Column(tDriver, 0));
                Assert.Equal("Français", tDefault.SelectedItem);
                Assert.Equal("Translation KIT - [Other]", tDriver.m_tMain.Text);
                Assert.Equal("utf-8", tIniCharset.Text);

                // picking the first index again in the combo loads it
                ComboBox tInitFile = tDriver.Find<ComboBox>("CbbInitFile");
                // Item 1 is expected to be the Demo index here, because Other, opened after it,
                // holds item 0. Selecting it alone, with no button, must load the index.
                tInitFile.SelectedIndex = 1;
                // Runs pending UI work for a short while, so the selection change has been handled
                // before the list is checked.
                FormDriver.Pump(20);
                Assert.Equal(3, Column(tDriver, 0).Length);
                Assert.Equal("Translation KIT - [Demo]", tDriver.m_tMain.Text);
                Assert.Equal("windows-1252", tIniCharset.Text, StringComparer.OrdinalIgnoreCase);

                // Reload reads the file on disk again
                File.WriteAllText(sDemo, "DefaultLanguage=\"English\"\r\nLanguageName=\"English\"\r\nLanguageFile=\"Demo_EN.ini\"\r\n");
                tDriver.Click("BtnReload");
                Assert.Equal(new[] { sFolder + "Demo_EN.ini" }, Column(tDriver, 1));
                Assert.Equal("English", tDefault.SelectedItem);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void OpeningNoIndexShowsTheErrorAndForcesTheCharset()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                ComboBox tIniCharset = tDriver.Find<ComboBox>("CbbIniCharset");
                CheckBox tAuto = tDriver.Find<CheckBox>("ChkIniCharsetAuto");
                string sText = tDriver.Write("Notes/ReadMe.txt", "just some text\r\nwithout entries\r\n");
                string sGone = tDriver.Write("Gone/Languages.ini", "DefaultLanguage=\"English\"\r\n"
                    + "LanguageName=\"English\"\r\nLanguageFile=\"Gone_EN.ini\"\r\n", new UTF8Encoding(true));

                // Shared checks for both failures: exactly one message naming the file, the index
                // charset forced back to windows-1252 with auto-detect off, an empty list and the
                // bare title.
                Action<string, List<string>> tAssertError = (sFile, slMessage) =>
                {
                    Assert.Contains("'" + sFile + "' seems to be no vaild translation file", slMessage.Single());
                    Assert.Equal("windows-1252", tIniCharset.Text, StringComparer.OrdinalIgnoreCase);
                    Assert.False(tAuto.Checked);
                    Assert.Empty(Column(tDriver, 0));
                    Assert.Equal("Translation KIT", tDriver.m_tMain.Text);
                };

                // a text file without entries, picked with Browse
                tIniCharset.Text = "utf-8";
                tDriver.AnswerFile(sText);
                List<string> slText = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("BtnSelectInitFile");
                tAssertError(sText, slText);

                // an index whose path is missing when it is reloaded
                tAuto.Checked = true;
                tDriver.OpenIndex(sGone);
                Assert.Equal("utf-8", tIniCharset.Text);
                // The index is deleted after a successful open, so only Reload meets the missing
                // file.
                File.Delete(sGone);
                List<string> slGone = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("BtnReload");
                tAssertError(sGone, slGone);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void AutoDetectReadsAWindows1252IndexAfterAUtf8OneAndSavesItUngarbled()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                string sUtf8 = tDriver.Write("Other/Languages.ini", "DefaultLanguage=\"English\"\r\n"
                    + "LanguageName=\"English\"\r\nLanguageFile=\"Other_EN.ini\"\r\n", new UTF8Encoding(true));
                string sIndex = tDriver.Write("Wien/Languages.ini", "DefaultLanguage=\"Deutsch (Österreich)\"\r\n"
                    + "LanguageName=\"English\"\r\nLanguageFile=\"Wien_EN.ini\"\r\n"
                    + "LanguageName=\"Deutsch (Österreich)\"\r\nLanguageFile=\"Wien_AT.ini\"\r\n", s_tWin1252);

                // Opening the UTF-8 index first leaves utf-8 in the combo. Auto-detect must then
                // move away from it for the windows-1252 index, or Ö would be garbled.
                tDriver.OpenIndex(sUtf8);
                Assert.Equal("utf-8", tDriver.Find<ComboBox>("CbbIniCharset").Text);
                tDriver.OpenIndex(sIndex);
                Assert.Equal(new[] { "English", "Deutsch (Österreich)" }, Column(tDriver, 0));
                Assert.Equal("Deutsch (Österreich)", tDriver.Find<ComboBox>("CbbDefaultLanguage").SelectedItem);

                // Setting the default language rewrites the index file. The byte checks below show
                // which charset was used for that write.
                tDriver.Click("BtnDefaultLanguage");
                byte[] baFile = File.ReadAllBytes(sIndex);
                Assert.Contains("LanguageName=\"Deutsch (Österreich)\"\r\nLanguageFile=\"Wien_AT.ini\"", s_tWin1252.GetString(baFile));
                Assert.Contains("DefaultLanguage=\"Deutsch (Österreich)\"", s_tWin1252.GetString(baFile));
                // 0xC3 is the UTF-8 lead byte for Ö and the other Latin-1 letters. Its absence
                // shows that the index was not written back as UTF-8.
                Assert.DoesNotContain((byte)0xC3, baFile);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void EditByButtonMenuAndPopupShowsTheFileInTheChosenCharset()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                tDriver.OpenIndex(tDriver.WriteDemoIndex());
                // The German file is windows-1252 and the English one UTF-8 without a BOM, so each
                // reads correctly only in its own charset.
                tDriver.Write("Demo/Demo_DE.ini", "Bye=\"Tschüss\"\r\n", s_tWin1252);
                tDriver.Write("Demo/Demo_EN.ini", "Coffee=\"Café\"\r\n", new UTF8Encoding(false));
                TextBox tEditor = tDriver.Find<TextBox>("MemTranslation");
                // The editor stays read-only until a translation file has been opened.
                Assert.True(tEditor.ReadOnly);

                tDriver.Select("Deutsch");
                tDriver.Click("BtnEdit");
                // The default charset decodes the single 1252 byte for ü correctly.
                Assert.Equal("Bye=\"Tschüss\"\r\n", tEditor.Text);
                Assert.False(tEditor.ReadOnly);
                Assert.Equal("Translation KIT - [Demo] - Demo_DE.ini", tDriver.m_tMain.Text);

                tDriver.Select("Francais");
                tDriver.Click("MenEditTranslation");
                // This text is the French file that WriteDemoIndex created.
                Assert.Equal("Hello=\"Bonjour\"\r\n", tEditor.Text);
                Assert.EndsWith(" - Demo_FR.ini", tDriver.m_tMain.Text);

                // The charset is applied when the file is loaded, so it is set before PopEdit
                // opens the UTF-8 English file to show Café intact.
                tDriver.Find<ComboBox>("CbbCharset").Text = "utf-8";
                tDriver.Select("English");
                tDriver.Click("PopEdit");
                Assert.Equal("Coffee=\"Café\"\r\n", tEditor.Text);
                Assert.EndsWith(" - Demo_EN.ini", tDriver.m_tMain.Text);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void EditOfAMissingFileAsksAndYesRemovesTheEntryFromListAndIndex()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                string sIndex = tDriver.WriteDemoIndex();
                // The French file is deleted before the index opens, yet all three rows appear.
                // Opening the index lists its entries without checking that the files exist.
                File.Delete(tDriver.m_sFolder + "Demo/Demo_FR.ini");
                tDriver.OpenIndex(sIndex);
                tDriver.Select("Francais");

                // Answering No keeps the entry, so the row count stays at three.
                List<string> slNo = tDriver.AnswerMessage("BtnNo");
                tDriver.Click("BtnEdit");
                Assert.Contains("does not exist", slNo.Single());
                Assert.Contains("Francais", slNo.Single());
                Assert.Equal(3, Column(tDriver, 0).Length);

                // Answering Yes drops the row and rewrites the index. Only the Deutsch and English
                // entries remain, and Deutsch stays the default.
                List<string> slYes = tDriver.AnswerMessage("BtnYes");
                tDriver.Click("BtnEdit");
                Assert.Single(slYes);
                Assert.Equal(new[] { "English", "Deutsch" }, Column(tDriver, 0));
                string sOnDisk = File.ReadAllText(sIndex);
                Assert.DoesNotContain("Francais", sOnDisk);
                Assert.DoesNotContain("Demo_FR.ini", sOnDisk);
                Assert.Contains("DefaultLanguage=\"Deutsch\"", sOnDisk);
                Assert.Contains("LanguageFile=\"Demo_DE.ini\"", sOnDisk);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void SaveByButtonAndMenuWritesInTheCharsetOfTheCombo()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                TextBox tEditor = OpenAndEdit(tDriver, "Deutsch");
                ComboBox tCharset = tDriver.Find<ComboBox>("CbbCharset");
                string sFile = tDriver.m_sFolder + "Demo/Demo_DE.ini";

                // In windows-1252 the Ä typed at the start becomes the single byte 0xC4, followed
                // by the H of Hello.
                tCharset.Text = "windows-1252";
                Type(tEditor, "Ä");
                tDriver.Click("BtnSave");
                Assert.Equal(new byte[] { 0xC4, (byte)'H' }, File.ReadAllBytes(sFile).Take(2));

                // The text is now ÖÄHello… In utf-8 it is saved with the BOM EF BB BF, then Ö as
                // C3 96 and Ä as C3 84.
                tCharset.Text = "utf-8";
                Type(tEditor, "Ö");
                tDriver.Click("MenSave");
                Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, 0xC3, 0x96, 0xC3, 0x84 }, File.ReadAllBytes(sFile).Take(7));

                // saved: closing asks nothing
                tDriver.Close();
                Assert.True(tDriver.m_tMain.IsDisposed);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void UnsavedEditsAskYesNoCancelOnSwitchWizardAndClose()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                TextBox tEditor = OpenAndEdit(tDriver, "Deutsch");
                string sGerman = tDriver.m_sFolder + "Demo/Demo_DE.ini";
                string sFrench = tDriver.m_sFolder + "Demo/Demo_FR.ini";

                // Yes on switching file: saved, then the other file opens
                Type(tEditor, "X");
                // Yes saves the German file with the X in front before the French file replaces it
                // in the editor.
                List<string> slYes = tDriver.AnswerMessage("BtnYes");
                tDriver.Select("Francais");
                tDriver.Click("BtnEdit");
                Assert.Contains("Do you want to save", slYes.Single());
                Assert.Equal("XHello=\"Hallo\"\r\nBye=\"Tschuess\"\r\n", File.ReadAllText(sGerman));
                Assert.Equal("Hello=\"Bonjour\"\r\n", tEditor.Text);

                // No on the wizard: dropped, the wizard opens
                Type(tEditor, "Y");
                // No throws away the Y edit and lets the wizard open; the wizard is then
                // cancelled.
                tDriver.AnswerMessage("BtnNo");
                tDriver.Answer<FrmWizard>("BtnCancel");
                tDriver.Click("BtnWizard");
                // Both prepared answers must have been used: the save prompt and the wizard.
                Assert.True(tDriver.AllAnswered);
                // The French file on disk still lacks the Y, so No wrote nothing.
                Assert.Equal("Hello=\"Bonjour\"\r\n", File.ReadAllText(sFrench));

                // Cancel on closing: the window stays with the edits, nothing written
                tDriver.AnswerMessage("BtnCancel");
                tDriver.Close();
                Assert.False(tDriver.m_tMain.IsDisposed);
                Assert.Equal("YHello=\"Bonjour\"\r\n", tEditor.Text);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void ReloadTranslationBringsBackTheFileText()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                TextBox tEditor = OpenAndEdit(tDriver, "Deutsch");
                string sFile = tDriver.m_sFolder + "Demo/Demo_DE.ini";
                // The file changes on disk behind the editor, so reloading must show Servus.
                File.WriteAllText(sFile, "Hello=\"Servus\"\r\n");

                Type(tEditor, "X");
                // No discards the X, and the file on disk keeps its new text.
                tDriver.AnswerMessage("BtnNo");
                tDriver.Click("BtnReloadTranslation");
                Assert.Equal("Hello=\"Servus\"\r\n", tEditor.Text);
                Assert.Equal("Hello=\"Servus\"\r\n", File.ReadAllText(sFile));
                Assert.False(tEditor.ReadOnly);

                // the reloaded text counts as unchanged: no prompt on the next reload
                tDriver.Click("BtnReloadTranslation");
                tDriver.AssertAllAnswered();

                // reloading the index empties the editor, which Save then writes nowhere
                tDriver.Click("BtnReload");
                tDriver.AnswerMessage("BtnOK");
                tDriver.Click("BtnSave");
                tDriver.AssertAllAnswered();
                Assert.Equal("Hello=\"Servus\"\r\n", File.ReadAllText(sFile));
            }
        }

        [Fact]
        public void UndoAfterLoadingStopsAtTheLoadedText()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                // English is loaded first and Deutsch second, so undo has earlier text it could
                // wrongly go back to.
                TextBox tEditor = OpenAndEdit(tDriver, "English");
                tDriver.Select("Deutsch");
                tDriver.Click("BtnEdit");
                string sLoaded = tEditor.Text;
                Assert.Equal("Hello=\"Hallo\"\r\nBye=\"Tschuess\"\r\n", sLoaded);

                Type(tEditor, "X");
                // Lets pending UI work run after typing, before the undo clicks.
                FormDriver.Pump(500);
                // Two undos: the first removes the X, and the second must not go past the Deutsch
                // text that was loaded.
                tDriver.Click("MenUndo");
                tDriver.Click("MenUndo");
                Assert.Equal(sLoaded, tEditor.Text);
                tDriver.AssertAllAnswered();
            }
        }
    }
}

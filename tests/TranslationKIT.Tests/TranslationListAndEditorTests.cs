/*
 * Drives the main form through FormDriver against a demo index of three translations (English,
 * Deutsch, Francais) and checks the translation list, the index file, the files on disk and the
 * editor text. Each test starts a fresh driver in a using block and opens the demo through
 * OpenDemo. Dialog and message answers are always set up before the click that shows the dialog.
 * At the end, AssertAllAnswered or an empty m_slUnanswered shows that no answer or message was
 * left over. The three text constants are the file contents the editor is expected to show.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TranslationKIT.Tests
{
    public class TranslationListAndEditorTests
    {
        /// <summary>
        /// The English text is two quoted entries with CRLF line ends; the find test relies on the
        /// second Hello starting at offset 7.
        /// </summary>
        private const string EN_TEXT = "Hello=\"Hello\"\r\nBye=\"Bye\"\r\n";
        private const string DE_TEXT = "Hello=\"Hallo\"\r\nBye=\"Tschuess\"\r\n";
        /// <summary>
        /// French holds only the Hello key, so the editing test can trace every case change across
        /// the whole file.
        /// </summary>
        private const string FR_TEXT = "Hello=\"Bonjour\"\r\n";

        /// <summary>
        /// Starts the program and opens the demo index by picking it in the file combo (Mono's file
        /// dialog may stop on a stale last folder); returns the translation list.
        /// </summary>
        private static ListView OpenDemo(FormDriver tDriver, out string sIndex)
        {
            tDriver.Start();
            sIndex = tDriver.WriteDemoIndex();
            // The index goes into the combo's items and is selected there instead of being browsed
            // to. Pump(20) gives the selection's handling time to load the list before it is
            // counted.
            ComboBox tFiles = tDriver.Find<ComboBox>("CbbInitFile");
            tFiles.Items.Add(sIndex);
            tFiles.SelectedItem = sIndex;
            FormDriver.Pump(20);
            ListView tList = tDriver.Find<ListView>("LisTranslations");
            // Three rows, one per language of the demo index; every test starts from this count.
            Assert.Equal(3, tList.Items.Count);
            return tList;
        }

        /// <summary>
        /// Fills in the add-language dialog's name and suffix and presses OK. When slNewFile is
        /// given, it first records the path the dialog itself put in EdtNewFile, so a test can
        /// check the proposed name: suffix IT beside Demo_DE.ini gives Demo/Demo_IT.ini.
        /// </summary>
        private static void AnswerAdd(FormDriver tDriver, string sName, string sSuffix, List<string> slNewFile = null)
        {
            tDriver.Answer<FrmAddLanguage>(f =>
            {
                FormDriver.Find<TextBox>(f, "EdtLanguageName").Text = sName;
                FormDriver.Find<TextBox>(f, "EdtSuffix").Text = sSuffix;
                if (slNewFile != null)
                {
                    slNewFile.Add(FormDriver.Find<TextBox>(f, "EdtNewFile").Text);
                }
                FormDriver.Find<Button>(f, "BtnOK").PerformClick();
            });
        }

        /// <summary>
        /// Clicks an editing command, waits for the editor's undo timer and checks the text.
        /// </summary>
        private static void Edit(FormDriver tDriver, string sItem, string sExpected)
        {
            tDriver.Click(sItem);
            FormDriver.Pump(500);
            Assert.Equal(sExpected, tDriver.Find<TextBox>("MemTranslation").Text);
        }

        /// <summary>
        /// Assert.Single fails on no open dialog as well as on two, so the tests use it to show
        /// that reopening does not stack dialogs.
        /// </summary>
        private static FrmFindReplace FindDialog()
        {
            List<FrmFindReplace> tlDialogs = Application.OpenForms.OfType<FrmFindReplace>().ToList();
            Assert.Single(tlDialogs);
            return tlDialogs[0];
        }

        [Fact]
        public void AddCopiesTheMasterListsAndOpensItAndMakesItTheDefault()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                // The new file goes into the demo folder, named with the IT suffix in place of the
                // copied file's suffix.
                string sNew = tDriver.m_sFolder + "Demo/Demo_IT.ini";
                List<string> slNewFile = new List<string>();
                // The selected row decides which file is copied. Here that is Deutsch, so the new
                // file must equal Demo_DE.ini byte for byte, and the editor opens it showing
                // DE_TEXT.
                tDriver.Select("Deutsch");
                AnswerAdd(tDriver, "Italiano", "IT", slNewFile);
                tDriver.Click("BtnAdd");

                tDriver.AssertAllAnswered();
                Assert.Equal(new[] { sNew }, slNewFile);
                Assert.Equal(File.ReadAllBytes(tDriver.m_sFolder + "Demo/Demo_DE.ini"), File.ReadAllBytes(sNew));
                Assert.Equal(new[] { "Italiano", sNew }, tList.Items[3].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
                TextBox tMemo = tDriver.Find<TextBox>("MemTranslation");
                Assert.Equal(DE_TEXT, tMemo.Text);
                Assert.False(tMemo.ReadOnly);
                string sText = File.ReadAllText(sIndex);
                // The index is rewritten with the new language as default on its first line, and
                // the other entries, such as Francais, stay.
                Assert.StartsWith("DefaultLanguage=\"Italiano\"\r\n", sText);
                Assert.Contains("LanguageName=\"Italiano\"\r\nLanguageFile=\"Demo_IT.ini\"", sText);
                Assert.Contains("LanguageName=\"Francais\"\r\nLanguageFile=\"Demo_FR.ini\"", sText);
            }
        }

        [Fact]
        public void AddWithAnEmptyFieldFailsAndAnExistingNameOrSuffixOffersToOpenIt()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                // Kept to show at the end that none of the three failed or declined adds touched
                // the index.
                string sIndexText = File.ReadAllText(sIndex);
                TextBox tMemo = tDriver.Find<TextBox>("MemTranslation");
                tDriver.Select("Francais");

                // empty suffix: the failed message, nothing written
                AnswerAdd(tDriver, "Italiano", "");
                List<string> slFailed = tDriver.AnswerMessage("BtnOK");
                // The three cases use MenAddTranslation, BtnAdd and PopAdd, so each way into the
                // add command is covered once.
                tDriver.Click("MenAddTranslation");
                Assert.Equal(new[] { "Saving failed!" }, slFailed);
                Assert.Equal(3, tList.Items.Count);
                // Only the three demo files match Demo_*, so nothing was written for the empty
                // suffix.
                Assert.Equal(3, Directory.GetFiles(tDriver.m_sFolder + "Demo", "Demo_*").Length);

                // an existing suffix, No: nothing added, nothing opened
                AnswerAdd(tDriver, "Inglese", "EN");
                List<string> slNo = tDriver.AnswerMessage("BtnNo");
                tDriver.Click("BtnAdd");
                Assert.Contains("already exists", slNo.Single());
                // Selecting a row does not load it, so after No the editor is still empty.
                Assert.Equal("", tMemo.Text);

                // an existing name, Yes: that translation opens in the editor
                tDriver.Select("Francais");
                // Deutsch is an existing name with a new suffix XX, so the name alone raises the
                // question. Yes opens Demo_DE.ini instead of creating Demo_XX.ini.
                AnswerAdd(tDriver, "Deutsch", "XX");
                List<string> slYes = tDriver.AnswerMessage("BtnYes");
                tDriver.Click("PopAdd");
                Assert.Contains("already exists", slYes.Single());
                Assert.Equal(DE_TEXT, tMemo.Text);
                Assert.False(tMemo.ReadOnly);

                tDriver.AssertAllAnswered();
                Assert.Equal(3, tList.Items.Count);
                Assert.Equal(sIndexText, File.ReadAllText(sIndex));
                Assert.False(File.Exists(tDriver.m_sFolder + "Demo/Demo_XX.ini"));
            }
        }

        [Fact]
        public void DeleteConfirmedRemovesTheFileTheEntryAndTheIndexEntry()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                tDriver.Select("Francais");
                // BtnEdit first loads Francais into the editor, so the delete has to clear an open
                // translation.
                tDriver.Click("BtnEdit");
                List<string> slTexts = tDriver.AnswerMessage("BtnYes");
                tDriver.Click("BtnDelete");
                // the emptied editor is no translation to save any more
                List<string> slSave = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("BtnSave");

                tDriver.AssertAllAnswered();
                Assert.Equal(new[] { "Sure to delete?" }, slTexts);
                Assert.Single(slSave);
                Assert.False(File.Exists(tDriver.m_sFolder + "Demo/Demo_FR.ini"));
                Assert.Equal(new[] { "English", "Deutsch" }, tList.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The remaining entries keep their order and Deutsch stays the default; only the
                // French entry is dropped.
                Assert.Equal("DefaultLanguage=\"Deutsch\"\r\n"
                    + "LanguageName=\"English\"\r\nLanguageFile=\"Demo_EN.ini\"\r\n"
                    + "LanguageName=\"Deutsch\"\r\nLanguageFile=\"Demo_DE.ini\"\r\n", File.ReadAllText(sIndex));
            }
        }

        [Fact]
        public void DeleteRefusesEnglishAndDeutschAndNoKeepsEverything()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                string sIndexText = File.ReadAllText(sIndex);
                // MenDeleteTranslation and PopDelete are refused for English and Deutsch, with one
                // OK message each. BtnDelete on Francais is then declined with No.
                tDriver.Select("English");
                List<string> slEnglish = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("MenDeleteTranslation");
                tDriver.Select("Deutsch");
                List<string> slDeutsch = tDriver.AnswerMessage("BtnOK");
                tDriver.Click("PopDelete");
                tDriver.Select("Francais");
                List<string> slNo = tDriver.AnswerMessage("BtnNo");
                tDriver.Click("BtnDelete");

                tDriver.AssertAllAnswered();
                Assert.Contains("not allowed", slEnglish.Single());
                Assert.Contains("not allowed", slDeutsch.Single());
                Assert.Equal(new[] { "Sure to delete?" }, slNo);
                Assert.Equal(3, tList.Items.Count);
                Assert.Equal(3, Directory.GetFiles(tDriver.m_sFolder + "Demo", "Demo_*").Length);
                Assert.Equal(sIndexText, File.ReadAllText(sIndex));
            }
        }

        [Fact]
        public void SaveDefaultLanguageRewritesTheIndex()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                OpenDemo(tDriver, out sIndex);
                ComboBox tDefault = tDriver.Find<ComboBox>("CbbDefaultLanguage");
                // The demo index names Deutsch as default, and the combo shows it on opening.
                Assert.Equal("Deutsch", tDefault.Text);
                tDefault.SelectedItem = "Francais";
                // No message is expected. Only the first line of the index changes, and the three
                // entries keep their order.
                tDriver.Click("BtnDefaultLanguage");

                Assert.Empty(tDriver.m_slUnanswered);
                Assert.Equal("DefaultLanguage=\"Francais\"\r\n"
                    + "LanguageName=\"English\"\r\nLanguageFile=\"Demo_EN.ini\"\r\n"
                    + "LanguageName=\"Deutsch\"\r\nLanguageFile=\"Demo_DE.ini\"\r\n"
                    + "LanguageName=\"Francais\"\r\nLanguageFile=\"Demo_FR.ini\"\r\n", File.ReadAllText(sIndex));
            }
        }

        [Fact]
        public void EditingCommandsOfMenuAndPopupChangeTheTextAndUndoRedoStepThroughIt()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                TextBox tMemo = tDriver.Find<TextBox>("MemTranslation");
                // BtnEdit loads the selected file and makes the editor writable; the commands
                // below act on the memo's selection.
                tDriver.Select("Francais");
                tDriver.Click("BtnEdit");
                Assert.Equal(FR_TEXT, tMemo.Text);

                // the user works in the editor
                tMemo.Focus();

                // Menu and popup versions of each command are mixed, so both are covered on the
                // same text.
                tDriver.Click("MenSelectAll");
                Assert.Equal(FR_TEXT, tMemo.SelectedText);
                Edit(tDriver, "MenUppercase", "HELLO=\"BONJOUR\"\r\n");
                tDriver.Click("PopSelectAll");
                Edit(tDriver, "PopLowercase", "hello=\"bonjour\"\r\n");
                // Only the five characters of the first key are upper-cased: hello becomes HELLO,
                // and the quoted value stays lower case.
                tMemo.Select(0, 5);
                Edit(tDriver, "PopUppercase", "HELLO=\"bonjour\"\r\n");
                // Lower-casing the first two characters of HELLO gives heLLO, a state unlike every
                // earlier one, so each undo step can be told apart.
                tMemo.Select(0, 2);
                Edit(tDriver, "MenLowercase", "heLLO=\"bonjour\"\r\n");

                // undo and redo step through those states
                Edit(tDriver, "MenUndo", "HELLO=\"bonjour\"\r\n");
                Edit(tDriver, "PopUndo", "hello=\"bonjour\"\r\n");
                Edit(tDriver, "MenRedo", "HELLO=\"bonjour\"\r\n");
                Edit(tDriver, "PopRedo", "heLLO=\"bonjour\"\r\n");

                // cut, copy and paste through the clipboard
                tMemo.Select(7, 7);
                tDriver.Click("MenCopy");
                Assert.Equal("bonjour", Clipboard.GetText());
                tMemo.Select(0, 5);
                tDriver.Click("MenCut");
                Assert.Equal("heLLO", Clipboard.GetText());
                Assert.Equal("=\"bonjour\"\r\n", tMemo.Text);
                tDriver.Click("PopPaste");
                Assert.Equal("heLLO=\"bonjour\"\r\n", tMemo.Text);
                tMemo.Select(7, 7);
                tDriver.Click("PopCopy");
                tMemo.Select(0, 5);
                // The copied bonjour replaces the five selected characters heLLO, so the key
                // itself becomes bonjour.
                tDriver.Click("MenPaste");
                Assert.Equal("bonjour=\"bonjour\"\r\n", tMemo.Text);
                // Seven characters now cover the pasted bonjour key, so cutting leaves the line
                // starting with the equals sign.
                tMemo.Select(0, 7);
                tDriver.Click("PopCut");
                Assert.Equal("=\"bonjour\"\r\n", tMemo.Text);
                Assert.Equal("bonjour", Clipboard.GetText());

                // Ctrl+Z typed in the editor undoes as the menu does, one step a key; the quick
                // clipboard edits above made one undo step
                FormDriver.Pump(500);
                // The wait above closes the group of clipboard edits, so upper case becomes a step
                // of its own. The first Ctrl+Z undoes it, and the second returns to heLLO, the
                // text before the four clipboard edits.
                tDriver.Click("MenSelectAll");
                Edit(tDriver, "MenUppercase", "=\"BONJOUR\"\r\n");
                tMemo.Focus();
                tDriver.SendKeys("^z");
                Assert.Equal("=\"bonjour\"\r\n", tMemo.Text);
                tDriver.SendKeys("^z");
                Assert.Equal("heLLO=\"bonjour\"\r\n", tMemo.Text);
                Assert.Empty(tDriver.m_slUnanswered);
            }
        }

        [Fact]
        public void EditingCommandsChangeNothingWhileNoTranslationIsLoaded()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                OpenDemo(tDriver, out sIndex);
                TextBox tMemo = tDriver.Find<TextBox>("MemTranslation");
                // The clipboard is filled first, so any paste that reached the memo would show in
                // its text.
                Clipboard.SetText("pasted");
                foreach (string sItem in new[] { "MenPaste", "PopPaste", "MenSelectAll", "MenUppercase", "MenUndo", "PopRedo", "MenFind", "MenReplace" })
                {
                    tDriver.Click(sItem);
                    // Each command gets time for any dialog or timer it starts to show up before
                    // the checks.
                    FormDriver.Pump(100);
                }

                Assert.Empty(tDriver.m_slUnanswered);
                Assert.True(tMemo.ReadOnly);
                Assert.Equal("", tMemo.Text);
                Assert.Empty(Application.OpenForms.OfType<FrmFindReplace>());
            }
        }

        [Fact]
        public void FindFindNextReplaceAndReplaceAllWithHistoryAfterReopening()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                TextBox tMemo = tDriver.Find<TextBox>("MemTranslation");
                tDriver.Select("English");
                tDriver.Click("BtnEdit");
                Assert.Equal(EN_TEXT, tMemo.Text);
                // With the caret at 0, the first find selects the Hello key at 0, and FindNext
                // moves on to the quoted Hello at 7.
                tMemo.Select(0, 0);

                tDriver.Click("MenFind");
                FrmFindReplace tFind = FindDialog();
                FormDriver.Find<ComboBox>(tFind, "CbbFind").Text = "Hello";
                FormDriver.Find<Button>(tFind, "BtnFindNext").PerformClick();
                Assert.Equal(0, tMemo.SelectionStart);
                Assert.Equal("Hello", tMemo.SelectedText);
                tDriver.Click("MenFindNext");
                Assert.Equal(7, tMemo.SelectionStart);
                Assert.Equal("Hello", tMemo.SelectedText);
                // Clicking the item only runs its handler, so the F3 shortcut is checked on the
                // menu item itself.
                Assert.Equal(Keys.F3, FormDriver.Menu(tDriver.m_tMain, "MenFindNext").ShortcutKeys);

                FormDriver.Find<ComboBox>(tFind, "CbbReplace").Text = "Hallo";
                // Replace acts on the current selection, the Hello at 7, so only the value becomes
                // Hallo and the key at 0 stays.
                FormDriver.Find<Button>(tFind, "BtnReplace").PerformClick();
                Assert.Equal("Hello=\"Hallo\"\r\nBye=\"Bye\"\r\n", tMemo.Text);
                FormDriver.Find<ComboBox>(tFind, "CbbFind").Text = "Bye";
                FormDriver.Find<ComboBox>(tFind, "CbbReplace").Text = "Ciao";
                // Replace all changes both Bye occurrences, the key as well as the value.
                FormDriver.Find<Button>(tFind, "BtnReplaceAll").PerformClick();
                Assert.Equal("Hello=\"Hallo\"\r\nCiao=\"Ciao\"\r\n", tMemo.Text);

                // the history is offered again in a new dialog
                FormDriver.Find<Button>(tFind, "BtnClose").PerformClick();
                // The pump lets the closed dialog leave Application.OpenForms, so FindDialog sees
                // only the new one.
                FormDriver.Pump(50);
                tDriver.Click("MenReplace");
                Assert.NotSame(tFind, FindDialog());
                tFind = FindDialog();
                // Each history holds the strings used, newest first: Bye was searched after Hello,
                // and Ciao was used after Hallo.
                Assert.Equal(new[] { "Bye", "Hello" }, FormDriver.Find<ComboBox>(tFind, "CbbFind").Items.Cast<string>());
                Assert.Equal(new[] { "Ciao", "Hallo" }, FormDriver.Find<ComboBox>(tFind, "CbbReplace").Items.Cast<string>());
                Assert.Empty(tDriver.m_slUnanswered);
            }
        }

        [Fact]
        public void FindWithoutMatchShowsTheMessageAndOpeningTwiceLeavesOneDialog()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                string sIndex;
                ListView tList = OpenDemo(tDriver, out sIndex);
                TextBox tMemo = tDriver.Find<TextBox>("MemTranslation");
                tDriver.Select("English");
                tDriver.Click("BtnEdit");

                tDriver.Click("PopFind");
                // Opening it twice by PopFind and then by PopReplace still has to leave one
                // dialog, which FindDialog's single check proves.
                tDriver.Click("PopFind");
                tDriver.Click("PopReplace");
                FrmFindReplace tFind = FindDialog();
                FormDriver.Find<ComboBox>(tFind, "CbbFind").Text = "Adieu";
                List<string> slTexts = tDriver.AnswerMessage("BtnOK");
                // With no match, the message quotes the searched text and the memo stays as
                // loaded.
                FormDriver.Find<Button>(tFind, "BtnFindNext").PerformClick();

                tDriver.AssertAllAnswered();
                Assert.Equal(new[] { "Text not found: Adieu" }, slTexts);
                Assert.Equal(EN_TEXT, tMemo.Text);
            }
        }
    }
}

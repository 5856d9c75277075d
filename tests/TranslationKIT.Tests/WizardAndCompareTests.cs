/*
 * Tests the start wizard, which lists programs registered in a machine-wide folder under
 * CommonApplicationData and opens one of their translations, plus the Compare and Create portable
 * program tools. RegisterProgram writes an info file that points a made-up program at the test's
 * Demo folder. The wizard tests use random program names and remove them in a finally block, so a
 * failing test leaves nothing registered. Dialogs are answered through FormDriver.Answer set up
 * before the click that opens them, and a dialog opened from inside another is reached by posting
 * its click with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TranslationKIT.Tests
{
    public class WizardAndCompareTests
    {
        // an options file as a former start with tools enabled left it
        private static void EnableTools(FormDriver tDriver)
        {
            // Only tests that click Tools menu entries write this options file, and they must do
            // so before Start.
            tDriver.Write("config/Northwind/TranslationKIT/" + ClassOptions.TRANSKIT_FILE, "EnableTools=\"1\"\r\n");
        }

        private static string ProgramFolder(string sProgram)
        {
            // One folder per program under ALTERNATE_PATH; the wizard's program list is built from
            // these folders.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ClassOptions.ALTERNATE_PATH, sProgram);
        }

        private static void RegisterProgram(FormDriver tDriver, string sProgram)
        {
            Directory.CreateDirectory(ProgramFolder(sProgram));
            // The info file sends the install folder to the test's Demo folder, the index to
            // Languages.ini there, and the settings file to Demo.ini. The first wizard test relies
            // on that last name when it writes the program's settings.
            File.WriteAllText(Path.Combine(ProgramFolder(sProgram), ClassOptions.TRANSKIT_INFO),
                ClassOptions.TRANSKIT_INFO_INSTALLDIR + "=\"" + tDriver.m_sFolder + "Demo/\"\r\n"
                + ClassOptions.TRANSKIT_INFO_LANGUAGEFILE + "=\"Languages.ini\"\r\n"
                + ClassOptions.TRANSKIT_INFO_INIFILE + "=\"Demo.ini\"\r\n"
                + ClassOptions.TRANSKIT_INFO_VERSION + "=\"1.2\"\r\n");
        }

        private static void Unregister(params string[] saPrograms)
        {
            // Only existing folders are deleted, recursively, so a name that never got registered
            // is skipped.
            foreach (string sProgram in saPrograms.Where(p => Directory.Exists(ProgramFolder(p))))
            {
                Directory.Delete(ProgramFolder(sProgram), true);
            }
            try
            {
                // The shared parent folder is removed only when empty. The non-recursive delete
                // throws IOException when other programs remain or the folder is already gone, and
                // that is ignored.
                Directory.Delete(Path.GetDirectoryName(ProgramFolder("x")));
            }
            catch (IOException)
            { }
        }

        private static string NewProgramName()
        {
            // Eight hex digits of a new GUID keep names from different runs apart in the shared
            // folder.
            return "TkTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static void ClickRow(ListView tList, string sText)
        {
            // Clearing first leaves only the named row selected. Setting Selected raises no Click,
            // so OnClick is raised as a mouse click would raise it; the wizard enables Next or
            // Finish on that.
            tList.SelectedItems.Clear();
            tList.Items.Cast<ListViewItem>().First(i => i.Text == sText).Selected = true;
            FormDriver.RaiseEvent(tList, "OnClick", EventArgs.Empty);
        }

        private static string[] Names(ListView tList)
        {
            return tList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static void Click(Form tForm, string sButton)
        {
            FormDriver.Find<Button>(tForm, sButton).PerformClick();
        }

        private static string Text(Form tForm, string sTextBox)
        {
            return FormDriver.Find<TextBox>(tForm, sTextBox).Text;
        }

        // clicks the wizard's Add language after the current answer (so that the nested dialog
        // can be answered) and answers the add-language dialog
        private void AddLanguage(FormDriver tDriver, FrmWizard tWizard, string sName, string sSuffix)
        {
            tDriver.Answer<FrmAddLanguage>(f =>
            {
                FormDriver.Find<TextBox>(f, "EdtLanguageName").Text = sName;
                FormDriver.Find<TextBox>(f, "EdtSuffix").Text = sSuffix;
                Click(f, "BtnOK");
            });
            // The add-language answer is set up above, so it is waiting when the posted click
            // shows that dialog.
            tWizard.BeginInvoke(new Action(() => Click(tWizard, "BtnAddLanguage")));
        }

        // Mono's folder dialog is a tree whose nodes carry their paths as tags
        private static TreeNode FindFolder(TreeNodeCollection tNodes, string sPath)
        {
            foreach (TreeNode tNode in tNodes)
            {
                // Nodes without a string tag compare as empty and are neither matched nor
                // expanded.
                string sTag = tNode.Tag as string ?? "";
                if (sTag == sPath)
                {
                    return tNode;
                }
                // Only the virtual Desktop and MyComputer roots and real ancestors of the target
                // are expanded. Appending a slash after trimming stops a sibling prefix from
                // matching: /tmp/ab/x does not start with /tmp/a/, so node /tmp/a is skipped.
                if (sTag == "Desktop://" || sTag == "MyComputer://" || (sTag.StartsWith("/") && sPath.StartsWith(sTag.TrimEnd('/') + "/")))
                {
                    tNode.Expand();
                    TreeNode tFound = FindFolder(tNode.Nodes, sPath);
                    if (tFound != null)
                    {
                        return tFound;
                    }
                }
            }
            return null;
        }

        [Fact]
        public void WizardListsProgramsAndFinishOpensTheChosenTranslation()
        {
            string sProgram = NewProgramName();
            string sLater = NewProgramName();
            try
            {
                using (FormDriver tDriver = new FormDriver())
                {
                    EnableTools(tDriver);
                    string sIndex = tDriver.WriteDemoIndex();
                    // The settings file sits in the program's config folder under the
                    // TRANSKIT_INFO_INIFILE name, so the wizard can find it for Edit program
                    // settings.
                    string sSettings = tDriver.Write("config/Northwind/" + sProgram + "/Demo.ini", "Setting=\"1\"\r\n");
                    RegisterProgram(tDriver, sProgram);
                    tDriver.Start();

                    // The whole wizard run happens inside this answer, which is in place before
                    // BtnWizard is clicked below.
                    tDriver.Answer<FrmWizard>(f =>
                    {
                        ListView tPrograms = FormDriver.Find<ListView>(f, "LisPrograms");
                        ListView tLanguages = FormDriver.Find<ListView>(f, "LisSourceLanguage");
                        Button tNext = FormDriver.Find<Button>(f, "BtnNext");
                        Button tFinish = FormDriver.Find<Button>(f, "BtnFinish");
                        Assert.True(FormDriver.Find<Panel>(f, "PnlStepOne").Visible);
                        // Step one only shows a panel. Next moves to the program list, where Next
                        // stays disabled until a row is clicked.
                        tNext.PerformClick();
                        Assert.Contains(sProgram, Names(tPrograms));
                        Assert.DoesNotContain(sLater, Names(tPrograms));
                        Assert.False(tNext.Enabled);

                        // a program registered meanwhile appears on Refresh
                        RegisterProgram(tDriver, sLater);
                        FormDriver.Menu(f, "PopRefresh").PerformClick();
                        Assert.Contains(sLater, Names(tPrograms));

                        ClickRow(tPrograms, sProgram);
                        tNext.PerformClick();
                        // The source languages come from the program's Languages.ini, in index
                        // order.
                        Assert.Equal(new[] { "English", "Deutsch", "Francais" }, Names(tLanguages));

                        // Back returns to the rescanned programs list, to be picked again
                        Click(f, "BtnBack");
                        Assert.True(FormDriver.Find<Panel>(f, "PnlStepTwo").Visible);
                        Assert.False(FormDriver.Find<Panel>(f, "PnlStepThree").Visible);
                        Assert.Contains(sProgram, Names(tPrograms));
                        Assert.False(tNext.Enabled);
                        ClickRow(tPrograms, sProgram);
                        Assert.True(tNext.Enabled);
                        tNext.PerformClick();

                        Assert.False(tFinish.Enabled);
                        ClickRow(tLanguages, "Francais");
                        Assert.True(tFinish.Enabled);
                        tFinish.PerformClick();
                    });
                    tDriver.Click("BtnWizard");

                    Assert.Equal(3, tDriver.Find<ListView>("LisTranslations").Items.Count);
                    // Finish loads the program's index into the main form: the combo shows its
                    // path, and the title names the program and the opened file.
                    Assert.Equal(sIndex, tDriver.Find<ComboBox>("CbbInitFile").Text);
                    Assert.Equal(ClassOptions.TRANSKIT_TITLE + " - [" + sProgram + "] - Demo_FR.ini", tDriver.m_tMain.Text);
                    Assert.Equal("Hello=\"Bonjour\"\r\n", tDriver.Find<TextBox>("MemTranslation").Text);

                    // the settings file the wizard found is the one Tools > Edit program settings opens
                    string sEditor = null;
                    tDriver.Answer<FrmEditor>(f =>
                    {
                        sEditor = Text(f, "MemEditor");
                        Assert.EndsWith(sSettings, f.Text);
                        Click(f, "BtnClose");
                    });
                    tDriver.Click("MenEditProgramSettings");
                    Assert.Equal("Setting=\"1\"\r\n", sEditor);
                    tDriver.AssertAllAnswered();
                }
            }
            finally
            {
                Unregister(sProgram, sLater);
            }
        }

        [Fact]
        public void WizardAddLanguageCopiesTheMasterMakesItDefaultAndOpensIt()
        {
            string sProgram = NewProgramName();
            try
            {
                using (FormDriver tDriver = new FormDriver())
                {
                    string sIndex = tDriver.WriteDemoIndex();
                    RegisterProgram(tDriver, sProgram);
                    tDriver.Start();

                    tDriver.Answer<FrmWizard>(f =>
                    {
                        Click(f, "BtnNext");
                        ClickRow(FormDriver.Find<ListView>(f, "LisPrograms"), sProgram);
                        Click(f, "BtnNext");
                        ClickRow(FormDriver.Find<ListView>(f, "LisSourceLanguage"), "Deutsch");
                        // Francais is an existing name, so no Demo_XX.ini is written; the nested
                        // answer below checks the wizard afterwards.
                        AddLanguage(tDriver, f, "Francais", "XX");

                        // an existing name selects that entry and the wizard stays open
                        tDriver.Answer<FrmWizard>(w =>
                        {
                            ListView tLanguages = FormDriver.Find<ListView>(w, "LisSourceLanguage");
                            Assert.Equal(new[] { "Francais" }, tLanguages.SelectedItems.Cast<ListViewItem>().Select(i => i.Text));
                            Assert.False(File.Exists(tDriver.m_sFolder + "Demo/Demo_XX.ini"));
                            // With English selected, Espanol with suffix ES is copied from
                            // Demo_EN.ini, becomes the default and opens in the main form.
                            ClickRow(tLanguages, "English");
                            AddLanguage(tDriver, w, "Espanol", "ES");
                        });
                    });
                    tDriver.Click("BtnWizard");
                    // The pump gives the posted clicks and the wizard's closing time to finish
                    // before the checks.
                    FormDriver.Pump(1000);

                    tDriver.AssertAllAnswered();
                    Assert.Equal("Hello=\"Hello\"\r\nBye=\"Bye\"\r\n", File.ReadAllText(tDriver.m_sFolder + "Demo/Demo_ES.ini"));
                    string sIndexText = File.ReadAllText(sIndex);
                    Assert.Contains("DefaultLanguage=\"Espanol\"", sIndexText);
                    Assert.Contains("LanguageName=\"Espanol\"\r\nLanguageFile=\"Demo_ES.ini\"", sIndexText);
                    Assert.Equal(new[] { "English", "Deutsch", "Francais", "Espanol" }, Names(tDriver.Find<ListView>("LisTranslations")));
                    Assert.EndsWith("[" + sProgram + "] - Demo_ES.ini", tDriver.m_tMain.Text);
                    Assert.Equal("Hello=\"Hello\"\r\nBye=\"Bye\"\r\n", tDriver.Find<TextBox>("MemTranslation").Text);
                }
            }
            finally
            {
                Unregister(sProgram);
            }
        }

        [Fact]
        public void CompareReportsMissingAndExtraKeysAgainstOneAndAgainstAllOthers()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                EnableTools(tDriver);
                string sIndex = tDriver.WriteDemoIndex();
                // keys that begin with another key must not count as that key
                string sEnglish = tDriver.Write("Demo/Demo_EN.ini", "Hello=\"Hello\"\r\nBye=\"Bye\"\r\nFrmOptions.LblFont=\"Font\"\r\n");
                // German lacks Bye and FrmOptions.LblFont and adds FrmOptions.LblFont2 and Extra:
                // two keys missing and two extra.
                string sGerman = tDriver.Write("Demo/Demo_DE.ini", "Hello=\"Hallo\"\r\nFrmOptions.LblFont2=\"Schrift\"\r\nExtra=\"Mehr\"\r\n");
                // French stays the demo's own file; only English and German are rewritten.
                string sFrench = tDriver.m_sFolder + "Demo/Demo_FR.ini";
                tDriver.Start();
                tDriver.OpenIndex(sIndex);
                ListView tList = tDriver.Find<ListView>("LisTranslations");

                // two rows selected: the first against the second; Swap swaps the two boxes
                tList.Items[0].Selected = true;
                tList.Items[1].Selected = true;
                string sResult = null;
                // The first selected row is the source and the second is the compared file. Swap
                // exchanges the two paths after the result has been taken.
                tDriver.Answer<FrmCompare>(f =>
                {
                    Assert.Equal(sEnglish, Text(f, "EdtSourceFile"));
                    Assert.Equal(sGerman, Text(f, "EdtCompareFile"));
                    Click(f, "BtnCompare");
                    sResult = Text(f, "EdtResult");
                    Click(f, "BtnSwap");
                    Assert.Equal(sGerman, Text(f, "EdtSourceFile"));
                    Assert.Equal(sEnglish, Text(f, "EdtCompareFile"));
                    Click(f, "BtnOK");
                });
                tDriver.Click("MenCompare");
                Assert.Contains("1) Hello -> 1 (OK)", sResult);
                Assert.Contains("2) Bye -> (N/A)", sResult);
                Assert.Contains("3) FrmOptions.LblFont -> (N/A)", sResult);
                Assert.Contains("2) FrmOptions.LblFont2 -> (++)", sResult);
                Assert.Contains("3) Extra -> (++)", sResult);
                Assert.Contains("=> 4 N/A", sResult);

                // one row selected: against all others
                tList.SelectedItems.Clear();
                tList.Items[1].Selected = true;
                // With one row selected, German is compared with every other file, each listed on
                // its own line in EdtCompareFile.
                tDriver.Answer<FrmCompare>(f =>
                {
                    Assert.Equal(new[] { sEnglish, sFrench }, FormDriver.Find<TextBox>(f, "EdtCompareFile").Lines);
                    Click(f, "BtnCompare");
                    sResult = Text(f, "EdtResult");
                    Click(f, "BtnOK");
                });
                tDriver.Click("PopCompare");
                // German's LblFont2 is found in neither file, and English's LblFont is extra. No
                // row reports (OK) in this mode, and the summary names both compared files.
                Assert.Contains("2) FrmOptions.LblFont2 -> (N/A)", sResult);
                Assert.Contains("3) FrmOptions.LblFont -> (++)", sResult);
                Assert.DoesNotContain("(OK)", sResult);
                Assert.Contains("==> 2 N/A (" + sEnglish + " " + sFrench + " )", sResult);
                tDriver.AssertAllAnswered();
            }
        }

        [Fact]
        public void CreatePortableProgramCopiesTheIndexFolderAndAddsTheStorageFile()
        {
            // the storage file shipped beside the exe
            string sStorage = Path.Combine(Path.GetDirectoryName(typeof(FrmTranskit).Assembly.Location), ClassOptions.TRANSKIT_STORAGE_PORTABLE);
            using (FormDriver tDriver = new FormDriver())
            {
                EnableTools(tDriver);
                string sIndex = tDriver.WriteDemoIndex();
                // A file in a subfolder shows that nested folders are copied too.
                tDriver.Write("Demo/Help/Usage.txt", "usage");
                string sTarget = tDriver.m_sFolder + "Stick";
                Directory.CreateDirectory(sTarget);
                tDriver.Start();
                tDriver.OpenIndex(sIndex);

                // The folder dialog is answered as a plain Form: the target is picked in its tree,
                // then its OK button is pressed.
                tDriver.Answer<Form>(f =>
                {
                    TreeView tTree = FormDriver.AllControls(f).OfType<TreeView>().First();
                    tTree.SelectedNode = FindFolder(tTree.Nodes, sTarget);
                    FormDriver.AllControls(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                tDriver.Click("MenCreatePortableProgram");
                FormDriver.Pump(500);

                // no failure message after a successful copy
                tDriver.AssertAllAnswered();
                // The index folder Demo is copied into the target, and the storage file from
                // beside the executable lands there under the TRANSKIT_STORAGE name.
                Assert.Equal(File.ReadAllText(sIndex), File.ReadAllText(sTarget + "/Demo/Languages.ini"));
                Assert.True(File.Exists(sTarget + "/Demo/Demo_FR.ini"));
                Assert.Equal("usage", File.ReadAllText(sTarget + "/Demo/Help/Usage.txt"));
                Assert.Equal(File.ReadAllBytes(sStorage), File.ReadAllBytes(sTarget + "/Demo/" + ClassOptions.TRANSKIT_STORAGE));
            }
        }
    }
}

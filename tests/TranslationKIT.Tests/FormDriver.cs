using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TranslationKIT.Tests
{
    /// <summary>
    /// Drives the program as a user does: starts the main window with its options in a new temp
    /// folder, clicks designer controls and menu items found by name, and answers modal dialogs with
    /// a timer that finds the open dialog in Application.OpenForms.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> m_tlAnswers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly Dictionary<Form, DateTime> m_tHandled = new Dictionary<Form, DateTime>();
        private readonly Dictionary<Form, DateTime> m_tUnanswered = new Dictionary<Form, DateTime>();
        private readonly System.Windows.Forms.Timer m_tTimer;

        public string m_sFolder;
        public FrmTranskit m_tMain;

        /// <summary>
        /// A new temp folder for the test's files; the settings folder (XDG_CONFIG_HOME) lies in it
        /// unless sConfigFolder names another one, e.g. the one of an earlier start.
        /// </summary>
        public FormDriver(string sConfigFolder = null)
        {
            m_sFolder = Path.Combine(Path.GetTempPath(), "transkit-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(m_sFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", sConfigFolder ?? m_sFolder + "config");

            m_tTimer = new System.Windows.Forms.Timer();
            m_tTimer.Interval = 50;
            m_tTimer.Tick += Timer_Tick;
            m_tTimer.Start();
        }

        public string ConfigFolder
        {
            get { return Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"); }
        }

        /// <summary>
        /// Starts the main window the way Program.Main does, and shows it.
        /// </summary>
        public FrmTranskit Start()
        {
            m_tMain = new FrmTranskit();
            m_tMain.Show();
            Pump(100);
            return m_tMain;
        }

        /// <summary>
        /// Writes a file in the test folder in the given encoding and returns its path.
        /// </summary>
        public string Write(string sName, string sText, System.Text.Encoding tEncoding = null)
        {
            string sFile = m_sFolder + sName;
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            File.WriteAllText(sFile, sText, tEncoding ?? new System.Text.UTF8Encoding(false));
            return sFile;
        }

        /// <summary>
        /// A demo program's index Demo/Languages.ini with English, Deutsch and Francais, its files
        /// Demo_EN.ini, Demo_DE.ini and Demo_FR.ini beside it; returns the index path.
        /// </summary>
        public string WriteDemoIndex(string sDefault = "Deutsch")
        {
            Write("Demo/Demo_EN.ini", "Hello=\"Hello\"\r\nBye=\"Bye\"\r\n");
            Write("Demo/Demo_DE.ini", "Hello=\"Hallo\"\r\nBye=\"Tschuess\"\r\n");
            Write("Demo/Demo_FR.ini", "Hello=\"Bonjour\"\r\n");
            return Write("Demo/Languages.ini", "DefaultLanguage=\"" + sDefault + "\"\r\n"
                + "LanguageName=\"English\"\r\nLanguageFile=\"Demo_EN.ini\"\r\n"
                + "LanguageName=\"Deutsch\"\r\nLanguageFile=\"Demo_DE.ini\"\r\n"
                + "LanguageName=\"Francais\"\r\nLanguageFile=\"Demo_FR.ini\"\r\n");
        }

        public static T Find<T>(Control tParent, string sName) where T : Control
        {
            Control[] taFound = tParent.Controls.Find(sName, true);
            Assert.True(taFound.Length > 0, sName + " not found");
            return (T)taFound[0];
        }

        public T Find<T>(string sName) where T : Control
        {
            return Find<T>(m_tMain, sName);
        }

        /// <summary>
        /// A menu item of the main menu, or of a control's popup menu, by name.
        /// </summary>
        public static ToolStripMenuItem Menu(Form tForm, string sName)
        {
            List<ToolStripItem> tlItems = new List<ToolStripItem>();
            if (tForm.MainMenuStrip != null)
            {
                tlItems.AddRange(MenuItems(tForm.MainMenuStrip.Items));
            }
            foreach (Control tControl in AllControls(tForm))
            {
                if (tControl.ContextMenuStrip != null)
                {
                    tlItems.AddRange(MenuItems(tControl.ContextMenuStrip.Items));
                }
            }
            ToolStripItem tItem = tlItems.FirstOrDefault(i => i.Name == sName);
            Assert.True(tItem != null, sName + " not found");
            return (ToolStripMenuItem)tItem;
        }

        public static IEnumerable<ToolStripItem> MenuItems(ToolStripItemCollection tItems)
        {
            foreach (ToolStripItem tItem in tItems)
            {
                yield return tItem;
                if (tItem is ToolStripMenuItem)
                {
                    foreach (ToolStripItem tChild in MenuItems(((ToolStripMenuItem)tItem).DropDownItems))
                    {
                        yield return tChild;
                    }
                }
            }
        }

        public void Click(string sName)
        {
            Control[] taFound = m_tMain.Controls.Find(sName, true);
            if (taFound.Length > 0)
            {
                ((Button)taFound[0]).PerformClick();
            }
            else
            {
                Menu(m_tMain, sName).PerformClick();
            }
            Pump(20);
        }

        /// <summary>
        /// Opens an index file with Browse and the file dialog.
        /// </summary>
        public void OpenIndex(string sIndex)
        {
            AnswerFile(sIndex);
            Click("BtnSelectInitFile");
        }

        /// <summary>
        /// Selects the translation of that name, alone, in the main window's list.
        /// </summary>
        public void Select(string sName)
        {
            ListView tList = Find<ListView>("LisTranslations");
            tList.SelectedItems.Clear();
            tList.Items.Cast<ListViewItem>().First(i => i.Text == sName).Selected = true;
        }

        /// <summary>
        /// View > Options: ticks "tools menu" and clicks OK.
        /// </summary>
        public void EnableTools()
        {
            Answer<FrmOptions>(f =>
            {
                Find<CheckBox>(f, "ChkEnableTools").Checked = true;
                Find<Button>(f, "BtnOK").PerformClick();
            });
            Click("MenOptions");
            Assert.True(Menu(m_tMain, "MenTools").Visible);
        }

        /// <summary>
        /// Every queued answer was given and no dialog opened without one.
        /// </summary>
        public void AssertAllAnswered()
        {
            Assert.True(AllAnswered);
            Assert.Empty(m_slUnanswered);
        }

        /// <summary>
        /// Raises a control's event as the mouse or keyboard does, for controls that have no
        /// PerformClick (e.g. RaiseEvent(tList, "OnClick", EventArgs.Empty)).
        /// </summary>
        public static void RaiseEvent(Control tControl, string sMethod, EventArgs tArgs)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tControl, new object[] { tArgs });
        }

        [System.Runtime.InteropServices.DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr tName);

        [System.Runtime.InteropServices.DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr tDisplay, IntPtr tWindow, int iRevertTo, IntPtr tTime);

        [System.Runtime.InteropServices.DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr tDisplay);

        /// <summary>
        /// Types keys (SendKeys notation) into the focused control of the main window through the
        /// real key path. Mono's SendKeys types into the window that has the X input focus, and
        /// under Xvfb no window manager gives it, so the window gets it first, as a click would.
        /// </summary>
        public void SendKeys(string sKeys)
        {
            IntPtr tDisplay = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(tDisplay, m_tMain.Handle, 2, IntPtr.Zero);
            XCloseDisplay(tDisplay);
            Pump(100);
            System.Windows.Forms.SendKeys.SendWait(sKeys);
            Pump(500);
        }

        public static IEnumerable<Control> AllControls(Control tParent)
        {
            foreach (Control tControl in tParent.Controls)
            {
                yield return tControl;
                foreach (Control tChild in AllControls(tControl))
                {
                    yield return tChild;
                }
            }
        }

        /// <summary>
        /// Queues an answer: the next dialog of type T that opens gets tAction, e.g. a click.
        /// Answers are given in the order they were queued.
        /// </summary>
        public void Answer<T>(Action<T> tAction) where T : Form
        {
            m_tlAnswers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => tAction((T)f)));
        }

        /// <summary>
        /// Queues a click on the button sButton of the next dialog of type T.
        /// </summary>
        public void Answer<T>(string sButton) where T : Form
        {
            Answer<T>(f => Find<Button>(f, sButton).PerformClick());
        }

        /// <summary>
        /// Queues the answer to the next message box; returns a list that receives its text.
        /// </summary>
        public List<string> AnswerMessage(string sButton)
        {
            List<string> slTexts = new List<string>();
            Answer<FrmMessageBox>(f =>
            {
                slTexts.Add(Find<Label>(f, "LblText").Text);
                Find<Button>(f, sButton).PerformClick();
            });
            return slTexts;
        }

        /// <summary>
        /// Queues the file name for the next open file dialog.
        /// </summary>
        public void AnswerFile(string sFileName)
        {
            Answer<Form>(f =>
            {
                // Mono's file dialog: the file name is its one editable plain combo box. It starts
                // in the last folder kept in ~/.mono/mwf_config; when that is gone, Open shows a
                // message box that this timer tick cannot answer, so the file's folder goes first.
                ComboBox tName = AllControls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                Button tOpen = AllControls(f).OfType<Button>().First(b => b.Text == "Open");
                tName.Text = Path.GetDirectoryName(sFileName);
                tOpen.PerformClick();
                tName.Text = sFileName;
                tOpen.PerformClick();
            });
        }

        public bool AllAnswered
        {
            get { return m_tlAnswers.Count == 0; }
        }

        /// <summary>
        /// Dialogs that opened without a queued answer; they are closed after two seconds so that
        /// a test cannot hang.
        /// </summary>
        public List<string> m_slUnanswered = new List<string>();

        private Exception m_tAnswerFailure;

        private void Timer_Tick(object sender, EventArgs e)
        {
            foreach (Form tForm in Application.OpenForms.Cast<Form>().ToList())
            {
                // a dialog is skipped for a while after its answer; shown again later (one message
                // box may ask twice), it is a new question
                if (tForm == m_tMain || !tForm.Visible || !tForm.Modal
                    || (m_tHandled.ContainsKey(tForm) && DateTime.Now - m_tHandled[tForm] < TimeSpan.FromMilliseconds(500)))
                {
                    continue;
                }
                if (m_tlAnswers.Count == 0 || !m_tlAnswers[0].Key(tForm))
                {
                    if (!m_tUnanswered.ContainsKey(tForm))
                    {
                        m_tUnanswered[tForm] = DateTime.Now;
                    }
                    else if (DateTime.Now - m_tUnanswered[tForm] > TimeSpan.FromSeconds(2))
                    {
                        m_slUnanswered.Add(tForm.GetType().Name + ": " + tForm.Text);
                        m_tUnanswered.Remove(tForm);
                        tForm.Close();
                    }
                }
                else
                {
                    Action<Form> tAction = m_tlAnswers[0].Value;
                    m_tlAnswers.RemoveAt(0);
                    m_tUnanswered.Remove(tForm);
                    m_tHandled[tForm] = DateTime.Now;
                    try
                    {
                        tAction(tForm);
                    }
                    catch (Exception tException)
                    {
                        // a failed check inside a dialog must not escape into its message loop:
                        // the dialog is closed and the failure is raised when the test ends
                        m_tAnswerFailure = m_tAnswerFailure ?? tException;
                        tForm.Close();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the message loop for a while, e.g. for the editor's undo timer.
        /// </summary>
        public static void Pump(int iMilliseconds)
        {
            DateTime tEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < tEnd);
        }

        /// <summary>
        /// Closes the main window as the user does; a save prompt is answered by a queued answer.
        /// </summary>
        public void Close()
        {
            if (m_tMain != null && !m_tMain.IsDisposed)
            {
                m_tMain.Close();
                Pump(20);
            }
        }

        public void Dispose()
        {
            if (m_tMain != null && !m_tMain.IsDisposed)
            {
                // a test that ends with unsaved edits drops them
                m_tlAnswers.Clear();
                AnswerMessage("BtnNo");
                m_tMain.Close();
                m_tMain.Dispose();
            }
            m_tTimer.Stop();
            m_tTimer.Dispose();
            foreach (Form tForm in Application.OpenForms.Cast<Form>().ToList())
            {
                tForm.Dispose();
            }
            try
            {
                Directory.Delete(m_sFolder, true);
            }
            catch (Exception)
            { }
            if (m_tAnswerFailure != null)
            {
                throw new InvalidOperationException("A dialog answer failed", m_tAnswerFailure);
            }
        }
    }
}

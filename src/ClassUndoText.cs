using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TranslationKIT
{
    /// <summary>
    /// Class to handle textbox input with undo/redo
    /// </summary>
    class ClassUndoText
    {
        /// <summary>
        /// One snapshot holds the text box contents and the caret position to restore.
        /// </summary>
        public class TextUndoEntry
        {
            public TextUndoEntry()
            {
                Text = "";
                SelectionStart = 0;
            }

            public TextUndoEntry(string Text, int SelectionStart)
            {
                this.Text = Text;
                this.SelectionStart = SelectionStart;
            }

            public string Text { get; set; }
            public int SelectionStart { get; set; }
        }


        private TextBox m_tTextBox;
        private System.Windows.Forms.Timer m_tTimer;

        /// <summary>
        /// Constructor callers may pass 0 or less instead to keep every entry, since the limit is
        /// only checked when it is greater than 0.
        /// </summary>
        public static int UNDOTEXT_MAX_UNDO = 1024;
        /// <summary>
        /// Means before the first entry, and the seeded empty entry moves the position to 0.
        /// </summary>
        public static int UNDOTEXT_POS_START = -1;
        public static int UNDOTEXT_INTERVAL = 350; /* 350 ms */

        public bool LockUndo { get; set; }

        List<TextUndoEntry> m_tlUndoBuffer;
        int m_iPosition;
        int m_iMaxUndo;

        bool m_bTextIsRestored; /* to avoid multiple undo entries */


        public ClassUndoText(ref TextBox tTextBox)
        {
            InitUndoText(ref tTextBox, UNDOTEXT_MAX_UNDO);
        }

        public ClassUndoText(ref TextBox tTextBox, int iMaxUndo)
        {
            InitUndoText(ref tTextBox, iMaxUndo);
        }


        private void InitUndoText(ref TextBox tTextBox, int iMaxUndo)
        {
            m_tTextBox = tTextBox;
            m_iMaxUndo = iMaxUndo;
            m_tlUndoBuffer = new List<TextUndoEntry>();
            m_iPosition = UNDOTEXT_POS_START;
            // Seeds entry 0 with empty text at caret 0, and undo never moves below this entry.
            AddUndo("", 0);
            LockUndo = false;

            // create timer event
            m_tTimer = new System.Windows.Forms.Timer();
            m_tTimer.Enabled = false;
            m_tTimer.Interval = UNDOTEXT_INTERVAL;
            m_tTimer.Tick += new EventHandler(Timer_Tick);

            m_bTextIsRestored = false;
        }


        /// <summary>
        /// Empties the history without a seed, so the next entry added is the first state and
        /// undo stops there.
        /// </summary>
        public void ClearAll()
        {
            m_tlUndoBuffer.Clear();
            m_iPosition = UNDOTEXT_POS_START;
        }

        public void AddUndo()
        {
            if (m_tTextBox != null)
                AddUndo(m_tTextBox.Text, m_tTextBox.SelectionStart);
        }

        /// <summary>
        /// Disabling before enabling restarts the countdown, so a snapshot is taken only after 350
        /// ms without another call, and a burst of edits yields one entry.
        /// </summary>
        public void AddUndoWithTimer()
        {
            m_tTimer.Enabled = false;
            if (m_tTextBox != null)
                m_tTimer.Enabled = true;
        }

        public void AddUndo(String sText, int iSelectionStart)
        {
            if (LockUndo)
                return;
            // After undo or redo has restored text, the next call is consumed without recording so
            // the restored text is not stored again as a new entry.
            if (m_bTextIsRestored)
            {
                m_bTextIsRestored = false;
                return;
            }

            // While set, AddUndo, GetUndo, GetRedo and SetTextToTextBox return at once, so the
            // buffer is changed by one call at a time.
            LockUndo = true;
            m_iPosition++;
            if (m_iPosition == m_tlUndoBuffer.Count)
            {
                m_tlUndoBuffer.Add(new TextUndoEntry(sText, iSelectionStart));
            }
            else
            {
                // After undo steps, recording overwrites the entry at the new position and drops
                // all later entries, ending redo. Example: with 5 entries at position 2, the call
                // overwrites entry 3, removes entry 4 and leaves 4 entries.
                m_tlUndoBuffer[m_iPosition].Text = sText;
                m_tlUndoBuffer[m_iPosition].SelectionStart = iSelectionStart;

                m_tlUndoBuffer.RemoveRange(m_iPosition + 1, m_tlUndoBuffer.Count - m_iPosition - 1);
            }
            /* check the limits */
            if ((m_iMaxUndo > 0) && (m_tlUndoBuffer.Count > m_iMaxUndo))
            {
                // Drops the oldest entry and moves the position back so it still points at the
                // snapshot just written. With the limit 1024, the 1025th entry ends up at index
                // 1023.
                m_tlUndoBuffer.RemoveAt(0);
                m_iPosition--;
            }
            LockUndo = false;
        }

        /// <summary>
        /// Undo text. Set the last contents to the textbox and select the last selection position.
        /// </summary>
        /// <returns>true if entry could be used, false if the last undo step is reached</returns>
        public bool GetUndo()
        {
            String sText = "";
            int iSelectionStart = 0;

            if (LockUndo)
                return false;
            if (!GetUndo(ref sText, ref iSelectionStart))
                return false;
            if (!SetTextToTextBox(sText, iSelectionStart))
                return false;
            return true;
        }
        /// <summary>
        /// Undo text.
        /// </summary>
        /// <param name="sText">Undo text</param>
        /// <param name="iSelectionStart">Undo selection</param>
        /// <returns>true if entry could be used, false if the last undo step is reached</returns>
        public bool GetUndo(ref String sText, ref int iSelectionStart)
        {
            bool bValue = true;
            if (LockUndo)
                return false;
            LockUndo = true;
            sText = "";
            iSelectionStart = 0;
            // Position 0 is the seeded entry, so undo stops there and returns false with "" and 0.
            if (m_tlUndoBuffer.Count == 0 || m_iPosition == 0)
                bValue = false;
            if (bValue)
            {
                m_iPosition--;
                if (m_iPosition <= UNDOTEXT_POS_START)
                {
                    m_iPosition = UNDOTEXT_POS_START;
                    bValue = false;
                }
            }
            if (bValue)
            {
                if (m_iPosition > (m_tlUndoBuffer.Count - 1))
                    m_iPosition = (m_tlUndoBuffer.Count - 1);
                sText = m_tlUndoBuffer[m_iPosition].Text;
                iSelectionStart = m_tlUndoBuffer[m_iPosition].SelectionStart;
            }
            LockUndo = false;
            return bValue;
        }


        /// <summary>
        /// Redo text. Set the last contents to the textbox and select the last selection position.
        /// </summary>
        /// <returns>true if entry could be used, false if the last undo step is reached</returns>
        public bool GetRedo()
        {
            String sText = "";
            int iSelectionStart = 0;

            if (LockUndo)
                return false;
            if (!GetRedo(ref sText, ref iSelectionStart))
                return false;
            if (!SetTextToTextBox(sText, iSelectionStart))
                return false;
            return true;
        }
        /// <summary>
        /// Redo text.
        /// </summary>
        /// <param name="sText">Undo text</param>
        /// <param name="iSelectionStart">Undo selection</param>
        /// <returns>true if entry could be used, false if the last undo step is reached</returns>
        public bool GetRedo(ref String sText, ref int iSelectionStart)
        {
            bool bValue = true;
            if (LockUndo)
                return false;
            LockUndo = true;
            sText = "";
            iSelectionStart = 0;
            if (m_tlUndoBuffer.Count == 0)
                bValue = false;
            if (bValue)
            {
                m_iPosition++;
                // A step past the newest entry is taken back and reported as false, leaving the
                // position on the last entry.
                if (m_iPosition > (m_tlUndoBuffer.Count - 1))
                {
                    m_iPosition = (m_tlUndoBuffer.Count - 1);
                    bValue = false;
                }
            }
            if (bValue)
            {
                if (m_iPosition > (m_tlUndoBuffer.Count - 1))
                    m_iPosition = (m_tlUndoBuffer.Count - 1);
                sText = m_tlUndoBuffer[m_iPosition].Text;
                iSelectionStart = m_tlUndoBuffer[m_iPosition].SelectionStart;
            }
            LockUndo = false;
            return bValue;
        }


        /// <summary>
        /// Undo/Redo timer tick event handler.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer fires once per restart, and a snapshot due while undo is locked is
            // dropped.
            m_tTimer.Enabled = false;
            if (LockUndo)
                return;
            AddUndo();
        }


        /// <summary>
        /// Sets the new text and selection start position to the textbox.
        /// </summary>
        /// <param name="sText">New text to set</param>
        /// <param name="iSelectionStart">selection start position</param>
        /// <returns>true if text was set</returns>
        private bool SetTextToTextBox(String sText, int iSelectionStart)
        {
            if (LockUndo)
                return false;
            // While the lock is set, any AddUndo reached during the Text assignment returns
            // without recording.
            LockUndo = true;
            m_tTextBox.Text = sText;
            m_tTextBox.SelectionStart = iSelectionStart;
            m_tTextBox.ScrollToCaret();
            LockUndo = false;
            // This is set after the lock is released so that it applies to the next AddUndo call.
            m_bTextIsRestored = true; /* avoid new undo entry */
            return true;
        }
    }
}

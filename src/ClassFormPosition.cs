using System;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    /// <summary>
    /// Keeps the location, size and maximized state of one window between two showings and, through
    /// ClassOptions, between two starts.
    /// </summary>
    public class ClassFormPosition
    {
        private bool m_bStored;
        private int m_iLeft;
        private int m_iTop;
        private int m_iWidth;
        private int m_iHeight;
        private bool m_bMaximized;

        public ClassFormPosition()
        {
            m_bStored = false;
            m_bMaximized = false;
        }

        /// <summary>
        /// Restores the stored position. Without one the form keeps its own.
        /// </summary>
        public void SetToForm(Form tForm)
        {
            if (!m_bStored)
            { return; }

            tForm.StartPosition = FormStartPosition.Manual;
            tForm.Location = new Point(m_iLeft, m_iTop);
            tForm.Size = new Size(m_iWidth, m_iHeight);

            if (m_bMaximized)
            {
                tForm.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Records the position. A maximized or minimized window gives its normal bounds, and
        /// bMaximized tells whether it is to open maximized.
        /// </summary>
        public void GetFromForm(Form tForm, bool bMaximized)
        {
            Rectangle tBounds = tForm.Bounds;

            if (tForm.WindowState != FormWindowState.Normal)
            {
                tBounds = tForm.RestoreBounds;
            }

            m_iLeft = tBounds.Left;
            m_iTop = tBounds.Top;
            m_iWidth = tBounds.Width;
            m_iHeight = tBounds.Height;
            m_bMaximized = bMaximized;
            m_bStored = true;
        }

        /// <summary>
        /// Reads the entries that SaveToClassInit wrote under the same name.
        /// </summary>
        public void LoadFromClassInit(ClassInit tInit, string sName)
        {
            m_bStored = tInit.EntryGetBool(sName + "Stored", false);
            m_iLeft = tInit.EntryGetInt(sName + "Left", 0);
            m_iTop = tInit.EntryGetInt(sName + "Top", 0);
            m_iWidth = tInit.EntryGetInt(sName + "Width", 0);
            m_iHeight = tInit.EntryGetInt(sName + "Height", 0);
            m_bMaximized = tInit.EntryGetBool(sName + "Maximized", false);
        }

        public void SaveToClassInit(ClassInit tInit, string sName)
        {
            tInit.EntryAddBool(sName + "Stored", m_bStored);
            tInit.EntryAddInt(sName + "Left", m_iLeft);
            tInit.EntryAddInt(sName + "Top", m_iTop);
            tInit.EntryAddInt(sName + "Width", m_iWidth);
            tInit.EntryAddInt(sName + "Height", m_iHeight);
            tInit.EntryAddBool(sName + "Maximized", m_bMaximized);
        }
    }
}

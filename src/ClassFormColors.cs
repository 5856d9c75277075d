/*
 * Holds twelve current colors, a matching set of default colors and named custom colors, and
 * applies them to a Windows Forms control tree. The constructors fill the defaults from the light
 * set or from caller values. ResetDefaultColorsDark or SetDefaultColorsFromForm can replace the
 * defaults, and ResetColors copies the defaults into the current colors. AssignColorsToForm
 * flattens a form with GetAllSubcontrols and passes the list to AssignColorsToControlList, which
 * picks colors by control type, skips excluded controls and gives listed button panels the form
 * color. LoadFromClassInit and SaveToClassInit keep current colors, custom colors and the button
 * mode under matching keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public class ClassFormColors
    {
        /// <summary>
        /// Light defaults built from system colors and read by ResetDefaultColors. These are public
        /// static fields, not constants, so assigning one changes the defaults of every instance
        /// that calls ResetDefaultColors after that.
        /// </summary>
        public static Color CFC_CONTROLFONT_COLOR_DEF = SystemColors.ControlText; // control text
        public static Color CFC_EDIT_COLOR_DEF = SystemColors.Window; // text box background
        public static Color CFC_EDITFONT_COLOR_DEF = SystemColors.ControlText; // text box font
        public static Color CFC_BUTTON_COLOR_DEF = SystemColors.Control; // button color
        public static Color CFC_BUTTONFONT_COLOR_DEF = SystemColors.ControlText; // button text
        public static Color CFC_PANEL_COLOR_DEF = SystemColors.Window; // panel color
        public static Color CFC_TOOLBAR_COLOR_DEF = SystemColors.Window; // toolbar color
        public static Color CFC_TOOLBARFONT_COLOR_DEF = SystemColors.ControlText; // toolbar text
        public static Color CFC_FORM_COLOR_DEF = SystemColors.Control; // form background
        public static Color CFC_FORMFONT_COLOR_DEF = SystemColors.ControlText; // form text
        public static Color CFC_MENU_COLOR_DEF = SystemColors.Control; // menu background
        public static Color CFC_MENUFONT_COLOR_DEF = SystemColors.ControlText; // menu text

        /// <summary>
        /// Dark defaults read by ResetDefaultColorsDark; its two menu entries use the same system
        /// colors as the light set.
        /// </summary>
        public static Color CFC_CONTROLFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255); // control text
        public static Color CFC_EDIT_COLORDARK_DEF = Color.FromArgb(58, 58, 58);
        public static Color CFC_EDITFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
        public static Color CFC_BUTTON_COLORDARK_DEF = Color.FromArgb(108, 108, 108);
        public static Color CFC_BUTTONFONT_COLORDARK_DEF = Color.FromArgb(250, 250, 250);
        public static Color CFC_PANEL_COLORDARK_DEF = Color.FromArgb(85, 85, 85);
        public static Color CFC_TOOLBAR_COLORDARK_DEF = Color.FromArgb(135, 135, 135);
        public static Color CFC_TOOLBARFONT_COLORDARK_DEF = Color.FromArgb(250, 250, 250); // toolbar text
        public static Color CFC_FORM_COLORDARK_DEF = Color.FromArgb(65, 65, 65);
        public static Color CFC_FORMFONT_COLORDARK_DEF = Color.FromArgb(255, 255, 255);
        public static Color CFC_MENU_COLORDARK_DEF = SystemColors.Control; // menu background
        public static Color CFC_MENUFONT_COLORDARK_DEF = SystemColors.ControlText; // menu text

        /// <summary>
        /// InitFormColors gives this button mode to each new instance, and LoadFromClassInit uses
        /// it when no mode is stored.
        /// </summary>
        public static ButtonMode CFC_BUTTONMODE_DEF = ButtonMode.FlatStyleCompatibleRenderer;

        // Enumeration types
        public enum ButtonMode
        {
            /// <summary>
            /// SaveToClassInit stores these as integers, so the numeric values must stay fixed.
            /// SetButtonColors handles SystemStyle on its own and treats any value other than the
            /// three flat modes like NoStyleBackgroundColor.
            /// </summary>
            SystemStyle = 0,
            FlatStyle = 1,
            FlatStyleCompatibleRenderer = 2,
            FlatStyleNoBorder = 3,
            NoStyleBackgroundColor = 4,
        }

        /// <summary>
        /// Each member's value indexes m_taColors and m_taColorDefaults, and its name forms the
        /// storage key, so values must run from 0 to count-1 with no gaps. Renaming a member
        /// changes its saved key, e.g. EditFont is stored as ColorEditFont.
        /// </summary>
        public enum ColorType
        {
            ControlFont = 0, // font color
            Edit = 1, // color for textbox backgrounds and lists (datagrids, listviews and treeviews)
            EditFont = 2, // font color for other edit controls; if this is not desired, just the ControlFont color should be passed
            Button = 3, // button backcolors
            ButtonFont = 4, // button font colors
            Panel = 5, // panel backcolors
            Toolbar = 6, // toolbar backcolors
            ToolbarFont = 7, // toolbar font colors
            Form = 8, // form forecolors (the object backcolors)
            FormFont = 9, // form font colors
            Menu = 10, // menustrip forecolors
            MenuFont = 11, // menustrip text
        }

        // Internal variables
        private static int CFC_COLORCOUNT = Enum.GetNames(typeof(ColorType)).Length;
        /// <summary>
        /// Current colors applied to controls, indexed by (Int32)ColorType. The length is the
        /// number of ColorType names, which is twelve.
        /// </summary>
        private Color[] m_taColors = new Color[CFC_COLORCOUNT];
        /// <summary>
        /// Defaults that ResetColors copies into m_taColors. Excluded controls also take their font
        /// color from here.
        /// </summary>
        private Color[] m_taColorDefaults = new Color[CFC_COLORCOUNT];
        /// <summary>
        /// Parallel lists: the name at index i belongs to the color at index i. ClearCustomColors
        /// recreates both together so their lengths always match.
        /// </summary>
        private List<String> m_slCustomColorNames = null;
        private List<Color> m_tlCustomColors = null;
        /// <summary>
        /// These lists start null. ClearExcludedControls and ClearButtonPanels create them, and
        /// InitFormColors calls both, so each constructor runs InitFormColors before any list is
        /// used.
        /// </summary>
        private List<Control> m_tlExcludedControls = null;
        /// <summary>
        /// Panels or tab pages painted with the Form color instead of the Panel color.
        /// </summary>
        private List<Control> m_tlButtonPanels = null;
        private ButtonMode m_tButtonMode = CFC_BUTTONMODE_DEF;
        /// <summary>
        /// When true, AssignColorsToForm leaves excluded controls untouched instead of resetting
        /// their font color.
        /// </summary>
        private Boolean m_bStrictExclude = false;

        /// <summary>
        /// Starts from the light defaults. The defaults are filled first and then copied into the
        /// current colors, so these two calls must stay in this order.
        /// </summary>
        public ClassFormColors()
        {
            InitFormColors();
            ResetDefaultColors();
            ResetColors();
        }

        /// <summary>
        /// Sets eight of the twelve current colors from the arguments. Form, FormFont, Menu and
        /// MenuFont keep the array's initial default(Color) value because ResetColors is not
        /// called. All twelve defaults are then reset to the light set.
        /// </summary>
        public ClassFormColors(Color tControlFontColor, Color tEditColor, Color tEditFontColor, Color tButtonColor, Color tButtonFontColor, Color tPanelColor, Color tToolbarColor, Color tToolbarFontColor)
        {
            InitFormColors();
            SetColor(ColorType.ControlFont, tControlFontColor);
            SetColor(ColorType.Edit, tEditColor);
            SetColor(ColorType.EditFont, tEditFontColor);
            SetColor(ColorType.Button, tButtonColor);
            SetColor(ColorType.ButtonFont, tButtonFontColor);
            SetColor(ColorType.Panel, tPanelColor);
            SetColor(ColorType.Toolbar, tToolbarColor);
            SetColor(ColorType.ToolbarFont, tToolbarFontColor);
            ResetDefaultColors();
        }

        /// <summary>
        /// Puts the instance into its starting state: default button mode, non-strict exclusion,
        /// and new empty lists for custom colors, excluded controls and button panels.
        /// </summary>
        private void InitFormColors()
        {
            m_tButtonMode = CFC_BUTTONMODE_DEF;
            m_bStrictExclude = false;
            ClearCustomColors();
            ClearExcludedControls();
            ClearButtonPanels();
        }

        public ButtonMode GetButtonMode()
        {
            return m_tButtonMode;
        }

        public void SetButtonMode(ButtonMode tButtonMode)
        {
            m_tButtonMode = tButtonMode;
        }

        /// <summary>
        /// The ColorType value is used directly as the array index, so an integer cast outside 0 to
        /// 11 throws IndexOutOfRangeException.
        /// </summary>
        public void SetColor(ColorType tType, Color tColor)
        {
            m_taColors[(Int32)tType] = tColor;
        }

        public Color GetColor(ColorType tType)
        {
            return m_taColors[(Int32)tType];
        }

        public void SetColorDefault(ColorType tType, Color tColor)
        {
            m_taColorDefaults[(Int32)tType] = tColor;
        }

        public Color GetColorDefault(ColorType tType)
        {
            return m_taColorDefaults[(Int32)tType];
        }

        /// <summary>
        /// Copies the colors, defaults and custom colors. It then replaces the destination's
        /// excluded controls and button panels with the same Control references. The destination
        /// keeps its own button mode and strict-exclude flag.
        /// </summary>
        public void CopyTo(ref ClassFormColors tDest)
        {
            CopyColorsTo(ref tDest);
            tDest.ClearExcludedControls();
            for (Int32 a1 = 0; a1 < m_tlExcludedControls.Count; a1++)
            {
                tDest.AddExcludedControl(m_tlExcludedControls[a1]);
            }
            tDest.ClearButtonPanels();
            for (Int32 a1 = 0; a1 < m_tlButtonPanels.Count; a1++)
            {
                tDest.AddButtonPanel(m_tlButtonPanels[a1]);
            }
        }

        /// <summary>
        /// Overwrites every current and default color of tDest and rebuilds its custom colors in
        /// the same order. The destination's excluded controls and button panels are not changed.
        /// </summary>
        public void CopyColorsTo(ref ClassFormColors tDest)
        {
            for (Int32 a1 = 0; a1 < CFC_COLORCOUNT; a1++)
            {
                tDest.SetColor((ColorType)a1, m_taColors[a1]);
                tDest.SetColorDefault((ColorType)a1, m_taColorDefaults[a1]);
            }
            tDest.ClearCustomColors();
            for (Int32 a1 = 0; a1 < m_slCustomColorNames.Count; a1++)
            {
                tDest.SetCustomColor(m_slCustomColorNames[a1], m_tlCustomColors[a1]);
            }
        }

        /// <summary>
        /// The new instance comes from the parameterless constructor, so it has the default button
        /// mode, not this instance's mode.
        /// </summary>
        public ClassFormColors CreateCopy()
        {
            ClassFormColors tColors = new ClassFormColors();
            CopyTo(ref tColors);
            return tColors;
        }

        /// <summary>
        /// Replaces every current color with its default. Call this after changing the defaults so
        /// the new values reach the current colors, then call AssignColorsToForm to repaint.
        /// </summary>
        public void ResetColors()
        {
            for (Int32 a1 = 0; a1 < m_taColors.Length; a1++)
            {
                m_taColors[a1] = m_taColorDefaults[a1];
            }
        }

        /// <summary>
        /// Only the defaults change here; the current colors stay as they are until ResetColors
        /// runs.
        /// </summary>
        public void ResetDefaultColors()
        {
            SetColorDefault(ColorType.ControlFont, CFC_CONTROLFONT_COLOR_DEF);
            SetColorDefault(ColorType.Edit, CFC_EDIT_COLOR_DEF);
            SetColorDefault(ColorType.EditFont, CFC_EDITFONT_COLOR_DEF);
            SetColorDefault(ColorType.Button, CFC_BUTTON_COLOR_DEF);
            SetColorDefault(ColorType.ButtonFont, CFC_BUTTONFONT_COLOR_DEF);
            SetColorDefault(ColorType.Panel, CFC_PANEL_COLOR_DEF);
            SetColorDefault(ColorType.Toolbar, CFC_TOOLBAR_COLOR_DEF);
            SetColorDefault(ColorType.ToolbarFont, CFC_TOOLBARFONT_COLOR_DEF);
            SetColorDefault(ColorType.Form, CFC_FORM_COLOR_DEF);
            SetColorDefault(ColorType.FormFont, CFC_FORMFONT_COLOR_DEF);
            SetColorDefault(ColorType.Menu, CFC_MENU_COLOR_DEF);
            SetColorDefault(ColorType.MenuFont, CFC_MENUFONT_COLOR_DEF);
        }

        /// <summary>
        /// Switches the defaults to the dark set. Like ResetDefaultColors, it does not change the
        /// current colors.
        /// </summary>
        public void ResetDefaultColorsDark()
        {
            SetColorDefault(ColorType.ControlFont, CFC_CONTROLFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Edit, CFC_EDIT_COLORDARK_DEF);
            SetColorDefault(ColorType.EditFont, CFC_EDITFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Button, CFC_BUTTON_COLORDARK_DEF);
            SetColorDefault(ColorType.ButtonFont, CFC_BUTTONFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Panel, CFC_PANEL_COLORDARK_DEF);
            SetColorDefault(ColorType.Toolbar, CFC_TOOLBAR_COLORDARK_DEF);
            SetColorDefault(ColorType.ToolbarFont, CFC_TOOLBARFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Form, CFC_FORM_COLORDARK_DEF);
            SetColorDefault(ColorType.FormFont, CFC_FORMFONT_COLORDARK_DEF);
            SetColorDefault(ColorType.Menu, CFC_MENU_COLORDARK_DEF);
            SetColorDefault(ColorType.MenuFont, CFC_MENUFONT_COLORDARK_DEF);
        }

        /// <summary>
        /// Reads defaults from an existing form. The form supplies Form, FormFont and ControlFont.
        /// Later matches in depth-first order overwrite earlier ones, so the last menu strip,
        /// button, toolbar or panel found sets its defaults. Edit and EditFont defaults are not
        /// read, and nested forms are skipped.
        /// </summary>
        public void SetDefaultColorsFromForm(Form tForm)
        {
            List<Control> tlControls = new List<Control>();
            tlControls.Add(tForm);
            GetAllSubcontrols(tForm, tlControls, false);
            foreach (Control curControl in tlControls)
            {
                if (curControl is Form)
                {
                    SetColorDefault(ColorType.Form, curControl.BackColor);
                    SetColorDefault(ColorType.FormFont, curControl.ForeColor);
                    SetColorDefault(ColorType.ControlFont, curControl.ForeColor);
                }
                // MenuStrip derives from ToolStrip, not ToolBar, so a menu strip never reaches the
                // toolbar branch below.
                if (curControl is MenuStrip)
                {
                    SetColorDefault(ColorType.Menu, curControl.BackColor);
                    SetColorDefault(ColorType.MenuFont, curControl.ForeColor);
                }
                if (curControl is Button)
                {
                    SetColorDefault(ColorType.Button, curControl.BackColor);
                    SetColorDefault(ColorType.ButtonFont, curControl.ForeColor);
                }
                if (curControl is ToolBar)
                {
                    SetColorDefault(ColorType.Toolbar, curControl.BackColor);
                    SetColorDefault(ColorType.ToolbarFont, curControl.ForeColor);
                }
                // This test also matches classes derived from Panel, such as TabPage and
                // FlowLayoutPanel, so their backgrounds can set the Panel default too.
                if (curControl is Panel)
                {
                    SetColorDefault(ColorType.Panel, curControl.BackColor);
                }
            }
        }

        public void ClearCustomColors()
        {
            // Both lists are recreated together so names and colors keep matching indexes.
            m_slCustomColorNames = new List<string>();
            m_tlCustomColors = new List<Color>();
        }

        /// <summary>
        /// Finds the name with an ordinal, case-sensitive comparison. An existing name has its
        /// color replaced in place; a new name is added to the end of both lists. For example,
        /// setting "Highlight" twice leaves one entry holding the second color. Returns false only
        /// if an exception is thrown.
        /// </summary>
        public Boolean SetCustomColor(string sColorName, Color tColor)
        {
            Int32 iColorNameIndex = -1;
            try
            {
                for (Int32 a1 = 0; a1 < m_slCustomColorNames.Count; a1++)
                {
                    if (m_slCustomColorNames[a1] == sColorName)
                    {
                        iColorNameIndex = a1;
                        break;
                    }
                }
                if (iColorNameIndex == -1)
                {
                    m_slCustomColorNames.Add(sColorName);
                    m_tlCustomColors.Add(tColor);
                }
                else
                {
                    m_tlCustomColors[iColorNameIndex] = tColor;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Color GetCustomColor(string sColorName)
        {
            // An unknown name returns the light ControlFont default, so a caller cannot tell a
            // missing name from a stored color equal to it.
            Color tColorResult = CFC_CONTROLFONT_COLOR_DEF;
            for (Int32 a1 = 0; a1 < m_slCustomColorNames.Count; a1++)
            {
                if (m_slCustomColorNames[a1] == sColorName)
                {
                    tColorResult = m_tlCustomColors[a1];
                    break;
                }
            }
            return tColorResult;
        }

        /// <summary>
        /// Each built-in color falls back to its current value, so absent keys leave that color
        /// unchanged. Custom colors are read only for names already registered; names present only
        /// in the settings are not picked up. The button mode falls back to CFC_BUTTONMODE_DEF
        /// rather than the current mode, and the stored integer is cast as is, so an unknown value
        /// ends in the last branch of SetButtonColors.
        /// </summary>
        public void LoadFromClassInit(ClassInit tInit, ClassFormColors tDefaultColors)
        {
            if (tDefaultColors == null)
            {
                tDefaultColors = this;
            }
            for (Int32 a1 = 0; a1 < m_taColors.Length; a1++)
            {
                ColorType tColorType = (ColorType)a1;
                // Enum.GetNames returns names sorted by value, so index a1 pairs each name with
                // the color at that index, e.g. a1 = 2 gives the key ColorEditFont. Colors are
                // stored as ToArgb integers, e.g. opaque white is stored as -1.
                SetColor(tColorType, Color.FromArgb(tInit.EntryGetInt("Color" + (Enum.GetNames(typeof(ColorType)))[a1], GetColor(tColorType).ToArgb())));
            }
            for (Int32 a1 = 0; a1 < m_slCustomColorNames.Count; a1++)
            {
                Color tColor = Color.FromArgb(tInit.EntryGetInt("ColorCustom" + m_slCustomColorNames[a1], m_tlCustomColors[a1].ToArgb()));
                SetCustomColor(m_slCustomColorNames[a1], tColor);
            }
            m_tButtonMode = (ButtonMode)tInit.EntryGetInt("ColorButtonMode", (Int32)CFC_BUTTONMODE_DEF);
        }

        /// <summary>
        /// Writes the same keys LoadFromClassInit reads, so any key name must change in both
        /// methods together.
        /// </summary>
        public void SaveToClassInit(ref ClassInit tInit)
        {
            for (Int32 a1 = 0; a1 < m_taColors.Length; a1++)
            {
                ColorType tColorType = (ColorType)a1;
                tInit.EntryAddInt("Color" + (Enum.GetNames(typeof(ColorType)))[a1], GetColor(tColorType).ToArgb());
            }
            for (Int32 a1 = 0; a1 < m_slCustomColorNames.Count; a1++)
            {
                tInit.EntryAddInt("ColorCustom" + m_slCustomColorNames[a1], m_tlCustomColors[a1].ToArgb());
            }
            tInit.EntryAddInt("ColorButtonMode", (Int32)m_tButtonMode);
        }

        /// <summary>
        /// Depth-first pre-order: each child is added before its own children. The root is not
        /// added, so callers add it first. A nested Form is skipped with its whole subtree unless
        /// bIncludeSubForms is true.
        /// </summary>
        public void GetAllSubcontrols(Control tControl, List<Control> tControlList, Boolean bIncludeSubForms)
        {
            foreach (Control curControl in tControl.Controls)
            {
                if (!(curControl is Form) || bIncludeSubForms)
                {
                    tControlList.Add(curControl);
                    if (curControl.Controls.Count > 0)
                    {
                        GetAllSubcontrols(curControl, tControlList, bIncludeSubForms);
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates are ignored, so adding the same control twice leaves one entry.
        /// </summary>
        public void AddExcludedControl(Control tControl)
        {
            if (!m_tlExcludedControls.Contains(tControl))
            {
                m_tlExcludedControls.Add(tControl);
            }
        }

        /// <summary>
        /// Excludes the control and every descendant it has at call time. Controls added to it
        /// later are not excluded.
        /// </summary>
        public void AddExcludedControlWithSubcontrols(Control tControl)
        {
            List<Control> tlControls = new List<Control>();
            tlControls.Add(tControl);
            GetAllSubcontrols(tControl, tlControls, false);
            for (Int32 a1 = 0; a1 < tlControls.Count; a1++)
            {
                if (!m_tlExcludedControls.Contains(tlControls[a1]))
                {
                    m_tlExcludedControls.Add(tlControls[a1]);
                }
            }
        }
        /// <summary>
        /// Only AssignColorsToForm reads this flag; AssignColorsToControlList takes the value as
        /// its own argument.
        /// </summary>
        public void SetStrictExclude(Boolean bStrictExclude)
        {
            m_bStrictExclude = bStrictExclude;
        }
        
        public void ClearExcludedControls()
        {
            m_tlExcludedControls = new List<Control>();
        }

        /// <summary>
        /// Duplicates are ignored. Listed controls get the Form background in
        /// AssignColorsToControlList.
        /// </summary>
        public void AddButtonPanel(Control tControl)
        {
            if (m_tlButtonPanels.Contains(tControl) == false)
            {
                m_tlButtonPanels.Add(tControl);
            }
        }

        public void ClearButtonPanels()
        {
            m_tlButtonPanels = new List<Control>();
        }

        /// <summary>
        /// The form is first in the list, so its own colors are set before its children's.
        /// </summary>
        public Boolean AssignColorsToForm(Form tForm)
        {
            List<Control> tlControls = new List<Control>();
            tlControls.Add(tForm);
            GetAllSubcontrols(tForm, tlControls, false);
            return AssignColorsToControlList(tlControls, true, m_bStrictExclude);
        }

        /// <summary>
        /// Each control takes the first type branch that matches, and types not listed are left
        /// alone. Menu and MenuFont colors are not applied here. Any exception stops the loop and
        /// returns false, and controls already processed keep their new colors.
        /// </summary>
        public Boolean AssignColorsToControlList(List<Control> tControlList, Boolean bSkipExcludedControls, Boolean bStrictExclude)
        {
            try
            {
                foreach (Control tControl in tControlList)
                {
                    if (bSkipExcludedControls && m_tlExcludedControls.Contains(tControl) ) // do not apply colors to some controls
                    {
                        // In non-strict mode an excluded control still gets the default FormFont
                        // color, not the current one. Strict mode leaves the control unchanged.
                        if (bStrictExclude == false)
                        {
                            if (tControl.ForeColor.Equals(GetColorDefault(ColorType.FormFont)) == false)
                            {
                                tControl.ForeColor = GetColorDefault(ColorType.FormFont);
                            }
                        }
                    }
                    else if (tControl is TextBox || tControl is ComboBox || tControl is RichTextBox || tControl is ListView || tControl is TreeView) // text box and edit replacements
                    {
                        // RichTextBox is tested separately in the condition above because it does
                        // not derive from TextBox.
                        tControl.ForeColor = GetColor(ColorType.EditFont);
                        tControl.BackColor = GetColor(ColorType.Edit);
                    }
                    else if (tControl is ToolBar) // toolbars
                    {
                        tControl.ForeColor = GetColor(ColorType.ToolbarFont);
                        tControl.BackColor = GetColor(ColorType.Toolbar);
                    }
                    else if (tControl is Panel || tControl is TabPage) // panels and tab pages
                    {
                        tControl.BackColor = GetColor(ColorType.Panel);
                        // A button panel is first given the panel color and then overwritten with
                        // the form color.
                        if (m_tlButtonPanels.Contains(tControl))
                        {
                            tControl.BackColor = GetColor(ColorType.Form);
                        }
                    }
                    else if (tControl is Button) // buttons
                    {
                        SetButtonColors((Button)tControl, GetColor(ColorType.ButtonFont), GetColor(ColorType.Button), m_tButtonMode);
                    }
                    else if (tControl is Label || tControl is CheckBox || tControl is RadioButton) // other controls
                    {
                        tControl.ForeColor = GetColor(ColorType.ControlFont);
                    }
                    else if (tControl is Form) // form and menu
                    {
                        // A form with a main menu strip keeps its ForeColor; the background is set
                        // either way.
                        if (((Form)tControl).MainMenuStrip == null)
                        {
                            tControl.ForeColor = GetColor(ColorType.FormFont);
                        }
                        tControl.BackColor = GetColor(ColorType.Form);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SetButtonColors(Button tButton, Color tFontColor, Color tBackColor, ButtonMode tButtonMode)
        {
            // ToArgb compares only the color value, so a system color and an identical FromArgb
            // color both count as the system button colors. In that case, or in SystemStyle mode,
            // the button goes back to system drawing and its colors are not assigned.
            if ((tButtonMode == ButtonMode.SystemStyle) || ((tBackColor.ToArgb() == SystemColors.Control.ToArgb()) && (tFontColor.ToArgb() == SystemColors.ControlText.ToArgb())))
            {
                tButton.FlatStyle = FlatStyle.System;
                tButton.UseVisualStyleBackColor = true;
                tButton.UseCompatibleTextRendering = false;
            }
            else
            {
                if (tButtonMode == ButtonMode.FlatStyle)
                {
                    tButton.FlatStyle = FlatStyle.Flat;
                    tButton.UseCompatibleTextRendering = false;
                    tButton.FlatAppearance.BorderSize = 1;
                }
                else if (tButtonMode == ButtonMode.FlatStyleCompatibleRenderer)
                {
                    tButton.FlatStyle = FlatStyle.Flat;
                    tButton.UseCompatibleTextRendering = true;
                    tButton.FlatAppearance.BorderSize = 1;
                }
                else if (tButtonMode == ButtonMode.FlatStyleNoBorder)
                {
                    tButton.FlatStyle = FlatStyle.Flat;
                    tButton.UseCompatibleTextRendering = false;
                    tButton.FlatAppearance.BorderSize = 0;
                }
                else // NoStyleBackgroundColor
                {
                    // Reached for NoStyleBackgroundColor and for any other value. Turning off
                    // UseVisualStyleBackColor lets the BackColor set below show on a standard
                    // button.
                    tButton.FlatStyle = FlatStyle.Standard;        
                    tButton.UseVisualStyleBackColor = false;
                }
                tButton.ForeColor = tFontColor;
                tButton.BackColor = tBackColor;
            }
        }
    }
}

/*
 * An options dialog that edits a shared ClassOptions object. The constructor shows the stored
 * settings in the controls through InitOptions. Colour picks go to a private ClassFormColors copy,
 * so the form can preview them while the shared colours stay as they were. StoreOptions copies the
 * checkboxes, the editor path, the swatch colours and both fonts back into the shared object.
 * Nothing in the form calls StoreOptions; BtnOK only closes with DialogResult.OK, so the caller
 * must call StoreOptions to keep the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
	public class FrmOptions : Form
	{
		private IContainer components;

		/// <summary>
		/// Set true when either font is picked and false when either font is reset, so the last
		/// font action on either font decides the value. StoreOptions copies it into the options.
		/// </summary>
		public bool m_bUseFontSettings;

		private Panel PnlBackground;

		private CheckBox ChkEnableTools;

		private CheckBox ChkStartWithWizard;

		private Button BtnFontReset2;

		private Button BtnFont2;

		private Label LblFont2;

		private Button BtnFontReset;

		private Button BtnFont;

		private Label LblFont;

		private Button BtnCancel;

		private Button BtnOK;

		private FontDialog FodFont;

		private FontDialog FodFont2;

		private Button BtnExternalEditor;

		private TextBox EdtExternalEditor;

		private Label LblExternalEditor;

		private OpenFileDialog OpdFile;

		private ClassInit m_tLanguage;

		private ClassOptions m_tOptions;

		private Panel PnlColorPanel;

		private Panel PnlColorForm;

		private Panel PnlColorControlFont;

		private Panel PnlColorButton;

		private Panel PnlColorButtonFont;

		private Button BtnColorsReset;

		private Panel PnlColorEdit;

		private Panel PnlColorEditFont;

		private Label LblColors;

		private ToolTip TolTip;

		/// <summary>
		/// Working copy of the colours, used for the live preview; the shared options get colours
		/// only from the swatch panels in StoreOptions.
		/// </summary>
		private ClassFormColors m_tTempFormColors;

		private ColorDialog CldColor;

		/// <summary>
		/// Picks the palette for the next reset click. It starts true, so the first click loads the
		/// defaults, the second the dark palette, and so on in turn.
		/// </summary>
		private bool m_bDefaultColorReset;

		// The editor font shown here; the shared options get it only in StoreOptions.
		private Font m_tFont2;

		/// <summary>
		/// Only the reference is kept, so m_tOptions points at the caller's object and StoreOptions
		/// changes it in place. The swatches are added as excluded controls before
		/// AssignColorsToForm first runs. SetLanguage runs before InitOptions, which then writes
		/// font names over the BtnFont and BtnFont2 captions.
		/// </summary>
		public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
		{
			InitializeComponent();
			// Overrides the font set by InitializeComponent; InitOptions later reads Font to fill
			// BtnFont and FodFont.
			Font = tFont;
			PnlBackground.Font = tFont;
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			m_bUseFontSettings = m_tOptions.m_bUseFontSettings;
			m_bDefaultColorReset = true;
			m_tTempFormColors = new ClassFormColors();
			// The copy lets a cancelled dialog leave the shared colours unchanged.
			m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);
			m_tTempFormColors.AddExcludedControl(PnlColorEditFont);
			m_tTempFormColors.AddExcludedControl(PnlColorEdit);
			m_tTempFormColors.AddExcludedControl(PnlColorButtonFont);
			m_tTempFormColors.AddExcludedControl(PnlColorButton);
			m_tTempFormColors.AddExcludedControl(PnlColorControlFont);
			m_tTempFormColors.AddExcludedControl(PnlColorForm);
			m_tTempFormColors.AddExcludedControl(PnlColorPanel);
			m_tTempFormColors.AssignColorsToForm(this);
			SetLanguage();
			InitOptions();
		}

		private void BtnExternalEditor_Click(object sender, EventArgs e)
		{
			if (OpdFile.ShowDialog() == DialogResult.OK)
			{
				EdtExternalEditor.Text = OpdFile.FileName;
			}
		}

		private void PnlColorEditFont_Click(object sender, EventArgs e)
		{
			// All seven swatch panels share this handler, so sender tells which one was clicked.
			Panel panel = (Panel)sender;
			CldColor.Color = panel.BackColor;
			if (CldColor.ShowDialog() == DialogResult.OK)
			{
				panel.BackColor = CldColor.Color;
				// All seven swatches are read again, not just the clicked one, so the working copy
				// always matches what the panels show.
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
				m_tTempFormColors.AssignColorsToForm(this);
			}
		}

		private void BtnColorsReset_Click(object sender, EventArgs e)
		{
			// Trace: on the first click the flag is true, so the defaults load and the flag
			// becomes false. On the second click the dark palette loads and the flag becomes true
			// again.
			if (m_bDefaultColorReset)
			{
				m_bDefaultColorReset = false;
				m_tTempFormColors.ResetDefaultColors();
				m_tTempFormColors.ResetColors();
			}
			else
			{
				m_bDefaultColorReset = true;
				m_tTempFormColors.ResetDefaultColorsDark();
				m_tTempFormColors.ResetColors();
			}
			// The swatches are refreshed from the working copy because StoreOptions reads its
			// colours from the panels, not from m_tTempFormColors.
			PnlColorEditFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
			PnlColorEdit.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
			PnlColorButtonFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
			PnlColorButton.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
			PnlColorControlFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
			PnlColorForm.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
			PnlColorPanel.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);
			m_tTempFormColors.AssignColorsToForm(this);
		}

		private void BtnFont_Click(object sender, EventArgs e)
		{
			if (FodFont.ShowDialog() == DialogResult.OK)
			{
				// The background panel gets the font explicitly as well, as in the constructor.
				Font = FodFont.Font;
				PnlBackground.Font = Font;
				BtnFont.Text = Font.Name;
				m_bUseFontSettings = true;
			}
		}

		private void BtnFontReset_Click(object sender, EventArgs e)
		{
			// FodFont is updated too, so the next font dialog opens on the reset font.
			Font = SystemFonts.IconTitleFont;
			PnlBackground.Font = Font;
			FodFont.Font = Font;
			BtnFont.Text = Font.Name;
			m_bUseFontSettings = false;
		}

		private void BtnFont2_Click(object sender, EventArgs e)
		{
			if (FodFont2.ShowDialog() == DialogResult.OK)
			{
				m_tFont2 = FodFont2.Font;
				BtnFont2.Text = FodFont2.Font.Name;
				m_bUseFontSettings = true;
			}
		}

		private void BtnFontReset2_Click(object sender, EventArgs e)
		{
			// The editor default is TRANSKIT_EDITOR_FONT at two points above the icon title size;
			// for example, a 9 pt icon title font gives 11 pt.
			m_tFont2 = new Font(ClassOptions.TRANSKIT_EDITOR_FONT, SystemFonts.IconTitleFont.Size + 2f);
			FodFont2.Font = m_tFont2;
			BtnFont2.Text = m_tFont2.Name;
			m_bUseFontSettings = false;
		}

		/// <summary>
		/// The colours come from the shared options rather than the working copy; the two hold the
		/// same values right after construction. m_tOptions.m_tFont2 must not be null, because its
		/// Name is read.
		/// </summary>
		public void InitOptions()
		{
			ChkEnableTools.Checked = m_tOptions.m_bEnableTools;
			ChkStartWithWizard.Checked = m_tOptions.m_bStartWithWizard;
			EdtExternalEditor.Text = m_tOptions.m_sExternalEditor;
			PnlColorEditFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
			PnlColorEdit.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
			PnlColorButtonFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
			PnlColorButton.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
			PnlColorControlFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
			PnlColorForm.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
			PnlColorPanel.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);
			BtnFont.Text = Font.Name;
			FodFont.Font = Font;
			m_tFont2 = m_tOptions.m_tFont2;
			BtnFont2.Text = m_tFont2.Name;
			FodFont2.Font = m_tFont2;
		}

		/// <summary>
		/// The shared colours are taken from the swatch panels, which match the working copy after
		/// every pick or reset.
		/// </summary>
		public void StoreOptions()
		{
			m_tOptions.m_bEnableTools = ChkEnableTools.Checked;
			m_tOptions.m_bStartWithWizard = ChkStartWithWizard.Checked;
			m_tOptions.m_sExternalEditor = EdtExternalEditor.Text;
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
			m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
			// The main font is stored only as name and size, taken from the form's current Font.
			m_tOptions.m_sFontName = Font.Name;
			m_tOptions.m_fFontSize = Font.Size;
			// m_tFont2 is kept in step by both the pick and the reset handlers, so it holds the
			// current editor font.
			m_tOptions.m_sFontName2 = m_tFont2.Name;
			m_tOptions.m_fFontSize2 = m_tFont2.Size;
			// Font(string, float) keeps only name and size, so the stored editor font has the
			// regular style whatever style was picked.
			m_tOptions.m_tFont2 = new Font(m_tOptions.m_sFontName2, m_tOptions.m_fFontSize2);
		}

		/// <summary>
		/// Each text is looked up by key, and the second argument is the text used when the entry
		/// is absent. Both reset buttons share the "FrmOptions.BtnFontReset" key.
		/// </summary>
		private void SetLanguage()
		{
			Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
			ChkEnableTools.Text = m_tLanguage.EntryGetString("FrmOptions.ChkEnableTools", "Enabled tools");
			ChkStartWithWizard.Text = m_tLanguage.EntryGetString("FrmOptions.ChkStartWithWizard", "Start with wizard");
			LblExternalEditor.Text = m_tLanguage.EntryGetString("FrmOptions.LblExternalEditor", "External editor");
			LblColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
			LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
			LblFont2.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont2", "Font 2");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");
			TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
			TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
			TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
			TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
			TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
			TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
			TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
			TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
			TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
			TolTip.SetToolTip(BtnFontReset2, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
		}

		/// <summary>
		/// In this form, components holds only the ToolTip, which was created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout set up by code. The seven swatch panels all use PnlColorEditFont_Click. BtnOK and
		/// BtnCancel set DialogResult and are the accept and cancel buttons, so Enter and Escape
		/// also close the dialog. The Font set here is replaced in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			PnlBackground = new Panel();
			PnlColorPanel = new Panel();
			PnlColorForm = new Panel();
			PnlColorControlFont = new Panel();
			PnlColorButton = new Panel();
			PnlColorButtonFont = new Panel();
			BtnColorsReset = new Button();
			PnlColorEdit = new Panel();
			PnlColorEditFont = new Panel();
			LblColors = new Label();
			BtnExternalEditor = new Button();
			EdtExternalEditor = new TextBox();
			LblExternalEditor = new Label();
			ChkEnableTools = new CheckBox();
			ChkStartWithWizard = new CheckBox();
			BtnFontReset2 = new Button();
			BtnFont2 = new Button();
			LblFont2 = new Label();
			BtnFontReset = new Button();
			BtnFont = new Button();
			LblFont = new Label();
			BtnCancel = new Button();
			BtnOK = new Button();
			FodFont = new FontDialog();
			FodFont2 = new FontDialog();
			OpdFile = new OpenFileDialog();
			TolTip = new ToolTip(components);
			CldColor = new ColorDialog();
			PnlBackground.SuspendLayout();
			SuspendLayout();
			PnlBackground.BackColor = Color.White;
			PnlBackground.Controls.Add(PnlColorPanel);
			PnlBackground.Controls.Add(PnlColorForm);
			PnlBackground.Controls.Add(PnlColorControlFont);
			PnlBackground.Controls.Add(PnlColorButton);
			PnlBackground.Controls.Add(PnlColorButtonFont);
			PnlBackground.Controls.Add(BtnColorsReset);
			PnlBackground.Controls.Add(PnlColorEdit);
			PnlBackground.Controls.Add(PnlColorEditFont);
			PnlBackground.Controls.Add(LblColors);
			PnlBackground.Controls.Add(BtnExternalEditor);
			PnlBackground.Controls.Add(EdtExternalEditor);
			PnlBackground.Controls.Add(LblExternalEditor);
			PnlBackground.Controls.Add(ChkEnableTools);
			PnlBackground.Controls.Add(ChkStartWithWizard);
			PnlBackground.Controls.Add(BtnFontReset2);
			PnlBackground.Controls.Add(BtnFont2);
			PnlBackground.Controls.Add(LblFont2);
			PnlBackground.Controls.Add(BtnFontReset);
			PnlBackground.Controls.Add(BtnFont);
			PnlBackground.Controls.Add(LblFont);
			PnlBackground.Dock = DockStyle.Top;
			PnlBackground.Location = new Point(0, 0);
			PnlBackground.Name = "PnlBackground";
			PnlBackground.Size = new Size(556, 217);
			PnlBackground.TabIndex = 0;
			PnlColorPanel.BorderStyle = BorderStyle.FixedSingle;
			PnlColorPanel.Cursor = Cursors.Hand;
			PnlColorPanel.Location = new Point(473, 107);
			PnlColorPanel.Name = "PnlColorPanel";
			PnlColorPanel.Size = new Size(38, 24);
			PnlColorPanel.TabIndex = 12;
			PnlColorPanel.Click += PnlColorEditFont_Click;
			PnlColorForm.BackColor = SystemColors.Control;
			PnlColorForm.BorderStyle = BorderStyle.FixedSingle;
			PnlColorForm.Cursor = Cursors.Hand;
			PnlColorForm.Location = new Point(429, 107);
			PnlColorForm.Name = "PnlColorForm";
			PnlColorForm.Size = new Size(38, 24);
			PnlColorForm.TabIndex = 11;
			PnlColorForm.Click += PnlColorEditFont_Click;
			PnlColorControlFont.BackColor = Color.Black;
			PnlColorControlFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorControlFont.Cursor = Cursors.Hand;
			PnlColorControlFont.Location = new Point(385, 107);
			PnlColorControlFont.Name = "PnlColorControlFont";
			PnlColorControlFont.Size = new Size(38, 24);
			PnlColorControlFont.TabIndex = 10;
			PnlColorControlFont.Click += PnlColorEditFont_Click;
			PnlColorButton.BackColor = SystemColors.Control;
			PnlColorButton.BorderStyle = BorderStyle.FixedSingle;
			PnlColorButton.Cursor = Cursors.Hand;
			PnlColorButton.Location = new Point(340, 107);
			PnlColorButton.Name = "PnlColorButton";
			PnlColorButton.Size = new Size(38, 24);
			PnlColorButton.TabIndex = 9;
			PnlColorButton.Click += PnlColorEditFont_Click;
			PnlColorButtonFont.BackColor = Color.Black;
			PnlColorButtonFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorButtonFont.Cursor = Cursors.Hand;
			PnlColorButtonFont.Location = new Point(296, 107);
			PnlColorButtonFont.Name = "PnlColorButtonFont";
			PnlColorButtonFont.Size = new Size(38, 24);
			PnlColorButtonFont.TabIndex = 8;
			PnlColorButtonFont.Click += PnlColorEditFont_Click;
			BtnColorsReset.Location = new Point(517, 107);
			BtnColorsReset.Name = "BtnColorsReset";
			BtnColorsReset.Size = new Size(28, 26);
			BtnColorsReset.TabIndex = 13;
			BtnColorsReset.Text = "<";
			BtnColorsReset.UseVisualStyleBackColor = true;
			BtnColorsReset.Click += BtnColorsReset_Click;
			PnlColorEdit.BorderStyle = BorderStyle.FixedSingle;
			PnlColorEdit.Cursor = Cursors.Hand;
			PnlColorEdit.Location = new Point(252, 107);
			PnlColorEdit.Name = "PnlColorEdit";
			PnlColorEdit.Size = new Size(38, 24);
			PnlColorEdit.TabIndex = 7;
			PnlColorEdit.Click += PnlColorEditFont_Click;
			PnlColorEditFont.BackColor = Color.Black;
			PnlColorEditFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorEditFont.Cursor = Cursors.Hand;
			PnlColorEditFont.Location = new Point(208, 107);
			PnlColorEditFont.Name = "PnlColorEditFont";
			PnlColorEditFont.Size = new Size(38, 24);
			PnlColorEditFont.TabIndex = 6;
			PnlColorEditFont.Click += PnlColorEditFont_Click;
			LblColors.AutoSize = true;
			LblColors.Location = new Point(9, 113);
			LblColors.Name = "LblColors";
			LblColors.Size = new Size(42, 15);
			LblColors.TabIndex = 5;
			LblColors.Text = "Colors";
			BtnExternalEditor.Location = new Point(517, 72);
			BtnExternalEditor.Name = "BtnExternalEditor";
			BtnExternalEditor.Size = new Size(28, 26);
			BtnExternalEditor.TabIndex = 4;
			BtnExternalEditor.Text = "...";
			BtnExternalEditor.UseVisualStyleBackColor = true;
			BtnExternalEditor.Click += BtnExternalEditor_Click;
			EdtExternalEditor.Location = new Point(208, 75);
			EdtExternalEditor.Name = "EdtExternalEditor";
			EdtExternalEditor.Size = new Size(303, 21);
			EdtExternalEditor.TabIndex = 3;
			LblExternalEditor.AutoSize = true;
			LblExternalEditor.Location = new Point(9, 78);
			LblExternalEditor.Name = "LblExternalEditor";
			LblExternalEditor.Size = new Size(86, 15);
			LblExternalEditor.TabIndex = 2;
			LblExternalEditor.Text = "External editor";
			ChkEnableTools.AutoSize = true;
			ChkEnableTools.Location = new Point(12, 43);
			ChkEnableTools.Name = "ChkEnableTools";
			ChkEnableTools.Size = new Size(129, 19);
			ChkEnableTools.TabIndex = 1;
			ChkEnableTools.Text = "Enable tools menu";
			ChkEnableTools.UseVisualStyleBackColor = true;
			ChkStartWithWizard.AutoSize = true;
			ChkStartWithWizard.Location = new Point(12, 12);
			ChkStartWithWizard.Name = "ChkStartWithWizard";
			ChkStartWithWizard.Size = new Size(115, 19);
			ChkStartWithWizard.TabIndex = 0;
			ChkStartWithWizard.Text = "Start with wizard";
			ChkStartWithWizard.UseVisualStyleBackColor = true;
			BtnFontReset2.Location = new Point(405, 180);
			BtnFontReset2.Name = "BtnFontReset2";
			BtnFontReset2.Size = new Size(28, 26);
			BtnFontReset2.TabIndex = 19;
			BtnFontReset2.Text = "<";
			BtnFontReset2.UseVisualStyleBackColor = true;
			BtnFontReset2.Click += BtnFontReset2_Click;
			BtnFont2.Location = new Point(208, 180);
			BtnFont2.Name = "BtnFont2";
			BtnFont2.Size = new Size(191, 26);
			BtnFont2.TabIndex = 18;
			BtnFont2.Text = "Font 2";
			BtnFont2.UseVisualStyleBackColor = true;
			BtnFont2.Click += BtnFont2_Click;
			LblFont2.AutoSize = true;
			LblFont2.Location = new Point(9, 184);
			LblFont2.Name = "LblFont2";
			LblFont2.Size = new Size(41, 15);
			LblFont2.TabIndex = 17;
			LblFont2.Text = "Font 2";
			BtnFontReset.Location = new Point(405, 144);
			BtnFontReset.Name = "BtnFontReset";
			BtnFontReset.Size = new Size(28, 26);
			BtnFontReset.TabIndex = 16;
			BtnFontReset.Text = "<";
			BtnFontReset.UseVisualStyleBackColor = true;
			BtnFontReset.Click += BtnFontReset_Click;
			BtnFont.Location = new Point(208, 144);
			BtnFont.Name = "BtnFont";
			BtnFont.Size = new Size(191, 26);
			BtnFont.TabIndex = 15;
			BtnFont.Text = "Font";
			BtnFont.UseVisualStyleBackColor = true;
			BtnFont.Click += BtnFont_Click;
			LblFont.AutoSize = true;
			LblFont.Location = new Point(9, 148);
			LblFont.Name = "LblFont";
			LblFont.Size = new Size(31, 15);
			LblFont.TabIndex = 14;
			LblFont.Text = "Font";
			BtnCancel.Anchor = AnchorStyles.Bottom;
			BtnCancel.DialogResult = DialogResult.Cancel;
			BtnCancel.Location = new Point(281, 224);
			BtnCancel.Name = "BtnCancel";
			BtnCancel.Size = new Size(110, 26);
			BtnCancel.TabIndex = 2;
			BtnCancel.Text = "Cancel";
			BtnCancel.UseVisualStyleBackColor = true;
			BtnOK.Anchor = AnchorStyles.Bottom;
			BtnOK.DialogResult = DialogResult.OK;
			BtnOK.Location = new Point(165, 224);
			BtnOK.Name = "BtnOK";
			BtnOK.Size = new Size(110, 26);
			BtnOK.TabIndex = 1;
			BtnOK.Text = "OK";
			BtnOK.UseVisualStyleBackColor = true;
			FodFont.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FodFont2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			OpdFile.Filter = "(*.EXE)|*.exe|(*.*)|*.*";
			base.AcceptButton = BtnOK;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.CancelButton = BtnCancel;
			base.ClientSize = new Size(556, 255);
			base.Controls.Add(BtnCancel);
			base.Controls.Add(BtnOK);
			base.Controls.Add(PnlBackground);
			Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmOptions";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "Options";
			PnlBackground.ResumeLayout(false);
			PnlBackground.PerformLayout();
			ResumeLayout(false);
		}
	}
}

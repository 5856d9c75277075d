/*
 * Shows a fixed-size help dialog with a long multiline text box and an OK button. The constructor
 * first builds the controls, then applies colors from the options object, replaces the designer
 * font with the caller's font, and sets the text box height through the options' DPI calculation
 * (415 at the 96 DPI design base). SetLanguage runs last, so the texts from the language object
 * overwrite the designer captions. This order matters: BtnOK and EdtHelp are null until
 * InitializeComponent has run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
    public class FrmHelp : Form
    {
        //member-variables-------------------------------------------------------------------
        private ClassInit m_tLanguage;
        /// <summary>
        /// Supplies the form colors and the DPI scaling of the text box height. The constructor
        /// uses it and does not copy it, so the caller must pass a non-null instance.
        /// </summary>
        private ClassOptions m_tOptions;

        //controls---------------------------------------------------------------------------
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its DialogResult is OK and it is the form's AcceptButton, so a click or the Enter key
        /// sets the dialog result, which closes the form when it is shown with ShowDialog.
        /// </summary>
        private System.Windows.Forms.Button BtnOK;
        /// <summary>
        /// Multiline, with only a vertical scroll bar, so long help lines wrap rather than scroll
        /// sideways.
        /// </summary>
        private System.Windows.Forms.TextBox EdtHelp;

        //construction/destruction-----------------------------------------------------------
        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // Must come before any other statement here, because the lines below dereference
            // EdtHelp and set properties that InitializeComponent would otherwise overwrite.
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // Runs before SetLanguage and before the caller's font is set. It receives the form
            // itself, so its effect depends on the controls already existing.
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            // Replaces the 9 pt font set in InitializeComponent. The following line then fixes the
            // text box height independently of the font.
            this.Font = tFont;
            //assign-DPI-scaling-dependent values------------------------------
            EdtHelp.Height = m_tOptions.CalcDPIValue(415);
            //-----------------------------------------------------------------
            SetLanguage();
        }

        /// <summary>
        /// Standard Form disposal: on an explicit dispose it releases the component container, then
        /// lets the base class release the window and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //set-language-----------------------------------------------------------------------
        private void SetLanguage()
        {
            // Each lookup passes a key built from the form name and the control name, plus the
            // English text written here in code.
            this.Text = m_tLanguage.EntryGetString("FrmHelp.Caption",
                                       "Help");
            // The help text uses CRLF pairs because a Windows TextBox breaks lines only on \r\n.
            // Blank lines between sections come from doubled pairs.
            EdtHelp.Text = m_tLanguage.EntryGetString("FrmHelp.EdtHelp",
                                       "1. Introduction\r\n\r\n" +
                                       "This programs aim is to make the translation of\r\n" +
                                       "'Brightleaf-Software' - programs into other languages easier.\r\n" +
                                       "And this is the one and only function of this program.\r\n\r\n" +
                                       "Programs of the 'Brightleaf Software' - family use INI - files\r\n" +
                                       "to realize language switching, but this program mainly\r\n" +
                                       "encapsulates this(so you do not have to know how this\r\n" +
                                       "exactly works, but still are able to translate a program).\r\n\r\n" +
                                       "It is necessary to have the program which you want\r\n" +
                                       "to translate installed before translating it, otherwise\r\n" +
                                       "you cannot do anything with this program!\r\n\r\n" +
                                       "2.Usage example\r\n" +
                                       "A) Select the Language - INI - file\r\n" +
                                       "Within the first step we click on the 'Browse' - button.\r\n\r\n" +
                                       "Now it is time to select the matching INI-file and\r\n" +
                                       "to open it. Within this example the program is\r\n" +
                                       "installed to C:\\Program files\\Brightleaf\\Pic View\\ \r\n" +
                                       "and here we find the INI-file.\r\n\r\n" +
                                       "We select the Language.ini - file, the other files are for\r\n" +
                                       "the tools programs of Brightleaf Pic View and may also\r\n" +
                                       "be translated, but within this sample they are not relevant.\r\n\r\n" +
                                       "B) Select translation or add new\r\n" +
                                       "After opening the INI - file, you find the current\r\n" +
                                       "available translations below.\r\n\r\n" +
                                       "To modify an existing language, the language\r\n" +
                                       "is selected by mouse - click and the 'Edit' - button\r\n" +
                                       "afterwards.\r\n\r\n" +
                                       "In this sample we want to add a new language(french).\r\n" +
                                       "So we select the german('Deutsch') entry and click on\r\n" +
                                       "the 'Add new' - button. (Adding a new language always\r\n" +
                                       "requires an existing language as master, from which\r\n" +
                                       "it is 'cloned').\r\n\r\n" +
                                       "A dialog box appears, in which we enter the name for\r\n" +
                                       "the new language - 'Français'.\r\n\r\n" +
                                       "C) Translation\r\n" +
                                       "Now you find several lines in the lower part of\r\n" +
                                       "the window, which are always arranged by the same scheme:\r\n\r\n" +
                                       "Textphrase1 = 'Translation1'\r\n" +
                                       "Textphrase2 = 'Translation2'\r\n" +
                                       "...\r\n" +
                                       "TextphraseN = 'TranslationN'\r\n\r\n" +
                                       "D) Save settings\r\n" +
                                       "Now we select 'save settings'.You may also modify the\r\n" +
                                       "'Current default language' to your new language and\r\n" +
                                       "run the program(in this case Pic View) afterwards to\r\n" +
                                       "see how your translation looks like.\r\n\r\n" +
                                       "E) Optional: Send translation to Brightleaf Software\r\n" +
                                       "If you like to send in your translation to include\r\n" +
                                       "it directly into a program, send the files by using\r\n" +
                                       "the 'Send translation' - button.");
            // The designer also sets this caption to OK. The key lets a language entry replace it.
            BtnOK.Text = m_tLanguage.EntryGetString("FrmHelp.BtnOK",
                                       "OK");
        }

        //designer---------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.BtnOK = new System.Windows.Forms.Button();
            this.EdtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(191, 420);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 3;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // EdtHelp
            // 
            this.EdtHelp.Location = new System.Drawing.Point(-2, -1);
            this.EdtHelp.Multiline = true;
            this.EdtHelp.Name = "EdtHelp";
            this.EdtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EdtHelp.Size = new System.Drawing.Size(490, 415);
            this.EdtHelp.TabIndex = 4;
            // 
            // FrmHelp
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(488, 450);
            this.Controls.Add(this.EdtHelp);
            this.Controls.Add(this.BtnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows an about dialog with the program version, fixed vendor links and a list of translator
 * credits in random order. The constructor runs the designer layout, fills the translator panel,
 * copies the caller's font family onto the form and its child controls while keeping each
 * control's own size and style, then applies localized captions. Link labels open their target
 * through the options object on double-click. One shared context menu copies the text of whichever
 * link label it was opened on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TranslationKIT
{
    public partial class FrmInfo : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        private List<Translator> m_tlTranslators;

        public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            // We can't handle different font types at the same, 
            //so let us just have the same dialog font type on all dialogs.
            this.Font = new Font(tFont.Name, this.Font.Size, tFont.Style);

            // This must run before the font loops below, so that the loop over PnlTranslations
            // reaches the generated rows; otherwise those rows keep their hard-coded Microsoft
            // Sans Serif family.
            BuildTranslatorList();

            // Only direct children are visited, so PnlTranslations, itself a child of
            // PnlBackground, needs its own loop for its rows. BtnOK sits on the form and sets no
            // font of its own, so it takes the form font set above.
            foreach (Control tControl in PnlBackground.Controls)
            {
                tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);
            }

            foreach (Control tControl in PnlTranslations.Controls)
            {
                tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);
            }

            SetLanguage();

            // Replaces the designer placeholder text "LblVersion".
            LblVersion.Text = ClassOptions.TRANSKIT_VERSION;
        }

        private void LblDorneNia_DoubleClick(object sender, EventArgs e)
        {
            m_tOptions.StartProcess(@"http://www.vendor.example");
        }

        private void LblMail_DoubleClick(object sender, EventArgs e)
        {
            m_tOptions.StartProcess(@"mailto:info@vendor.example");
        }

        /// <summary>
        /// PopInfo is attached to both vendor links and to every translator link, and SourceControl
        /// tells which one opened the menu; the type check skips any other source.
        /// </summary>
        private void PopCopy_Click(object sender, EventArgs e)
        {
            if (PopInfo.SourceControl is LinkLabel)
            {
                Clipboard.SetText(((LinkLabel)PopInfo.SourceControl).Text);
            }
        }

        /// <summary>
        /// Fills the list, shuffles it, then creates the controls, so the rows appear in shuffled
        /// order and that order can change each time the dialog opens.
        /// </summary>
        private void BuildTranslatorList()
        {
            m_tlTranslators = new List<Translator>();

            AddTranslatorToList("Greek by:", "Translator A (translator.a@mail.example)", "mailto:translator.a@mail.example");
            AddTranslatorToList("French by:", "Translator B (translator.b@mail.example)", "mailto:translator.b@mail.example");
            AddTranslatorToList("Italian by:", "Translator C (translator.c@mail.example)", "mailto:translator.c@mail.example");
            AddTranslatorToList("Swedish by:", "Translator D (translator.d@mail.example)", "mailto:translator.d@mail.example");
            AddTranslatorToList("Slovenian by:", "Translator E (translator.e@mail.example)", "mailto:translator.e@mail.example");
            AddTranslatorToList("Russian by:", "Translator F (translator.f@mail.example)", "mailto:translator.f@mail.example");
            AddTranslatorToList("Arabic by:", "Translator G (translator.g@mail.example)", "mailto:translator.g@mail.example");
            AddTranslatorToList("Turkish by:", "Translator H (translator.h@mail.example)", "mailto:translator.h@mail.example");
            AddTranslatorToList("Hungarian by:", "Translator I (translator.i@mail.example)", "mailto:translator.i@mail.example");
            AddTranslatorToList("Ukrainian by:", "Translator J (translator.j@mail.example)", "mailto:translator.j@mail.example");
            AddTranslatorToList("Portuguese by:", "Translator K (translator.k@mail.example)", "mailto:translator.k@mail.example");
            AddTranslatorToList("Danish by:", "Translator L (http//translator-l.example)", "http://translator-l.example");
            AddTranslatorToList("Polish by:", "Translator M (translator.m@mail.example)", "mailto:translator.m@mail.example");

            ShuffleTranslators();

            BuildTranslatorControls();
        }

        /// <summary>
        /// Fisher–Yates shuffle from the end: each position from Count-1 down to 1 swaps with a
        /// random index k from 0 up to and including itself, hence the +1 on Next's exclusive
        /// bound. With 3 items, position 2 draws k from 0..2, then position 1 draws from 0..1.
        /// Lists with 0 or 1 entries are left unchanged.
        /// </summary>
        private void ShuffleTranslators()
        {
            Random rng = new Random();
            int nItems = m_tlTranslators.Count;

            while (nItems > 1)
            {
                nItems--;
                int k = rng.Next(nItems + 1);
                Translator value = m_tlTranslators[k];
                m_tlTranslators[k] = m_tlTranslators[nItems];
                m_tlTranslators[nItems] = value;
            }
        }

        private void AddTranslatorToList(string sLanguage, string sDisplayName, string sLink)
        {
            m_tlTranslators.Add(new Translator() { Language = sLanguage, DisplayName = sDisplayName, Link = sLink });
        }

        /// <summary>
        /// Each translator gets a language label at x 10 and a link at x 104 on the same row, with
        /// row i at y CalcDPIValue(11) + i * CalcDPIValue(23); for example, i = 2 gives
        /// CalcDPIValue(11) + 2 * CalcDPIValue(23). numControls gives consecutive tab indexes: 2i
        /// for the label and 2i+1 for the link.
        /// </summary>
        private void BuildTranslatorControls()
        {
            Label tLbl;
            LinkLabel tLink;
            int numControls = 0;

            for (int i = 0; i < m_tlTranslators.Count; i++)
            {
                tLbl = new Label();
                tLbl.AutoSize = true;
                tLbl.Font = new Font("Microsoft Sans Serif", 9F);
                tLbl.Location = new Point(m_tOptions.CalcDPIValue(10), m_tOptions.CalcDPIValue(11) + (i * m_tOptions.CalcDPIValue(23)));
                tLbl.Name = "LblLanguage" + i.ToString();
                tLbl.Size = new Size(m_tOptions.CalcDPIValue(64), m_tOptions.CalcDPIValue(15));
                tLbl.TabIndex = numControls;
                tLbl.Text = m_tlTranslators[i].Language;

                PnlTranslations.Controls.Add(tLbl);
                numControls++;

                tLink = new LinkLabel();
                tLink.AutoSize = true;
                tLink.ContextMenuStrip = PopInfo;
                tLink.Font = new Font("Microsoft Sans Serif", 9F);
                tLink.Location = new Point(m_tOptions.CalcDPIValue(104), m_tOptions.CalcDPIValue(11) + (i * m_tOptions.CalcDPIValue(23)));
                tLink.Name = "LlbTranslator" + i.ToString();
                tLink.Size = new Size(m_tOptions.CalcDPIValue(242), m_tOptions.CalcDPIValue(15));
                tLink.TabIndex = numControls;
                tLink.TabStop = true;
                tLink.Text = m_tlTranslators[i].DisplayName;
                // The target goes in Tag because the shown text is a name with the address in
                // parentheses, not something that can be opened.
                tLink.Tag = m_tlTranslators[i].Link;
                tLink.DoubleClick += LinkControl_DoubleClick;

                PnlTranslations.Controls.Add(tLink);
                numControls++;
            }
        }

        /// <summary>
        /// Any exception from starting the target is caught and the handler just returns, leaving
        /// the dialog open.
        /// </summary>
        private void LinkControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                m_tOptions.StartProcess((string)((LinkLabel)sender).Tag);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// The second argument of each call matches the text the designer sets on that control.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");
            PopCopy.Text = m_tLanguage.EntryGetString("FrmInfo.PopCopy", "Copy");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
        }

        #region "Nested class"

        /// <summary>
        /// One credit row; the constructor sets all three strings to empty strings so that none
        /// starts as null.
        /// </summary>
        public class Translator
        {
            public string Language { get; set; }
            public string DisplayName { get; set; }

            public string Link { get; set; }

            public Translator()
            {
                Language = "";
                DisplayName = "";
                Link = "";
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.Wizard
{
    /// <summary>
    /// A wizard of pages in one control: Back, Next (Fertig stellen on a finish page) and Abbrechen below the shown page.
    /// Leaving a page asks it for the page to go to (<see cref="WizardPage.CloseFromNext"/>, <see cref="WizardPage.CloseFromBack"/>),
    /// by default the one after or before it; a handler that keeps the page keeps the wizard there. Next on a finish page closes
    /// the form with OK, Abbrechen with Cancel.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly Panel pnlButtons;
        private readonly Button btnBack;
        private readonly Button btnNext;
        private readonly Button btnCancel;
        private WizardPage aktuelleSeite;

        public Wizard()
        {
            Pages = new List<WizardPage>();
            btnBack = new Button { Name = "btnBack", Text = "< Zurück", Width = 90 };
            btnNext = new Button { Name = "btnNext", Text = "Weiter >", Width = 90 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Width = 90 };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            pnlButtons.Controls.AddRange(new Control[] { btnBack, btnNext, btnCancel });
            pnlButtons.Resize += (sender, e) => ButtonsAnordnen();
            btnBack.Click += (sender, e) => Zurueck();
            btnNext.Click += (sender, e) => Weiter();
            btnCancel.Click += (sender, e) => Abbrechen();
            Controls.Add(pnlButtons);
        }

        /// <summary>The pages in their order.</summary>
        public List<WizardPage> Pages { get; }

        /// <summary>Whether the Next (or finish) button can be pressed on the shown page.</summary>
        public bool NextEnabled
        {
            get { return btnNext.Enabled; }
            set { btnNext.Enabled = value; }
        }

        /// <summary>The shown page.</summary>
        public WizardPage Page
        {
            get { return aktuelleSeite; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (aktuelleSeite == null && Pages.Count > 0)
            {
                Zeige(Pages[0]);
                Pages[0].OnShowFromNext(EventArgs.Empty);
            }
        }

        private void Weiter()
        {
            int index = Pages.IndexOf(aktuelleSeite);
            bool fertig = aktuelleSeite.IsFinishPage || index == Pages.Count - 1;
            var args = new PageEventArgs(fertig ? aktuelleSeite : Pages[index + 1]);
            aktuelleSeite.OnCloseFromNext(args);
            if (fertig)
            {
                Form oForm = FindForm();
                if (oForm != null && oForm.DialogResult == DialogResult.None)
                {
                    oForm.DialogResult = DialogResult.OK;
                }
                return;
            }

            if (args.Page != null && args.Page != aktuelleSeite)
            {
                Zeige(args.Page);
                args.Page.OnShowFromNext(EventArgs.Empty);
            }
        }

        private void Zurueck()
        {
            int index = Pages.IndexOf(aktuelleSeite);
            if (index <= 0)
            {
                return;
            }

            var args = new PageEventArgs(Pages[index - 1]);
            aktuelleSeite.OnCloseFromBack(args);
            if (args.Page != null && args.Page != aktuelleSeite)
            {
                Zeige(args.Page);
                args.Page.OnShowFromBack(EventArgs.Empty);
            }
        }

        private void Abbrechen()
        {
            Form oForm = FindForm();
            if (oForm != null)
            {
                oForm.DialogResult = DialogResult.Cancel;
            }
        }

        private void Zeige(WizardPage seite)
        {
            foreach (WizardPage oSeite in Pages)
            {
                oSeite.Visible = oSeite == seite;
            }

            aktuelleSeite = seite;
            seite.BringToFront();
            int index = Pages.IndexOf(seite);
            btnBack.Enabled = index > 0;
            btnNext.Text = seite.IsFinishPage || index == Pages.Count - 1 ? "Fertig stellen" : "Weiter >";
        }

        private void ButtonsAnordnen()
        {
            btnCancel.Location = new System.Drawing.Point(pnlButtons.Width - btnCancel.Width - 8, 6);
            btnNext.Location = new System.Drawing.Point(btnCancel.Left - btnNext.Width - 12, 6);
            btnBack.Location = new System.Drawing.Point(btnNext.Left - btnBack.Width - 4, 6);
        }
    }
}

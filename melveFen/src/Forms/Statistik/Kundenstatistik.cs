/*
 * Builds a dialog for one customer with a header, a single tab holding a statistics control, and a
 * footer whose only button closes it. The constructor creates and docks the controls, sets their
 * texts through InitializeLocalizations, then gives the statistics control a data source made from
 * the form name, the customer-selection filter and the customer key. Closing the form by any route
 * asks that control to save its state.
 */
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using CYLATRO.Wawi.Contracts;
using talteNor.cylatroForm;
using melveFen.Forms.Statistik.Resources;
using melveFen.Forms.Statistik.TypStatistiken;
using melveFen.Forms.Statistik.TypStatistiken.Einstellungen;
using privaNix;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Statistik
{
    /// <summary>
    /// The statistics of one customer: the sales tab shows the type statistics' control (TypStatistiken/SubStatistikControl),
    /// its templates evaluated on the customer's orders and returns, as Artikelstatistik does for an article.
    /// </summary>
    public class Kundenstatistik : cylatroForm, ILocalizable
    {
        private readonly cylatroDialogHeader dhHeader;
        private readonly cylatroTabControl tcKundenstatistiken;
        private readonly TabPage tpVerkauf;
        private readonly cylatroDialogFooter cylatroDialogFooter1;
        private readonly SubStatistikControl oVerkaufStatistik;

        public Kundenstatistik(int kKunde)
        {
            this.dhHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 44 };
            this.tpVerkauf = new TabPage { Padding = new Padding(3) };
            this.tcKundenstatistiken = new cylatroTabControl { Dock = DockStyle.Fill };
            this.tcKundenstatistiken.Controls.Add(this.tpVerkauf);
            this.cylatroDialogFooter1 = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, SubStatistikResources.Kundenstatistik_Footer_Button_Schließen));
            this.cylatroDialogFooter1.AssignToForm(this);
            this.cylatroDialogFooter1.ClickedCancel += new EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // Docking is applied from the last added control backwards, so the footer and header
            // take the bottom and top first and the tab control, added first, fills what is left.
            // Reordering these three Adds changes the layout.
            this.Controls.Add(this.tcKundenstatistiken);
            this.Controls.Add(this.dhHeader);
            this.Controls.Add(this.cylatroDialogFooter1);
            // ClientSize is the inner area, while MinimumSize bounds the whole window including
            // its border and caption.
            this.ClientSize = new System.Drawing.Size(1024, 750);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = nameof(Kundenstatistik);
            // Must stay after the header and tab page are created, since it writes their Text;
            // called earlier it would throw a NullReferenceException.
            this.InitializeLocalizations();
            this.oVerkaufStatistik = new SubStatistikControl { Dock = DockStyle.Fill };
            this.tpVerkauf.Controls.Add(this.oVerkaufStatistik);
            this.oVerkaufStatistik.DataSource = new SubStatistikDataSource(nameof(Kundenstatistik), BaukastenVerfuegbareFilter.KundenauswahlFilter, kKunde);
            // FormClosing is raised both for the Cancel button's Close and for the window's close
            // box, so the state is saved either way.
            this.FormClosing += (sender, e) => this.oVerkaufStatistik.SichereZustand();
        }

        public void InitializeLocalizations()
        {
            this.Text = SubStatistikResources.Kundenstatistik_Form_Title;
            this.dhHeader.Text = SubStatistikResources.Kundenstatistik_Form_Title_Default;
            this.dhHeader.HelpText = SubStatistikResources.Kundenstatistik_Header_Dokumentation;
            this.dhHeader.HelpUrl = SubStatistikResources.Kundenstatistik_Header_Link;
            this.tpVerkauf.Text = SubStatistikResources.Kundenstatistik_TabPage_Verkauf;
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

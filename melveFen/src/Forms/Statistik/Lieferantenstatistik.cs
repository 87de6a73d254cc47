/*
 * Builds a dialog for one supplier: a header, one purchasing tab with a statistics control, and a
 * footer whose Cancel button closes it. The constructor lays out and localizes the controls, then
 * binds the statistics control to a data source built from the form name, the purchase supplier
 * filter and the supplier key. It also registers a closing handler that has the control save its
 * state. Layout and life cycle match the customer dialog; only the filter, key and texts differ.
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
    /// The statistics of one supplier: the purchasing tab shows the type statistics' control (TypStatistiken/SubStatistikControl),
    /// its templates evaluated on the supplier's purchase orders, as Kundenstatistik does for a customer.
    /// The ranking tab that its texts name (Lieferantenstatistik_Ranglisten_*) is not built: no file holds its controls.
    /// </summary>
    public class Lieferantenstatistik : cylatroForm, ILocalizable
    {
        private readonly cylatroDialogHeader dhHeader;
        private readonly cylatroTabControl tcLieferantenstatistiken;
        private readonly TabPage tpEinkauf;
        private readonly cylatroDialogFooter cylatroDialogFooter1;
        private readonly SubStatistikControl oEinkaufStatistik;

        public Lieferantenstatistik(int kLieferant)
        {
            this.dhHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 44 };
            this.tpEinkauf = new TabPage { Padding = new Padding(3) };
            this.tcLieferantenstatistiken = new cylatroTabControl { Dock = DockStyle.Fill };
            this.tcLieferantenstatistiken.Controls.Add(this.tpEinkauf);
            this.cylatroDialogFooter1 = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, SubStatistikResources.Lieferantenstatistik_Footer_Button_Schließen));
            this.cylatroDialogFooter1.AssignToForm(this);
            this.cylatroDialogFooter1.ClickedCancel += new EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // The tab control is added before the header and footer because docking runs from the
            // last added control backwards. The Fill control must be docked last so it takes only
            // the space left over.
            this.Controls.Add(this.tcLieferantenstatistiken);
            this.Controls.Add(this.dhHeader);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.ClientSize = new System.Drawing.Size(1024, 750);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = nameof(Lieferantenstatistik);
            // Runs only once the header and tab page exist, because it sets their texts.
            this.InitializeLocalizations();
            this.oEinkaufStatistik = new SubStatistikControl { Dock = DockStyle.Fill };
            this.tpEinkauf.Controls.Add(this.oEinkaufStatistik);
            // The data source is set after the control is in the tab page; the first argument
            // equals the Name given to the form above.
            this.oEinkaufStatistik.DataSource = new SubStatistikDataSource(nameof(Lieferantenstatistik), BaukastenVerfuegbareFilter.EinkaufLieferantFilter, kLieferant);
            this.FormClosing += (sender, e) => this.oEinkaufStatistik.SichereZustand();
        }

        public void InitializeLocalizations()
        {
            this.Text = SubStatistikResources.Lieferantenstatistik_Form_Title;
            this.dhHeader.Text = SubStatistikResources.Lieferantenstatistik_Form_Title_Default;
            this.dhHeader.HelpText = SubStatistikResources.Lieferantenstatistik_Header_Dokumentation;
            this.dhHeader.HelpUrl = SubStatistikResources.Lieferantenstatistik_Header_Link;
            this.tpEinkauf.Text = SubStatistikResources.Lieferantenstatistik_TabPage_Einkauf;
        }

        /// <summary>
        /// Close raises FormClosing, so this path also saves the statistics control's state.
        /// </summary>
        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

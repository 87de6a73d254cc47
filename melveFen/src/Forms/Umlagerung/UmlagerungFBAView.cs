namespace melveFen.Forms.Umlagerung
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using melveFen.Forms.Umlagerung.Model;

    /// <summary>
    /// Amazon's shipment plan of an FBA transfer: each article with its FNSKU, quantity, fulfilment centre and that centre's
    /// address, or the error Amazon gives for it. OK creates the transfers of the plan. Written (in no file) for
    /// <see cref="Controller.UmlagerungFBAController" />; its column texts are <see cref="Resources.UmlagerungenResources" />'.
    /// </summary>
    internal class UmlagerungFBAView : talteNor.cylatroForm.cylatroForm
    {
        private readonly ListView lvPlan = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "lvPlan" };
        private readonly FlowLayoutPanel pnlFooter = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Name = "btnOk" };
        private readonly Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "btnAbbrechen" };

        public UmlagerungFBAView(List<UmlagerungenFBAModel> plan)
        {
            Text = Resources.UmlagerungenResources.UmlagerungEditor_InitializeLocalizations_Custom1Button_Text_Anlieferungsplan_erstellen;
            ClientSize = new System.Drawing.Size(900, 420);
            StartPosition = FormStartPosition.CenterParent;
            foreach (string spalte in new[]
                     {
                         Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Artnr, Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Artikelname,
                         Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_FNSKU, Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Menge,
                         Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Ziellager, Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Name,
                         Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Adresse, Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Stadt,
                         Resources.UmlagerungenResources.UmlagerungenFBAModel_ListView_Column_Fehler
                     })
            {
                lvPlan.Columns.Add(spalte, 100);
            }

            foreach (var zeile in plan)
            {
                lvPlan.Items.Add(new ListViewItem(new[] { zeile.ArtikelNr, zeile.ArtikelName, zeile.FNSSKU, zeile.Menge.ToString(), zeile.Ziellager, zeile.Name, zeile.Adresse, zeile.Stadt, zeile.Error }));
            }

            // A plan with errors can only be closed: Amazon created no shipment for it.
            btnOk.Enabled = plan.Any() && plan.All(zeile => string.IsNullOrEmpty(zeile.Error));
            pnlFooter.Controls.AddRange(new Control[] { btnAbbrechen, btnOk });
            Controls.Add(lvPlan);
            Controls.Add(pnlFooter);
            CancelButton = btnAbbrechen;
        }
    }
}

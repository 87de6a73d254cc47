// Written: the dialog that holds the warehouse option panels (WarenLagerWMSOptionenWareneingang, WarenLagerPTOptionenWareneingang,
// WarenLagerPTOptionenDetailPanel); the first commit holds the panels and no window that shows them, so its labels are plain German.
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Lager
{
    /// <summary>
    /// The goods-in options of one warehouse (tWarenLagerOptionen) on the pages of the WMS panel, the packing table's
    /// (which also holds the shipping and packing notes options) and the packing table's display (with the article
    /// properties of the global settings), the WMS page first for a WMS warehouse; OK saves them through the record
    /// layer, Abbrechen leaves them as they were.
    /// </summary>
    public class WarenLagerOptionenWareneingangDialog : cylatroDialog
    {
        private readonly cylatroWarenlageroptionen _optionen = new cylatroWarenlageroptionen();

        public WarenLagerOptionenWareneingangDialog(cylatroWarenlager oWarenlager)
        {
            Text = "Wareneingangsoptionen";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(900, 700);

            if (!_optionen.fillByWarenlager(oWarenlager.kWarenLager))
            {
                _optionen.kWarenLager = oWarenlager.kWarenLager;
            }

            var oWMS = new WarenLagerWMSOptionenWareneingang { DataSource = _optionen, Dock = DockStyle.Fill };
            var oPT = new WarenLagerPTOptionenWareneingang { DataSource = _optionen, Dock = DockStyle.Fill };
            var tabWMS = new TabPage("WMS") { Name = "tabWMS" };
            tabWMS.Controls.Add(oWMS);
            var tabPT = new TabPage("Packtisch") { Name = "tabPT" };
            tabPT.Controls.Add(oPT);
            var oDetails = new WarenLagerPTOptionenDetailPanel { DataSource = _optionen, Dock = DockStyle.Fill };
            var tabDetails = new TabPage("Packtisch-Anzeige") { Name = "tabDetails" };
            tabDetails.Controls.Add(oDetails);
            var oTabs = new TabControl { Name = "tabOptionen", Dock = DockStyle.Fill };
            oTabs.TabPages.AddRange(new[] { tabWMS, tabPT, tabDetails });
            oTabs.SelectedTab = oWarenlager.IstWMSLager ? tabWMS : tabPT;
            // Both pages show the same options: the page that comes up shows what the other one changed.
            oTabs.SelectedIndexChanged += (sender, e) =>
            {
                if (oTabs.SelectedTab == tabWMS)
                    oWMS.DataSource = _optionen;
                else if (oTabs.SelectedTab == tabPT)
                    oPT.DataSource = _optionen;
                else
                    oDetails.DataSource = _optionen;
            };

            var oHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Text = "Wareneingangsoptionen", Description = oWarenlager.cName };
            var btnOK = new Button { Name = "btnOK", Text = "OK", AutoSize = true };
            btnOK.Click += (sender, e) =>
            {
                _optionen.saveInDB();
                // The display page's article properties are global settings (tOptions).
                if (_optionen.WawiOptions.HasChanged)
                    _optionen.WawiOptions.SyncToDatabase();
                DialogResult = DialogResult.OK;
            };
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnOK });

            Controls.Add(oTabs);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
        }
    }
}

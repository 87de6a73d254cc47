// Written from its caller: the dialog of the logistics companies, which the first commit's LogistikerVerwaltungController
// fills (the companies of tLogistik and its add, delete and set-default actions) but whose screen it does not hold.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using privaNix;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    /// <summary>
    /// The logistics companies: the list with its actions (add, delete, make the default) and the selected company's name
    /// and the carrier codes that eBay and Amazon know it by.
    /// </summary>
    internal class LogistikerVerwaltung : cylatroDialog
    {
        /// <summary>
        /// These actions are only wired up here, to the list binder and to the three buttons. They
        /// are public so that whoever holds the dialog can attach what adding, deleting and making
        /// the default do.
        /// </summary>
        public readonly cylatroAction<cylatroLogistik> ActionHinzufuegen = cylatroActionFactory.Add<cylatroLogistik>();
        public readonly cylatroAction<cylatroLogistik> ActionLoeschen = cylatroActionFactory.Delete<cylatroLogistik>();
        public readonly cylatroAction<cylatroLogistik> ActionStandardSetzen = cylatroActionFactory.ForAnyArguments<cylatroLogistik>();

        private readonly cylatroListViewExBinder<cylatroLogistik> DataBinder;
        /// <summary>
        /// VirtualMode means the list draws its rows on demand from the bound data, which is why
        /// Setze invalidates it after an edit.
        /// </summary>
        private readonly cylatroListViewEx lvLogistiker = new cylatroListViewEx { Dock = DockStyle.Fill, Name = "lvLogistiker", View = View.Details, FullRowSelect = true, VirtualMode = true, HideSelection = false };
        private readonly TextBox txtName = new TextBox { Name = "txtName", Dock = DockStyle.Fill };
        private readonly TextBox txtEbayCC = new TextBox { Name = "txtEbayCC", Dock = DockStyle.Fill };
        private readonly TextBox txtAmazonCC = new TextBox { Name = "txtAmazonCC", Dock = DockStyle.Fill };
        /// <summary>
        /// The panel starts disabled, and Zeige enables it only while a company is selected.
        /// </summary>
        private readonly TableLayoutPanel pnlLogistiker = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Enabled = false };
        /// <summary>
        /// This is the company the text boxes currently edit; Setze writes into this object.
        /// </summary>
        private cylatroLogistik oLogistiker;
        /// <summary>
        /// This flag is true while Zeige fills the text boxes, so the TextChanged handlers do not
        /// write those same values back.
        /// </summary>
        private bool bLaden;

        public LogistikerVerwaltung()
        {
            Text = "Logistiker";
            Size = new Size(700, 480);
            MinimumSize = new Size(500, 360);

            var header = new cylatroDialogHeader { Dock = DockStyle.Top, Height = 50, Text = Text, Description = "Versandlogistiker verwalten" };
            var footer = new cylatroDialogFooter { Dock = DockStyle.Bottom, Height = 42, Name = "cylatroDialogFooter1" };
            // The OK and Cancel footer buttons close the dialog with their DialogResult, and Enter
            // and Esc trigger them.
            Button btnOk = footer.getButton(cylatroFooterType.OK);
            btnOk.DialogResult = DialogResult.OK;
            AcceptButton = btnOk;
            Button btnAbbrechen = footer.getButton(cylatroFooterType.Cancel);
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            CancelButton = btnAbbrechen;

            var btnHinzufuegen = new Button { Name = "btnHinzufuegen", AutoSize = true, Text = "Hinzufügen" };
            var btnLoeschen = new Button { Name = "btnLoeschen", AutoSize = true, Text = "Löschen" };
            var btnStandard = new Button { Name = "btnStandard", AutoSize = true, Text = "Als Standard setzen" };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.AddRange(new Control[] { btnHinzufuegen, btnLoeschen, btnStandard });

            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 380 };
            split.Panel1.Controls.Add(lvLogistiker);
            split.Panel1.Controls.Add(pnlButtons);
            var gbLogistiker = new GroupBox { Dock = DockStyle.Fill, Text = "Logistiker" };
            gbLogistiker.Controls.Add(pnlLogistiker);
            split.Panel2.Controls.Add(gbLogistiker);

            // Labels take their own width and the text boxes take all remaining width.
            pnlLogistiker.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlLogistiker.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The order of these calls sets the row order: Name is row 0, eBay row 1 and Amazon
            // row 2.
            Zeile("Name", txtName);
            Zeile("eBay-Code", txtEbayCC);
            Zeile("Amazon-Code", txtAmazonCC);

            // WinForms docks controls in reverse order of adding, so header and footer claim the
            // top and bottom edges first and the split fills the rest.
            Controls.Add(split);
            Controls.Add(footer);
            Controls.Add(header);

            DataBinder = new cylatroListViewExBinder<cylatroLogistik>(lvLogistiker);
            DataBinder.BindAction(ActionHinzufuegen, ActionLoeschen, ActionStandardSetzen);
            DataBinder.BindKeyDelete(ActionLoeschen);
            ActionHinzufuegen.Bind(btnHinzufuegen);
            ActionLoeschen.Bind(btnLoeschen);
            ActionStandardSetzen.Bind(btnStandard);
            // Every available column header is made unclickable.
            foreach (cylatroListViewExHeader oHeader in DataBinder.AvailableHeaders.Values)
            {
                oHeader.Clickable = false;
            }
            DataBinder.AvailableHeaders["cName"].Size = 200;
            // Only the name and default columns are shown, with the name column 200 wide.
            DataBinder.SelectHeaders("cName", "IstStandard");
            // Selecting a row loads that company into the text boxes, and losing the selection
            // (null) empties and disables them.
            lvLogistiker.SelectedIndexChanged += (sender, e) => Zeige(DataBinder.SelectedItem);

            // Each keystroke writes the text straight into the selected company, so there is no
            // separate save step.
            txtName.TextChanged += (sender, e) => Setze(l => l.cName = txtName.Text);
            txtEbayCC.TextChanged += (sender, e) => Setze(l => l.cEbayCC = txtEbayCC.Text);
            txtAmazonCC.TextChanged += (sender, e) => Setze(l => l.cAmazonCC = txtAmazonCC.Text);
        }

        /// <summary>The logistics companies; the list shows them by name and marks the default one.</summary>
        public BindingList<cylatroLogistik> DataSource
        {
            get { return DataBinder.DataSource; }
            set { DataBinder.DataSource = value; }
        }

        private void Zeige(cylatroLogistik oNeu)
        {
            // The company is stored first; the text assignments below raise TextChanged, which
            // Setze ignores while bLaden is true.
            oLogistiker = oNeu;
            bLaden = true;
            try
            {
                // With null, the boxes become empty strings and the panel is disabled, so nothing
                // can be typed without a selection.
                pnlLogistiker.Enabled = oNeu != null;
                txtName.Text = oNeu?.cName ?? string.Empty;
                txtEbayCC.Text = oNeu?.cEbayCC ?? string.Empty;
                txtAmazonCC.Text = oNeu?.cAmazonCC ?? string.Empty;
            }
            finally
            {
                // The finally block resets the flag even if a text assignment throws, so later
                // edits are not silently dropped.
                bLaden = false;
            }
        }

        private void Setze(Action<cylatroLogistik> fSetzen)
        {
            // Nothing is written while loading or when no company is selected.
            if (!bLaden && oLogistiker != null)
            {
                fSetzen(oLogistiker);
                // Redraws the virtual list so the name column shows the edited value right away.
                lvLogistiker.Invalidate();
            }
        }

        private void Zeile(string cBeschriftung, Control oFeld)
        {
            // The post-increment returns the old count, so the first call gets row 0 and raises
            // RowCount to 1.
            int nZeile = pnlLogistiker.RowCount++;
            pnlLogistiker.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The label sits in column 0, anchored left, and the field in column 1 of the same
            // row.
            pnlLogistiker.Controls.Add(new Label { Text = cBeschriftung, AutoSize = true, Anchor = AnchorStyles.Left }, 0, nZeile);
            pnlLogistiker.Controls.Add(oFeld, 1, nZeile);
        }
    }
}

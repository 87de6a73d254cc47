/*
 * Shows a modal list of credit notes with their customers and lets the user pick one; after an OK
 * result the caller reads the chosen number from cGutschriftNr. The constructor builds the
 * columns, the search row and the footer, wires the events, puts the initial search text in place
 * and loads the list once. Laden rebuilds the list from the static Suche, and runs again on Enter
 * in the search box and on every change of the "all" box. OK or a double-click takes the selected
 * row; without a selection a message appears and the dialog stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.WarenLagerVerwaltung.Properties;
using prireTec;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    /// <summary>
    /// Sucht eine Gutschrift aus (nach Gutschriftnummer, Kundennummer, Firma oder Name des Kunden, die letzten 1000 oder
    /// alle); die Spalten nennen die Texte dieses Dialogs in <see cref="WarenLagerVerwaltungResources"/>.
    /// </summary>
    public class GutschriftNachschlagen : Form
    {
        /// <summary>
        /// Row cap used while the "all" box is unchecked, so at most the 1000 newest credits are
        /// listed.
        /// </summary>
        private const int nLetzte = 1000;
        private readonly ListView lvGutschriften = new ListView { Name = "lvGutschriften", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly TextBox tbSuche = new TextBox { Name = "tbSuche", Width = 240 };
        private readonly CheckBox cbAlle = new CheckBox { Name = "cbAlle", AutoSize = true };

        /// <param name="cSuche">Teil der Gutschriftnummer, der Kundennummer, der Firma oder des Namens des Kunden; leer für alle</param>
        public GutschriftNachschlagen(string cSuche)
        {
            Text = WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Suche;
            Width = 900;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            foreach (string cSpalte in new[]
            {
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_GutschriftNr,
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Kunden_NR,
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Firma_des_Kunden,
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Kunde_Vorname,
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Name,
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Erstellt,
                WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Preis
            })
            {
                // The column order here must match the order of the cell values that Laden puts
                // into each row.
                lvGutschriften.Columns.Add(cSpalte, 120);
            }

            var pnlSuche = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            pnlSuche.Controls.Add(new Label { AutoSize = true, Text = WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Suche });
            pnlSuche.Controls.Add(tbSuche);
            pnlSuche.Controls.Add(cbAlle);
            cbAlle.Text = WarenLagerVerwaltungResources.GutschriftNachschlagen_GutschriftNachschlagen_Alle;
            var btnOK = new Button { Name = "btnOK", Text = "OK", Dock = DockStyle.Right, Width = 100 };
            var btnAbbrechen = new Button { Text = "Abbrechen", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            var pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            pnlFooter.Controls.Add(btnOK);
            pnlFooter.Controls.Add(btnAbbrechen);
            btnOK.Click += btnOK_Click;
            lvGutschriften.DoubleClick += btnOK_Click;
            tbSuche.KeyPress += (sender, e) =>
            {
                // Only Enter starts a search, so typing alone never queries the database.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Marking the key as handled stops the text box from processing the Enter
                    // character any further.
                    e.Handled = true;
                    Laden();
                }
            };
            // Checked loads every credit, unchecked only the newest 1000.
            cbAlle.CheckedChanged += (sender, e) => Laden();
            Controls.Add(lvGutschriften);
            Controls.Add(pnlSuche);
            Controls.Add(pnlFooter);
            // Escape now acts like the cancel button and closes the dialog with a Cancel result.
            CancelButton = btnAbbrechen;

            // A null argument becomes empty, which matches all credits. The text is set before the
            // first Laden, so that load already applies the filter.
            tbSuche.Text = cSuche ?? string.Empty;
            Laden();
        }

        /// <summary>Die Nummer der gewählten Gutschrift, leer ohne Auswahl.</summary>
        public string cGutschriftNr { get; private set; } = string.Empty;

        private void Laden()
        {
            // BeginUpdate and EndUpdate keep the list from redrawing once for every added row.
            lvGutschriften.BeginUpdate();
            lvGutschriften.Items.Clear();
            foreach (DataRow oZeile in Suche(tbSuche.Text, !cbAlle.Checked).Rows)
            {
                // The Tag keeps the credit number, which btnOK_Click reads back. A null price
                // stays empty; any other price is formatted with two decimals, so 12.5 becomes
                // "12.50" with the current culture's separator.
                lvGutschriften.Items.Add(new ListViewItem(new[]
                {
                    Convert.ToString(oZeile["cGutschriftNr"]),
                    Convert.ToString(oZeile["cKundenNr"]),
                    Convert.ToString(oZeile["cFirma"]),
                    Convert.ToString(oZeile["cVorname"]),
                    Convert.ToString(oZeile["cName"]),
                    Convert.ToString(oZeile["dErstellt"]),
                    oZeile["fPreis"] == DBNull.Value ? string.Empty : Convert.ToDecimal(oZeile["fPreis"]).ToString("N2")
                }) { Tag = Convert.ToString(oZeile["cGutschriftNr"]) });
            }
            lvGutschriften.EndUpdate();
        }

        /// <summary>Die Gutschriften, die der Dialog zeigt, die neueste zuerst; mit <paramref name="bNurLetzte"/> die letzten 1000.</summary>
        public static DataTable Suche(string cSuche, bool bNurLetzte)
        {
            // TOP is inserted only when bNurLetzte is true, although @nLetzte is always passed.
            // The LEFT JOIN keeps credits without a customer; they match only on their number or
            // on an empty search. Equal dates are ordered by the newer key first.
            string cSQL = "SELECT " + (bNurLetzte ? "TOP (@nLetzte) " : "") + "tGutschrift.kGutschrift, tGutschrift.cGutschriftNr, tGutschrift.dErstellt, tGutschrift.fPreis,"
                + " tKunde.cKundenNr, tKunde.cFirma, tKunde.cVorname, tKunde.cName"
                + " FROM dbo.tGutschrift"
                + " LEFT JOIN dbo.tKunde ON tKunde.kKunde = tGutschrift.kKunde"
                + " WHERE (@cSuche = '' OR tGutschrift.cGutschriftNr LIKE '%' + @cSuche + '%' OR tKunde.cKundenNr LIKE '%' + @cSuche + '%'"
                + " OR tKunde.cFirma LIKE '%' + @cSuche + '%' OR tKunde.cName LIKE '%' + @cSuche + '%')"
                + " ORDER BY tGutschrift.dErstellt DESC, tGutschrift.kGutschrift DESC";
            // The search text is trimmed, so text that holds only spaces becomes '' and matches
            // every credit.
            return DB.getDataRows(cSQL, new pelriTix("@nLetzte", nLetzte), new pelriTix("@cSuche", (cSuche ?? string.Empty).Trim()));
        }

        /// <summary>
        /// Serves both the OK button and a double-click on the list.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvGutschriften.SelectedItems.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    WarenLagerVerwaltungResources.GutschriftNachschlagen_cylatroDialogFooter1_ClickedOK_Sie_müssen_eine_Gutschrift_auswählen_, false);
                // Returning here leaves the dialog open and cGutschriftNr unchanged.
                return;
            }
            cGutschriftNr = (string)lvGutschriften.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

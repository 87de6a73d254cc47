/*
 * Shows a modal list of supplier orders, optionally limited to one supplier, to a search text and
 * to open orders, and lets the user pick one. After an OK result the caller reads the chosen key
 * from LieferantenBestellungPrimaryKey. The constructor builds the columns, the status line and
 * the footer, and fills the list once from the static Suche; nothing reloads it later. The Tag of
 * each row holds the order key, which btnOK_Click copies on OK or a double-click. Without a
 * selection a message appears and the dialog stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.WarenLagerVerwaltung.Properties;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    /// <summary>
    /// Sucht eine Lieferantenbestellung aus (eines Lieferanten, nach Bestellnummer, auf Wunsch nur offene); die Spalten
    /// nennen die Texte dieses Dialogs in <see cref="WarenLagerVerwaltungResources"/>.
    /// </summary>
    public class LieferantenbestellungNachschlagen : Form
    {
        private readonly ListView lvBestellungen = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        /// <summary>
        /// Stays empty unless only open orders are shown, in which case it names that filter.
        /// </summary>
        private readonly Label lblStatus = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        /// <param name="cSuche">Teil der eigenen Bestellnummer oder Fremdbelegnummer; leer für alle</param>
        /// <param name="kLieferant">nur Bestellungen dieses Lieferanten; 0 für alle</param>
        /// <param name="bZeigeOffene">nur Bestellungen, die weder storniert noch abgeschlossen sind</param>
        public LieferantenbestellungNachschlagen(string cSuche, int kLieferant, bool bZeigeOffene)
        {
            Text = WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Bestellnummer;
            Width = 900;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            foreach (string cSpalte in new[]
            {
                WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Best__Nr_,
                WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Fremdbelegnummer,
                WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Lieferant,
                WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Erstellt_am,
                WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Status,
                WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Lager
            })
            {
                // The column order must match the order of the cell values built for each row
                // below.
                lvBestellungen.Columns.Add(cSpalte, 140);
            }

            // Unlike the cancel button, OK has no DialogResult, so btnOK_Click decides whether the
            // dialog closes.
            var btnOK = new Button { Text = "OK", Dock = DockStyle.Right, Width = 100 };
            var btnAbbrechen = new Button { Text = "Abbrechen", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            var pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            pnlFooter.Controls.Add(btnOK);
            pnlFooter.Controls.Add(btnAbbrechen);
            btnOK.Click += btnOK_Click;
            lvBestellungen.DoubleClick += btnOK_Click;
            Controls.Add(lvBestellungen);
            Controls.Add(lblStatus);
            Controls.Add(pnlFooter);
            CancelButton = btnAbbrechen;

            // If the resource text is null, the format "{0}" shows only the status name.
            if (bZeigeOffene)
                lblStatus.Text = string.Format(WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_LieferantenbestellungNachschlagen_Alle_Lieferantenbestellungen_mit_dem_Status__0__ ?? "{0}",
                    cylatroLieferantenbestellung.StatusList[galviVia.Status.Offen]);
            // The same arguments go to Suche, so the list and the status line describe the same
            // filter.
            foreach (DataRow oZeile in Suche(cSuche, kLieferant, bZeigeOffene).Rows)
            {
                // An unknown status number is shown as raw text; for example, 99 with no entry in
                // StatusList shows "99". The Tag holds the int key that btnOK_Click casts back.
                var oEintrag = new ListViewItem(new[]
                {
                    Convert.ToString(oZeile["cEigeneBestellnummer"]),
                    Convert.ToString(oZeile["cFremdbelegnummer"]),
                    Convert.ToString(oZeile["cLieferant"]),
                    Convert.ToString(oZeile["dErstellt"]),
                    cylatroLieferantenbestellung.StatusList.TryGetValue((galviVia.Status)Convert.ToInt32(oZeile["nStatus"]), out string cStatus) ? cStatus : Convert.ToString(oZeile["nStatus"]),
                    Convert.ToString(oZeile["cLager"])
                }) { Tag = Convert.ToInt32(oZeile["kLieferantenBestellung"]) };
                lvBestellungen.Items.Add(oEintrag);
            }
        }

        /// <summary>Der Schlüssel der gewählten Bestellung, 0 ohne Auswahl.</summary>
        public int LieferantenBestellungPrimaryKey { get; private set; }

        /// <summary>Die Bestellungen, die der Dialog zeigt, die neueste zuerst.</summary>
        public static DataTable Suche(string cSuche, int kLieferant, bool bZeigeOffene)
        {
            // With @kLieferant 0 the supplier filter is off, and an empty search matches every
            // order. The open-orders clause is appended only when bZeigeOffene is true and
            // excludes cancelled and completed orders. Suppliers and warehouses are LEFT JOINed,
            // so orders without them still appear with empty names.
            string cSQL = "SELECT tLieferantenBestellung.kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer, tLieferantenBestellung.cFremdbelegnummer,"
                + " tLieferantenBestellung.dErstellt, tLieferantenBestellung.nStatus, tLieferant.cFirma AS cLieferant, tWarenLager.cName AS cLager"
                + " FROM tLieferantenBestellung"
                + " LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant"
                + " LEFT JOIN tWarenLager ON tWarenLager.kWarenLager = tLieferantenBestellung.kLager"
                + " WHERE (@kLieferant = 0 OR tLieferantenBestellung.kLieferant = @kLieferant)"
                + " AND (@cSuche = '' OR tLieferantenBestellung.cEigeneBestellnummer LIKE '%' + @cSuche + '%' OR tLieferantenBestellung.cFremdbelegnummer LIKE '%' + @cSuche + '%')"
                + (bZeigeOffene ? " AND tLieferantenBestellung.nStatus NOT IN (@nStorniert, @nAbgeschlossen, @nBestellungAbgeschlossen)" : "")
                + " ORDER BY tLieferantenBestellung.dErstellt DESC";
            // All three status parameters are passed even when the open-orders clause is absent. A
            // null search text becomes '', but otherwise the text is used untrimmed.
            return DB.getDataRows(cSQL,
                new pelriTix("@kLieferant", kLieferant),
                new pelriTix("@cSuche", cSuche ?? string.Empty),
                new pelriTix("@nStorniert", (int)galviVia.Status.Storniert),
                new pelriTix("@nAbgeschlossen", (int)galviVia.Status.Abgeschlossen),
                new pelriTix("@nBestellungAbgeschlossen", (int)galviVia.Status.BestellungAbgeschlossen));
        }

        /// <summary>
        /// Serves both the OK button and a double-click on the list.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvBestellungen.SelectedItems.Count == 0)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                    WarenLagerVerwaltungResources.LieferantenbestellungNachschlagen_cylatroDialogFooter1_ClickedOK_Markieren_Sie_zunächst_eine_gewünschte_Bestellung_, false);
                // Returning here leaves the dialog open and the key unchanged.
                return;
            }
            LieferantenBestellungPrimaryKey = (int)lvBestellungen.SelectedItems[0].Tag;
            // Setting an OK result marks success for the caller before Close ends the modal
            // dialog.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

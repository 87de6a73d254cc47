/*
 * Shows goods receipts in a grid filled by one parameterized query, and reloads them whenever one
 * of three filter boxes changes. Each grid row carries its source DataRow in Tag. The context-menu
 * actions read the selected rows back through that tag, in grid order, and print labels or update
 * fEKEinzel one receipt at a time. Every action that changes data ends with a full reload. An
 * empty filter box turns its condition off, because the query compares each text parameter to ''
 * and the article key to 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Etikettenausgabe;
using melveFen.Forms.Wareneingangsarchiv.Properties;
using privaNix;
using prireTec;

namespace melveFen.Forms.Wareneingangsarchiv
{
    /// <summary>
    /// The archive of all goods receipts (tWarenLagerEingang), newest first, searched by article number, document number
    /// (delivery note or own order number) and supplier. The selected receipts' labels are printed, and their purchase
    /// price is set by hand, to the standard supplier's purchase price, or to the article's average purchase price.
    /// </summary>
    public class WareneingangsarchivForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Each text filter is a prefix match, since '%' is appended in LIKE: 'A1' finds 'A100' but
        /// not 'XA1'. Supplier and order tables are LEFT JOINed, so receipts without an order
        /// position still appear. For such a receipt, however, cFirma and cEigeneBestellnummer are
        /// NULL. A non-empty supplier filter then never matches it, and a document filter matches
        /// it only through cLieferscheinNr.
        /// </summary>
        private const string cAbfrage = "SELECT tWarenLagerEingang.kWarenLagerEingang, tWarenLagerEingang.kArtikel, tWarenLagerEingang.fAnzahl, tWarenLagerEingang.fEKEinzel, "
            + "tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tBenutzer.cName AS cBenutzer, tWarenLagerEingang.cChargenNr, tLieferantenBestellung.cEigeneBestellnummer, "
            + "tWarenLagerEingang.dErstellt, tWarenLagerEingang.dLieferdatum, tLieferantenBestellungPos.cLieferantenArtNr, tLieferant.cFirma, tWarenLagerEingang.cLieferscheinNr, "
            + "tWarenLagerEingang.dMHD, tWarenLager.cName AS cWarenLager, tWarenLagerPlatz.cName AS cWarenLagerPlatz "
            + "FROM dbo.tWarenLagerEingang "
            + "JOIN dbo.vStandardArtikel AS tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel "
            + "LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tWarenLagerEingang.kBenutzer "
            + "LEFT JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz "
            + "LEFT JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager "
            + "LEFT JOIN dbo.tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos "
            + "LEFT JOIN dbo.tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung "
            + "LEFT JOIN dbo.tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant "
            + "WHERE (@cArtNr = '' OR tArtikel.cArtNr LIKE @cArtNr + '%') "
            + "AND (@cBeleg = '' OR tWarenLagerEingang.cLieferscheinNr LIKE @cBeleg + '%' OR tLieferantenBestellung.cEigeneBestellnummer LIKE @cBeleg + '%') "
            + "AND (@cLieferant = '' OR tLieferant.cFirma LIKE @cLieferant + '%') "
            + "AND (@kArtikel = 0 OR tWarenLagerEingang.kArtikel = @kArtikel) "
            + "ORDER BY tWarenLagerEingang.dErstellt DESC, tWarenLagerEingang.kWarenLagerEingang DESC";

        private TextBox tbArtikelnummer;
        private TextBox tbBelegnummer;
        private TextBox tbLieferant;
        private DataGridView dgvWareneingaenge;
        private Label lblKeineEintraege;
        private ContextMenuStrip cmsWareneingaenge;
        private cylatroDialogFooter cylatroDialogFooter1;

        /// <summary>The article whose receipts alone are shown, 0 for all.</summary>
        private readonly int _kArtikel;

        public WareneingangsarchivForm()
            : this(0)
        {
        }

        /// <summary>The receipts of one article (0: of all).</summary>
        protected WareneingangsarchivForm(int kArtikel)
        {
            _kArtikel = kArtikel;
            InitializeComponent();
            // This must run after InitializeComponent, which creates the three boxes. Each
            // keystroke in any of them reruns the whole query.
            foreach (TextBox tbFilter in new[] { tbArtikelnummer, tbBelegnummer, tbLieferant })
            {
                tbFilter.TextChanged += (sender, e) => Laden();
            }
            // The first load happens in the constructor, so the grid is already filled when
            // ShowDialog shows the form.
            Laden();
        }

        /// <summary>The receipts that the filter finds.</summary>
        private void Laden()
        {
            // Trim makes a box holding only blanks count as empty, which turns its condition off.
            // A null result becomes an empty table, so the grid is cleared and the empty-list
            // label is shown instead of throwing.
            DataTable oEingaenge = DB.getDataRows(cAbfrage,
                new pelriTix("@cArtNr", tbArtikelnummer.Text.Trim()),
                new pelriTix("@cBeleg", tbBelegnummer.Text.Trim()),
                new pelriTix("@cLieferant", tbLieferant.Text.Trim()),
                new pelriTix("@kArtikel", _kArtikel)) ?? new DataTable();
            dgvWareneingaenge.Rows.Clear();
            foreach (DataRow oZeile in oEingaenge.Rows)
            {
                // Values are added by position, so their order must match the fifteen columns
                // created in InitializeComponent. Wert turns NULLs into '' and dates into short
                // date text.
                int nZeile = dgvWareneingaenge.Rows.Add(Wert(oZeile, "fAnzahl"), Wert(oZeile, "fEKEinzel"), Wert(oZeile, "cName"), Wert(oZeile, "cArtNr"), Wert(oZeile, "cBenutzer"),
                    Wert(oZeile, "cChargenNr"), Wert(oZeile, "cEigeneBestellnummer"), Wert(oZeile, "dErstellt"), Wert(oZeile, "dLieferdatum"), Wert(oZeile, "cLieferantenArtNr"),
                    Wert(oZeile, "cFirma"), Wert(oZeile, "cLieferscheinNr"), Wert(oZeile, "dMHD"), Wert(oZeile, "cWarenLager"), Wert(oZeile, "cWarenLagerPlatz"));
                // The DataRow is kept in Tag because the actions need values that the grid shows
                // only as formatted text or not at all, such as kWarenLagerEingang, kArtikel and
                // cBarcode.
                dgvWareneingaenge.Rows[nZeile].Tag = oZeile;
            }
            lblKeineEintraege.Visible = dgvWareneingaenge.Rows.Count == 0;
        }

        /// <summary>
        /// Returns '' for a missing column or a NULL value. A DateTime is formatted with the short
        /// date pattern "d" and anything else with Convert.ToString, both in the current culture,
        /// so fAnzahl 2.5 reads "2,5" under a German culture.
        /// </summary>
        private static string Wert(DataRow oZeile, string cSpalte)
        {
            if (!oZeile.Table.Columns.Contains(cSpalte) || oZeile[cSpalte] == DBNull.Value)
                return string.Empty;
            return oZeile[cSpalte] is DateTime dWert ? dWert.ToString("d", CultureInfo.CurrentCulture) : Convert.ToString(oZeile[cSpalte], CultureInfo.CurrentCulture);
        }

        private List<DataRow> Markiert()
        {
            // SelectedRows does not follow the displayed order, so the rows are sorted by Index.
            // Rows whose Tag is not a DataRow are dropped.
            return dgvWareneingaenge.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.Tag).OfType<DataRow>().ToList();
        }

        private static int Schluessel(DataRow oZeile, string cSpalte)
        {
            // Converts with the invariant culture, so reading a key does not depend on the user's
            // culture settings.
            return Convert.ToInt32(oZeile[cSpalte], CultureInfo.InvariantCulture);
        }

        /// <summary>One label a received piece of each selected receipt.</summary>
        private void EtikettDrucken()
        {
            List<DataRow> lMarkiert = Markiert();
            if (lMarkiert.Count == 0)
                return;
            // Quantities are rounded up to whole labels: fAnzahl 2.5 gives 3 labels, and 0.1 gives
            // 1. Text fields pass through Wert, so a NULL barcode is passed on as ''.
            EtikettenausgabeController.Run(lMarkiert.Select(z => new EtikettenausgabeEtikett(Schluessel(z, "kArtikel"), Wert(z, "cArtNr"),
                (int)Math.Ceiling(Convert.ToDouble(z["fAnzahl"], CultureInfo.InvariantCulture)), Wert(z, "cBarcode"), Wert(z, "cLieferantenArtNr"), Wert(z, "cName"))).ToList());
        }

        /// <summary>Sets the purchase price of the selected receipts to the price entered.</summary>
        private void EinkaufspreisManuellSetzen()
        {
            List<DataRow> lMarkiert = Markiert();
            // The dialog is preset with the first selected row's price, or 0 when that price is
            // NULL. The single value entered is then written to every selected receipt. Cancel
            // leaves all prices unchanged.
            if (lMarkiert.Count == 0 || !PreisAbfragen(Convert.ToDecimal(lMarkiert[0]["fEKEinzel"] == DBNull.Value ? 0m : lMarkiert[0]["fEKEinzel"], CultureInfo.InvariantCulture), out decimal fPreis))
                return;
            foreach (DataRow oZeile in lMarkiert)
            {
                // Each receipt is updated by its own command, one after the other.
                DB.executeCommandSQL("UPDATE dbo.tWarenLagerEingang SET fEKEinzel = @fEKEinzel WHERE kWarenLagerEingang = @kWarenLagerEingang",
                    new pelriTix("@fEKEinzel", fPreis), new pelriTix("@kWarenLagerEingang", Schluessel(oZeile, "kWarenLagerEingang")));
            }
            // The reload rebuilds every row, so the grid shows the new prices, but the previous
            // selection is lost.
            Laden();
        }

        /// <summary>Sets the purchase price of the selected receipts to their article's standard supplier's net purchase price.</summary>
        private void EinkaufspreisMitEkDesStandardlieferanten()
        {
            foreach (DataRow oZeile in Markiert())
            {
                // The inner join to the standard supplier row (nStandard = 1) leaves a receipt
                // unchanged when its article has no standard supplier. With an empty selection the
                // loop does nothing, but the grid is still reloaded.
                DB.executeCommandSQL("UPDATE dbo.tWarenLagerEingang SET fEKEinzel = tLiefArtikel.fEKNetto FROM dbo.tWarenLagerEingang "
                    + "JOIN dbo.tLiefArtikel ON tLiefArtikel.tArtikel_kArtikel = tWarenLagerEingang.kArtikel AND tLiefArtikel.nStandard = 1 "
                    + "WHERE tWarenLagerEingang.kWarenLagerEingang = @kWarenLagerEingang",
                    new pelriTix("@kWarenLagerEingang", Schluessel(oZeile, "kWarenLagerEingang")));
            }
            Laden();
        }

        /// <summary>Sets the purchase price of the selected receipts to their article's average purchase price (GLD).</summary>
        private void EinkaufspreisMitGldDesArtikels()
        {
            foreach (DataRow oZeile in Markiert())
            {
                // Copies fEKNetto from tArtikel, joined on the receipt's kArtikel.
                DB.executeCommandSQL("UPDATE dbo.tWarenLagerEingang SET fEKEinzel = tArtikel.fEKNetto FROM dbo.tWarenLagerEingang "
                    + "JOIN dbo.tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel WHERE tWarenLagerEingang.kWarenLagerEingang = @kWarenLagerEingang",
                    new pelriTix("@kWarenLagerEingang", Schluessel(oZeile, "kWarenLagerEingang")));
            }
            Laden();
        }

        /// <summary>
        /// Builds a small modal dialog in code. The preset is raised to at least 0 because the
        /// NumericUpDown's default Minimum is 0, so -1 becomes 0. Returns true only when the dialog
        /// closes with OK.
        /// </summary>
        private bool PreisAbfragen(decimal fVorgabe, out decimal fPreis)
        {
            using (var oAbfrage = new Form { Text = WareneingangsHistorieResources.ListeControl_InitializeResources_Einkaufspreis_manuell_setzen, FormBorderStyle = FormBorderStyle.FixedDialog,
                       StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(280, 90), MinimizeBox = false, MaximizeBox = false, Name = "Einkaufspreis" })
            {
                var nPreis = new NumericUpDown { DecimalPlaces = 4, Maximum = 999999999, Value = Math.Max(0m, fVorgabe), Dock = DockStyle.Top, Name = "nPreis" };
                var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
                oFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Ok, "OK"));
                oFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, "Abbrechen"));
                oAbfrage.Controls.Add(nPreis);
                oAbfrage.Controls.Add(oFooter);
                oFooter.AssignToForm(oAbfrage);
                // Passing this as owner lets CenterParent center the dialog over the archive form.
                bool bOk = oAbfrage.ShowDialog(this) == DialogResult.OK;
                // The value is read before the using block disposes the dialog. fPreis is assigned
                // on every path, because an out parameter must always be set, even on Cancel.
                fPreis = nPreis.Value;
                return bOk;
            }
        }

        /// <summary>
        /// Docking works in reverse order of addition. The footer, added last, takes the bottom
        /// edge first. The description and the filter panel then stack at the top, the empty-list
        /// label sits above the footer, and the grid, added first, fills the space left over.
        /// </summary>
        private void InitializeComponent()
        {
            var lblBeschreibung = new Label { Dock = DockStyle.Top, Height = 32, Padding = new Padding(6),
                Text = WareneingangsHistorieResources.WareneingangsarchivForm_InitResources_Hier_erhalten_Sie_eine_übersicht_über_alle_Wareneingänge_und_können_diese_anhand_bestimmter_Kriterien_durchsuchen_ };
            var flpFilter = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
            tbArtikelnummer = new TextBox { Width = 160, Name = nameof(tbArtikelnummer) };
            tbBelegnummer = new TextBox { Width = 160, Name = nameof(tbBelegnummer) };
            tbLieferant = new TextBox { Width = 200, Name = nameof(tbLieferant) };
            flpFilter.Controls.Add(new Label { Text = WareneingangsHistorieResources.FilterControl_InitializeResources_Artikelnummer, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            flpFilter.Controls.Add(tbArtikelnummer);
            flpFilter.Controls.Add(new Label { Text = WareneingangsHistorieResources.FilterControl_InitializeResources_Belegnummer, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            flpFilter.Controls.Add(tbBelegnummer);
            flpFilter.Controls.Add(new Label { Text = WareneingangsHistorieResources.FilterControl_InitializeResources_Lieferant, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            flpFilter.Controls.Add(tbLieferant);

            cmsWareneingaenge = new ContextMenuStrip();
            cmsWareneingaenge.Items.Add(WareneingangsHistorieResources.ListeControl_InitializeResources__Etikett_drucken, null, (sender, e) => EtikettDrucken());
            cmsWareneingaenge.Items.Add(WareneingangsHistorieResources.ListeControl_InitializeResources_Einkaufspreis_manuell_setzen, null, (sender, e) => EinkaufspreisManuellSetzen());
            cmsWareneingaenge.Items.Add(WareneingangsHistorieResources.ListeControl_InitializeResources_Einkaufspreis_mit_EK_des_Standardlieferanten_überschreiben, null, (sender, e) => EinkaufspreisMitEkDesStandardlieferanten());
            cmsWareneingaenge.Items.Add(WareneingangsHistorieResources.ListeControl_InitializeResources_Einkaufspreis_mit_GLD_des_Artikels_überschreiben, null, (sender, e) => EinkaufspreisMitGldDesArtikels());

            dgvWareneingaenge = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = false,
                ContextMenuStrip = cmsWareneingaenge,
                Name = nameof(dgvWareneingaenge)
            };
            foreach (string cKopf in new[]
                     {
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_Anzahl_Anzahl, WareneingangsHistorieResources.WareneingangsarchivListViewModel_Anzahl_EkPreis,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_Artikelname_Artikelbezeichnung, WareneingangsHistorieResources.WareneingangsarchivListViewModel_Artikelnummer_Artikelnummer,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_Benutzername_Benutzer, WareneingangsHistorieResources.WareneingangsarchivListViewModel_ChargenNr_Chargennummer,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_EigeneBestellnummer_Bestellnummer, WareneingangsHistorieResources.WareneingangsarchivListViewModel_Erstellt_Erstelldatum,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_GeliefertAm_Lieferdatum, WareneingangsHistorieResources.WareneingangsarchivListViewModel_LiefArtNr_Artikelnummer_des_Lieferanten,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_LieferantFirma_Lieferant, WareneingangsHistorieResources.WareneingangsarchivListViewModel_LieferscheinNr_Lieferscheinnummer,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_MHD_MHD, WareneingangsHistorieResources.WareneingangsarchivListViewModel_WarenLager_Warenlager,
                         WareneingangsHistorieResources.WareneingangsarchivListViewModel_WarenLagerPlatz_Warenlagerplatz
                     })
            {
                dgvWareneingaenge.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = cKopf });
            }
            lblKeineEintraege = new Label { Dock = DockStyle.Bottom, Height = 24, Text = WareneingangsHistorieResources.ListeControl_InitializeResources_Keine_Einträge_vorhanden_, Name = nameof(lblKeineEintraege) };

            cylatroDialogFooter1 = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(cylatroDialogFooter1) };
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Close, WareneingangsHistorieResources.WareneingangsarchivForm_InitButtons_Schließen));
            cylatroDialogFooter1.getButton(cylatroFooterType.Close).Click += (sender, e) => Close();

            Controls.Add(dgvWareneingaenge);
            Controls.Add(lblKeineEintraege);
            Controls.Add(flpFilter);
            Controls.Add(lblBeschreibung);
            Controls.Add(cylatroDialogFooter1);
            ClientSize = new System.Drawing.Size(1100, 600);
            Name = nameof(WareneingangsarchivForm);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wareneingangsarchiv";
        }
    }
}

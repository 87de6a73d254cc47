/*
 * Lists an article's stock bookings and reloads them whenever the filter, the date or the last-100
 * box changes. Laden derives the period from the filter and the date, runs one query uniting
 * goods-in and goods-out bookings and refills the list, with Zahl formatting its numeric cells.
 * The order of the filter items set in InitializeComponent is the index order Laden relies on.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using privaNix;
using prireTec;

namespace melveFen.Forms.ArtikelVerwaltung
{
    /// <summary>
    /// The stock history of an article: its goods-in bookings (tWarenLagerEingang, with the supplier order or credit
    /// note they came from) and its goods-out bookings (tWarenLagerAusgang, with the delivery note and order they went
    /// out with), the latest first, each with its kind, quantity, warehouse, batch, best-before date, purchase price,
    /// user and comment; filtered to the year, month or day of a date, and to the last 100 bookings.
    /// </summary>
    public class ArtikelHistory : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Set first in the constructor and read by every query in Laden.
        /// </summary>
        private readonly int _kArtikel;
        private cylatroDialogHeader dialogHeader;
        private ComboBox cbFilter;
        private DateTimePicker dtpDatum;
        private CheckBox cbLetzte100;
        private ListView lvBuchungen;
        private cylatroDialogFooter dialogFooter;

        public ArtikelHistory(int kArtikel)
        {
            _kArtikel = kArtikel;
            InitializeComponent();
            var schliessen = dialogFooter.getButton(cylatroFooterType.Close);
            schliessen.DialogResult = DialogResult.Cancel;
            CancelButton = schliessen;
            // The handlers are attached only after InitializeComponent, so setting the initial
            // filter index there runs no query; the first load comes from OnLoad.
            cbFilter.SelectedIndexChanged += (sender, e) => Laden();
            dtpDatum.ValueChanged += (sender, e) => Laden();
            cbLetzte100.CheckedChanged += (sender, e) => Laden();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Laden();
        }

        /// <summary>Reads the article's bookings in the period of the filter, the latest first.</summary>
        private void Laden()
        {
            // Index 1 is the year, 2 the month and anything else a single day; dBis is exclusive,
            // matching the query's less-than. For a picked day in March, the month filter spans
            // the first of March up to, but not including, the first of April. Index 0 also gets a
            // day's bounds, but @nAlle then switches the date condition off.
            DateTime dTag = dtpDatum.Value.Date;
            DateTime dVon = cbFilter.SelectedIndex == 1 ? new DateTime(dTag.Year, 1, 1) : cbFilter.SelectedIndex == 2 ? new DateTime(dTag.Year, dTag.Month, 1) : dTag;
            DateTime dBis = cbFilter.SelectedIndex == 1 ? dVon.AddYears(1) : cbFilter.SelectedIndex == 2 ? dVon.AddMonths(1) : dVon.AddDays(1);
            // Goods-in rows bring their own batch, best-before date and price plus credit note and
            // supplier order; goods-out rows take batch, date and price from the goods-in booking
            // they draw on, so only those with a matching goods-in row appear, and their quantity
            // is negated. Columns one side lacks get empty text. TOP applies after the descending
            // sort, keeping the latest bookings; unchecked, int.MaxValue lifts the limit.
            DataTable oBuchungen = DB.getDataRows(
                "SELECT TOP (@nAnzahl) Buchung.dBuchung, ISNULL(tBuchungsart.cName, '') AS cBuchungsart, Buchung.fMenge, ISNULL(tWarenLager.cName, '') AS cLager, " +
                "Buchung.cChargenNr, Buchung.dMHD, Buchung.fEKEinzel, Buchung.cLieferscheinNr, Buchung.cBestellNr, Buchung.cGutschriftNr, Buchung.cLieferantenBestellung, " +
                "ISNULL(tBenutzer.cName, '') AS cBenutzer, Buchung.cKommentar FROM (" +
                "SELECT tWarenLagerEingang.dErstellt AS dBuchung, tWarenLagerEingang.kBuchungsart, tWarenLagerEingang.fAnzahl AS fMenge, tWarenLagerEingang.kWarenLagerPlatz, " +
                "tWarenLagerEingang.cChargenNr, tWarenLagerEingang.dMHD, tWarenLagerEingang.fEKEinzel, tWarenLagerEingang.cLieferscheinNr, CAST('' AS NVARCHAR(255)) AS cBestellNr, " +
                "ISNULL(tgutschrift.cGutschriftNr, '') AS cGutschriftNr, ISNULL(tLieferantenBestellung.cEigeneBestellnummer, '') AS cLieferantenBestellung, " +
                "tWarenLagerEingang.kBenutzer, tWarenLagerEingang.cKommentar " +
                "FROM dbo.tWarenLagerEingang " +
                "LEFT JOIN dbo.tGutschriftPos ON tGutschriftPos.kGutschriftPos = tWarenLagerEingang.kGutschriftPos " +
                "LEFT JOIN dbo.tgutschrift ON tgutschrift.kGutschrift = tGutschriftPos.tGutschrift_kGutschrift " +
                "LEFT JOIN dbo.tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos " +
                "LEFT JOIN dbo.tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel " +
                "UNION ALL " +
                "SELECT tWarenLagerAusgang.dErstellt, tWarenLagerAusgang.kBuchungsart, -tWarenLagerAusgang.fAnzahl, tWarenLagerAusgang.kWarenLagerPlatz, " +
                "tWarenLagerEingang.cChargenNr, tWarenLagerEingang.dMHD, tWarenLagerEingang.fEKEinzel, ISNULL(tLieferschein.cLieferscheinNr, ''), ISNULL(tBestellung.cBestellNr, ''), " +
                "'', '', tWarenLagerAusgang.kBenutzer, tWarenLagerAusgang.cKommentar " +
                "FROM dbo.tWarenLagerAusgang " +
                "JOIN dbo.tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerEingang = tWarenLagerAusgang.kWarenLagerEingang " +
                "LEFT JOIN dbo.tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tWarenLagerAusgang.kLieferscheinPos " +
                "LEFT JOIN dbo.tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein " +
                "LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tLieferschein.kBestellung " +
                "WHERE tWarenLagerAusgang.kArtikel = @kArtikel) AS Buchung " +
                "LEFT JOIN dbo.tBuchungsart ON tBuchungsart.kBuchungsart = Buchung.kBuchungsart " +
                "LEFT JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Buchung.kWarenLagerPlatz " +
                "LEFT JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager " +
                "LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = Buchung.kBenutzer " +
                "WHERE @nAlle = 1 OR (Buchung.dBuchung >= @dVon AND Buchung.dBuchung < @dBis) " +
                "ORDER BY Buchung.dBuchung DESC",
                new pelriTix("@nAnzahl", cbLetzte100.Checked ? 100 : int.MaxValue),
                new pelriTix("@kArtikel", _kArtikel),
                new pelriTix("@nAlle", cbFilter.SelectedIndex == 0 ? 1 : 0),
                new pelriTix("@dVon", dVon),
                new pelriTix("@dBis", dBis));
            // Redrawing is suspended while the previous result is cleared and the new rows are
            // added, and resumes at EndUpdate.
            lvBuchungen.BeginUpdate();
            lvBuchungen.Items.Clear();
            foreach (DataRow oBuchung in oBuchungen.Rows)
            {
                // The thirteen texts must keep the order of the columns created in
                // InitializeComponent; the booking time uses the culture's short date and time,
                // the best-before date only its short date.
                lvBuchungen.Items.Add(new ListViewItem(new[]
                {
                    oBuchung["dBuchung"] is DateTime dBuchung ? dBuchung.ToString("g", CultureInfo.CurrentCulture) : string.Empty,
                    oBuchung["cBuchungsart"] as string, Zahl(oBuchung["fMenge"]), oBuchung["cLager"] as string, oBuchung["cChargenNr"] as string,
                    oBuchung["dMHD"] is DateTime dMHD ? dMHD.ToString("d", CultureInfo.CurrentCulture) : string.Empty, Zahl(oBuchung["fEKEinzel"]),
                    oBuchung["cLieferscheinNr"] as string, oBuchung["cBestellNr"] as string, oBuchung["cGutschriftNr"] as string,
                    oBuchung["cLieferantenBestellung"] as string, oBuchung["cBenutzer"] as string, oBuchung["cKommentar"] as string
                }));
            }
            lvBuchungen.EndUpdate();
        }

        /// <summary>
        /// Null and DBNull give an empty cell; other values become a decimal with at most four
        /// decimals and no trailing zeros, so 12.5000 shows as 12.5 and -3 as -3, with the
        /// culture's decimal separator.
        /// </summary>
        private static string Zahl(object oWert)
        {
            return oWert == null || oWert is DBNull ? string.Empty : Convert.ToDecimal(oWert, CultureInfo.CurrentCulture).ToString("0.####", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The filter starts on all bookings with the last-100 box checked, so the first load shows
        /// the latest 100 bookings of any date.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = ArtikelHistoryResources.Header_Titel,
                Description = ArtikelHistoryResources.Header_Beschreibung
            };
            cbFilter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Name = nameof(cbFilter) };
            cbFilter.Items.AddRange(new object[]
            {
                ArtikelHistoryResources.Filterbox_Alle, ArtikelHistoryResources.Filterbox_Jahresfilter, ArtikelHistoryResources.Filterbox_Monatsfilter,
                ArtikelHistoryResources.Filterbox_Tagesfilter
            });
            cbFilter.SelectedIndex = 0;
            dtpDatum = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110, Name = nameof(dtpDatum) };
            cbLetzte100 = new CheckBox { AutoSize = true, Checked = true, Text = ArtikelHistoryResources.Tabelle_Letzte100, Name = nameof(cbLetzte100) };
            var pnlFilter = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            pnlFilter.Controls.AddRange(new Control[] { cbFilter, new Label { AutoSize = true, Text = ArtikelHistoryResources.Tabelle_Datum }, dtpDatum, cbLetzte100 });
            lvBuchungen = new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                HideSelection = false,
                View = View.Details,
                Name = nameof(lvBuchungen)
            };
            foreach (string cSpalte in new[]
            {
                ArtikelHistoryResources.Tabelle_Buchungsdatum, ArtikelHistoryResources.Tabelle_Buchungsart, ArtikelHistoryResources.Tabelle_Buchungsmenge,
                ArtikelHistoryResources.Tabelle_Lager, ArtikelHistoryResources.Tabelle_Charge, ArtikelHistoryResources.Tabelle_MHD,
                ArtikelHistoryResources.Tabelle_Einkaufspreis, ArtikelHistoryResources.Tabelle_Lieferscheinnummer, ArtikelHistoryResources.Tabelle_Auftragsnummer,
                ArtikelHistoryResources.Tabelle_Gutschriftnummer, ArtikelHistoryResources.Tabelle_Lieferantenbestellung, ArtikelHistoryResources.Tabelle_Benutzer,
                ArtikelHistoryResources.Tabelle_Kommentar
            })
            {
                lvBuchungen.Columns.Add(cSpalte, 100);
            }
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Close, null));
            Controls.Add(lvBuchungen);
            Controls.Add(pnlFilter);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(1200, 560);
            Name = nameof(ArtikelHistory);
            StartPosition = FormStartPosition.CenterParent;
            Text = ArtikelHistoryResources.Titel;
        }
    }
}

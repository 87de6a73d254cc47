/*
 * Lists the goods-in batches that still hold stock and carry a best-before date, one row per
 * batch, with the article's stock figures beside it. The combo box, day count and search text form
 * one filter, and every change re-runs Laden, which rebuilds the whole list. Each row's Tag keeps
 * the article key. ArtikelOeffnen uses it to open the article details from the menu or by double
 * click, then reloads.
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
    /// The best-before dates of the stock: every goods-in batch still in stock (tWarenLagerEingang) with its best-before
    /// date, the days it keeps, its quantity, price and storage date, and the article's stock, filtered to the batches
    /// that expire within a number of days (or those that do not) and by article number or name; an article is opened
    /// in the article details from the list's menu or by a double click.
    /// </summary>
    public class MHD_Verwaltung : talteNor.cylatroForm.cylatroForm
    {
        private cylatroDialogHeader dialogHeader;
        private ComboBox cbAblaufen;
        private NumericUpDown nudTage;
        private TextBox tbSuche;
        private ListView lvChargen;
        private cylatroDialogFooter dialogFooter;

        public MHD_Verwaltung()
        {
            InitializeComponent();
            var schliessen = dialogFooter.getButton(cylatroFooterType.Cancel);
            schliessen.DialogResult = DialogResult.Cancel;
            CancelButton = schliessen;
            // Changing the combo box or the day count reloads at once. The search text is applied
            // only on Enter.
            cbAblaufen.SelectedIndexChanged += (sender, e) => Laden();
            nudTage.ValueChanged += (sender, e) => Laden();
            tbSuche.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                // Keeps the Enter key from reaching the single-line text box.
                e.SuppressKeyPress = true;
                Laden();
            };
            lvChargen.DoubleClick += (sender, e) => ArtikelOeffnen();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Laden();
        }

        /// <summary>Reads the batches that the filter lets through, the earliest best-before date first.</summary>
        private void Laden()
        {
            // When the first combo entry is chosen, the list shows batches with dMHD ≤ today +
            // nTage; otherwise it shows those with dMHD > today + nTage. With 30 days, a batch due
            // in 30 days is in the first list and one due in 31 days in the second. Negative days
            // look into the past. The search text is wrapped in %, so it matches anywhere in the
            // article number or name; an empty search matches every article number. Stock is
            // joined per article, so several batches of one article repeat the same stock figures.
            DataTable oChargen = DB.getDataRows(
                "SELECT tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, tWarenLager.cName AS cLager, tWarenLagerEingang.dMHD, " +
                "DATEDIFF(DAY, CAST(GETDATE() AS DATE), tWarenLagerEingang.dMHD) AS nTage, tWarenLagerEingang.fAnzahlAktuell, tWarenLagerEingang.fEKEinzel, " +
                "tWarenLagerEingang.dErstellt, ISNULL(tLagerbestand.fLagerbestand, 0) AS fLagerbestand, ISNULL(tLagerbestand.fVerfuegbar, 0) AS fVerfuegbar, " +
                "ISNULL(tLagerbestand.fInAuftraegen, 0) AS fInAuftraegen " +
                "FROM dbo.tWarenLagerEingang " +
                "JOIN dbo.tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager " +
                "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kPlattform = 1 " +
                "AND tArtikelBeschreibung.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "LEFT JOIN dbo.tLagerbestand ON tLagerbestand.kArtikel = tArtikel.kArtikel " +
                "WHERE tWarenLagerEingang.fAnzahlAktuell > 0 AND tWarenLagerEingang.dMHD IS NOT NULL " +
                "AND ((@nAblaufen = 1 AND tWarenLagerEingang.dMHD <= DATEADD(DAY, @nTage, CAST(GETDATE() AS DATE))) " +
                "OR (@nAblaufen = 0 AND tWarenLagerEingang.dMHD > DATEADD(DAY, @nTage, CAST(GETDATE() AS DATE)))) " +
                "AND (tArtikel.cArtNr LIKE @cSuche OR tArtikelBeschreibung.cName LIKE @cSuche) " +
                "ORDER BY tWarenLagerEingang.dMHD, tArtikel.cArtNr",
                new pelriTix("@nAblaufen", cbAblaufen.SelectedIndex == 0 ? 1 : 0),
                new pelriTix("@nTage", (int)nudTage.Value),
                new pelriTix("@cSuche", "%" + tbSuche.Text.Trim() + "%"));
            lvChargen.BeginUpdate();
            lvChargen.Items.Clear();
            foreach (DataRow oCharge in oChargen.Rows)
            {
                // Days up to the best-before date. Below zero the batch is shown as expired; 0
                // means it expires today.
                int nTage = Convert.ToInt32(oCharge["nTage"], CultureInfo.InvariantCulture);
                lvChargen.Items.Add(new ListViewItem(new[]
                {
                    oCharge["cArtNr"] as string, oCharge["cName"] as string, oCharge["cLager"] as string, Datum(oCharge["dMHD"]),
                    nTage < 0 ? MHDVerwaltung.MHD_Verwaltung_abgelaufen : nTage.ToString(CultureInfo.CurrentCulture),
                    Zahl(oCharge["fAnzahlAktuell"]), Zahl(oCharge["fEKEinzel"]), Datum(oCharge["dErstellt"]),
                    Zahl(oCharge["fLagerbestand"]), Zahl(oCharge["fVerfuegbar"]), Zahl(oCharge["fInAuftraegen"])
                })
                {
                    Tag = Convert.ToInt32(oCharge["kArtikel"], CultureInfo.InvariantCulture)
                });
            }
            lvChargen.EndUpdate();
        }

        private void ArtikelOeffnen()
        {
            // MultiSelect is off, so the first selected row is the only one. The list is read
            // again after the details call returns.
            if (lvChargen.SelectedItems.Count == 0)
                return;
            ControllerClasses.ArtikelDetails.ArtikelDetailsController.Run((int)lvChargen.SelectedItems[0].Tag, 0);
            Laden();
        }

        private static string Datum(object oWert)
        {
            // DBNull and any other non-date value show as an empty cell.
            return oWert is DateTime dWert ? dWert.ToString("d", CultureInfo.CurrentCulture) : string.Empty;
        }

        private static string Zahl(object oWert)
        {
            // Shows up to four decimals without trailing zeros, for example 2.5000 as 2.5. Null
            // and DBNull show as empty.
            return oWert == null || oWert is DBNull ? string.Empty : Convert.ToDecimal(oWert, CultureInfo.CurrentCulture).ToString("0.####", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The combo box index and the day count are set here, before the constructor attaches
        /// their handlers, so building the form does not trigger Laden. The first load happens in
        /// OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = MHDVerwaltung.Header_Titel,
                Description = MHDVerwaltung.Header_Beschreibung
            };
            cbAblaufen = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Name = nameof(cbAblaufen) };
            cbAblaufen.Items.AddRange(new object[] { MHDVerwaltung.ComboboxItem_Ablaufen, MHDVerwaltung.ComboboxItem_NichtAblaufen });
            cbAblaufen.SelectedIndex = 0;
            nudTage = new NumericUpDown { Minimum = -3650, Maximum = 3650, Value = 30, Width = 70, Name = nameof(nudTage) };
            tbSuche = new TextBox { Width = 200, Name = nameof(tbSuche) };
            var pnlFilter = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            pnlFilter.Controls.AddRange(new Control[]
            {
                new Label { AutoSize = true, Text = MHDVerwaltung.Mindesthaltbarkeitsfilter_Tage_Label1 }, cbAblaufen,
                new Label { AutoSize = true, Text = MHDVerwaltung.Mindesthaltbarkeitsfilter_Tage_Label2 }, nudTage,
                new Label { AutoSize = true, Text = MHDVerwaltung.Mindesthaltbarkeitsfilter_Tage_Label3 }, tbSuche
            });
            var mnuCharge = new ContextMenuStrip();
            mnuCharge.Items.Add(MHDVerwaltung.Kontextmenue_ArtikelOeffnen, null, (sender, e) => ArtikelOeffnen());
            lvChargen = new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                View = View.Details,
                ContextMenuStrip = mnuCharge,
                Name = nameof(lvChargen)
            };
            foreach (string cSpalte in new[]
            {
                MHDVerwaltung.TabellenHeader_Artikelnummer, MHDVerwaltung.TabellenHeader_Artikelname, MHDVerwaltung.TabellenHeader_Lager,
                MHDVerwaltung.TabellenHeader_MHD, MHDVerwaltung.TabellenHeader_TageHaltbar, MHDVerwaltung.TabellenHeader_Anzahl,
                MHDVerwaltung.TabellenHeader_Einkaufspreis, MHDVerwaltung.TabellenHeader_EinlagerungAm, MHDVerwaltung.TabellenHeader_Lagerbestand,
                MHDVerwaltung.TabellenHeader_LagerbestandVerfuegbar, MHDVerwaltung.TabellenHeader_Reserviert
            })
            {
                lvChargen.Columns.Add(cSpalte, 100);
            }
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, MHDVerwaltung.ButtonLeiste_Schliessen));
            Controls.Add(lvChargen);
            Controls.Add(pnlFilter);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(1100, 560);
            Name = nameof(MHD_Verwaltung);
            StartPosition = FormStartPosition.CenterParent;
            Text = MHDVerwaltung.Fenster_Titel;
        }
    }
}

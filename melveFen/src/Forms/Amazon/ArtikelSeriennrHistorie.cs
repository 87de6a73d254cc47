/*
 * Shows one article's serial numbers, each with the order it left with and that order's invoice.
 * OnLoad runs one query keyed by the article, turns each row into a five-column list entry and
 * formats the two dates through Datum. The footer's single OK button closes the dialog.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using melveFen.Forms.Amazon.Resources;
using privaNix;
using prireTec;

namespace melveFen.Forms.Amazon
{
    /// <summary>
    /// The serial number history of one article: each of its serial numbers (tLagerArtikel) with the order it went out
    /// with and the order's invoice, the latest first; serial numbers still in stock have neither.
    /// </summary>
    public class ArtikelSeriennrHistorie : talteNor.cylatroForm.cylatroForm
    {
        private readonly int _kArtikel;
        private ListView lvSeriennummern;
        private cylatroDialogFooter dialogFooter;

        public ArtikelSeriennrHistorie(int kArtikel)
        {
            _kArtikel = kArtikel;
            InitializeComponent();
            // InitializeComponent must run first, because it creates the footer this reads from.
            // OK serves as both accept and cancel button, so Enter and Escape both close with OK.
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            AcceptButton = ok;
            CancelButton = ok;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Serials without an order get empty numbers and null dates, and they sort last under
            // the descending date. OUTER APPLY takes the order's earliest invoice. Rows whose
            // serial equals a fixed marker string are skipped.
            DataTable oSeriennummern = DB.getDataRows(
                "SELECT tLagerArtikel.cSeriennr, ISNULL(tBestellung.cBestellNr, '') AS cBestellNr, tBestellung.dErstellt AS dAuftrag, " +
                "ISNULL(Rechnung.cRechnungsNr, '') AS cRechnungsNr, Rechnung.dErstellt AS dRechnung " +
                "FROM dbo.tLagerArtikel " +
                "LEFT JOIN dbo.tBestellpos ON tBestellpos.kBestellPos = tLagerArtikel.kBestellPos " +
                "LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tBestellpos.tBestellung_kBestellung " +
                "OUTER APPLY (SELECT TOP 1 tRechnung.cRechnungsNr, tRechnung.dErstellt FROM dbo.tRechnung WHERE tRechnung.tBestellung_kBestellung = tBestellung.kBestellung " +
                "ORDER BY tRechnung.dErstellt) AS Rechnung " +
                "WHERE tLagerArtikel.kArtikel = @kArtikel AND tLagerArtikel.cSeriennr <> '#$KEINE$#' " +
                "ORDER BY tBestellung.dErstellt DESC, tLagerArtikel.cSeriennr",
                new pelriTix("@kArtikel", _kArtikel));
            lvSeriennummern.BeginUpdate();
            foreach (DataRow oSeriennummer in oSeriennummern.Rows)
            {
                // The five values must stay in the order of the columns added in
                // InitializeComponent.
                lvSeriennummern.Items.Add(new ListViewItem(new[]
                {
                    oSeriennummer["cSeriennr"] as string, oSeriennummer["cBestellNr"] as string, Datum(oSeriennummer["dAuftrag"]),
                    oSeriennummer["cRechnungsNr"] as string, Datum(oSeriennummer["dRechnung"])
                }));
            }
            lvSeriennummern.EndUpdate();
        }

        private static string Datum(object oWert)
        {
            // Null dates arrive as DBNull, which is not a DateTime, so they give an empty cell.
            return oWert is DateTime dWert ? dWert.ToString("d", CultureInfo.CurrentCulture) : string.Empty;
        }

        private void InitializeComponent()
        {
            lvSeriennummern = new ListView { Dock = DockStyle.Fill, FullRowSelect = true, View = View.Details, Name = nameof(lvSeriennummern) };
            foreach (string cSpalte in new[]
            {
                AmazonResources.ArtikelSeriennrHistorie_ArtikelSeriennrHistorie_Seriennummer, AmazonResources.ArtikelSeriennrHistorie_ArtikelSeriennrHistorie_Auftragsnr_,
                AmazonResources.ArtikelSeriennrHistorie_ArtikelSeriennrHistorie_Auftragsdatum, AmazonResources.ArtikelSeriennrHistorie_ArtikelSeriennrHistorie_Rechnungsnr_,
                AmazonResources.ArtikelSeriennrHistorie_ArtikelSeriennrHistorie_Rechnungsdatum
            })
            {
                lvSeriennummern.Columns.Add(cSpalte, 130);
            }
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            Controls.Add(lvSeriennummern);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(680, 400);
            Name = nameof(ArtikelSeriennrHistorie);
            StartPosition = FormStartPosition.CenterParent;
            Text = nameof(ArtikelSeriennrHistorie);
        }
    }
}

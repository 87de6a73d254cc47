/*
 * Reads orders, or through the second FindAll any other tAuftrag type such as offers, in one query
 * and turns each row into an AuftragBase. The filter becomes a VorgangAbfrage whose Where and
 * Parameter are appended to the SQL. A few fields are set in the initializer, and the row is then
 * passed to VorgangAbfrage.Fuellen. Cancellation is checked once per mapped row.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Aufträge der Auftragsliste aus Verkauf.tAuftrag (nType Auftrag) mit ihren Eckdaten, Texten, dem Kunden
    /// und ihrer Rechnungs- (nTyp 1) und Lieferadresse (nTyp 0), wie der Filter sie eingrenzt.
    /// </summary>
    public class AuftragRepository
    {
        /// <summary>
        /// This shortcut for the order list only fixes the type to Auftragstyp.Auftrag.
        /// </summary>
        public IEnumerable<AuftragBase> FindAll(AuftragFilter filter, CancellationToken cancellationToken) =>
            FindAll(filter, Auftragstyp.Auftrag, cancellationToken);

        /// <summary>Die Vorgänge der Art <paramref name="typ"/> (die Angebote der Angebotsübersicht: <see cref="Auftragstyp.Angebot"/>).</summary>
        public IEnumerable<AuftragBase> FindAll(AuftragFilter filter, Auftragstyp typ, CancellationToken cancellationToken)
        {
            // Unlike the subscription query, the external order number is given as a second number
            // column. tKunde and Rechnungsadresse must stay the aliases used in the joins below.
            var abfrage = new VorgangAbfrage(filter, "tAuftrag",
                new[] { "tAuftrag.cAuftragsNr", "tAuftrag.cExterneAuftragsnummer" },
                new[] { "tKunde.cKundenNr", "Rechnungsadresse.cFirma", "Rechnungsadresse.cName" },
                "SELECT 1 FROM Verkauf.tAuftragPosition WHERE tAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND {0}");
            // The typ argument, cast to its integer value, chooses which kind of Vorgang in the
            // shared tAuftrag table is returned.
            abfrage.Und("tAuftrag.nType = {0}", (int)typ);
            // Unlike the subscription query, no company, shipping or payment names are joined
            // here. Every join is a LEFT JOIN, so missing Eckdaten, text, customer or address rows
            // give null columns instead of dropping the order.
            DataTable tabelle = DB.getDataRows(@"SELECT tAuftrag.kAuftrag, tAuftrag.cAuftragsNr, tAuftrag.dErstellt, tAuftrag.kKunde, tKunde.cKundenNr, tAuftrag.kFirma,
                    tAuftrag.cWaehrung, tAuftrag.kPlattform, tAuftrag.kRueckhalteGrund, tAuftrag.nIstReadOnly, tAuftrag.nIstExterneRechnung,
                    tAuftragText.cAnmerkung, tAuftragText.cHinweis, tAuftragEckdaten.fWertNetto, tAuftragEckdaten.fWertBrutto, tAuftragEckdaten.nRechnungStatus, "
                + VorgangAbfrage.AdressSpalten("Rechnungsadresse", "Ra") + ", " + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @"
                FROM Verkauf.tAuftrag
                LEFT JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN Verkauf.tAuftragText ON tAuftragText.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde
                LEFT JOIN Verkauf.tAuftragAdresse AS Rechnungsadresse ON Rechnungsadresse.kAuftrag = tAuftrag.kAuftrag AND Rechnungsadresse.nTyp = 1
                LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tAuftrag.kAuftrag AND Lieferadresse.nTyp = 0"
                + abfrage.Where, abfrage.Parameter);

            var auftraege = new List<AuftragBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                // The token is only checked between rows. The database call above takes none, so
                // cancelling cannot stop the query itself. A cancelled call throws
                // OperationCanceledException and returns no partial list.
                cancellationToken.ThrowIfCancellationRequested();
                // The flags treat any nonzero value as true, so a stored 1 gives IstReadOnly true
                // and 0 gives false.
                var auftrag = new AuftragBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kAuftrag"),
                    Auftragsnummer = VorgangAbfrage.Text(row, "cAuftragsNr"),
                    Anmerkung = VorgangAbfrage.Text(row, "cAnmerkung"),
                    Sonstiges = VorgangAbfrage.Text(row, "cHinweis"),
                    AuftragswertNetto = VorgangAbfrage.Betrag(row, "fWertNetto"),
                    AuftragswertBrutto = VorgangAbfrage.Betrag(row, "fWertBrutto"),
                    RechnungStatus = VorgangAbfrage.Zahl(row, "nRechnungStatus"),
                    RueckhalteGrundId = VorgangAbfrage.Zahl(row, "kRueckhalteGrund"),
                    IstReadOnly = VorgangAbfrage.Zahl(row, "nIstReadOnly") != 0,
                    IstExterneRechnung = VorgangAbfrage.Zahl(row, "nIstExterneRechnung") != 0
                };
                // Columns that are selected but not read in the initializer, such as dErstellt,
                // kPlattform, cWaehrung and the Ra/La address columns, are left to Fuellen, which
                // receives the whole row. It runs after the initializer, so any value it sets
                // replaces the one set above.
                VorgangAbfrage.Fuellen(auftrag, row);
                auftraege.Add(auftrag);
            }
            // The list is empty, never null, when nothing matches.
            return auftraege;
        }
    }
}

/*
 * Builds and runs the query for the list of external marketplace documents. FindAll lets
 * VorgangAbfrage turn the filter's general conditions into WHERE parts, then adds the
 * marketplace-specific conditions to the same object, so every parameter name comes from one
 * shared counter. The finished Where and Parameter are read only after all conditions are added.
 * The query appends them after a CROSS APPLY that exposes the columns the general conditions
 * expect. Each row is mapped to an ExternerBelegBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf.ExternerBeleg;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die externen Belege der Marktplätze, die der Filter nennt, neueste zuerst, wie seine Leiste sie eingrenzt (Zeitraum
    /// nach dem Belegdatum, Belegnummer, Position, Firma, Marktplatz, Amazon-Konto, SCX-Shop, Status nach dem Fehlercode). Keine
    /// Datei nennt ihre Tabelle, nur Rechnung.tExternerBelegTransaktion mit kExternerBeleg: Rechnung.tExternerBeleg und ihre
    /// Spalten (kExternerBeleg, dBelegdatumUtc, cBelegnummer, fSummeBrutto, cWaehrungIso, kPlattform, kFirma, nFehlercode,
    /// kPfUser, kShopScx) sind gewählt.
    /// </summary>
    public class ExternerBelegRepository
    {
        public IEnumerable<ExternerBelegBase> FindAll(ExternerBelegFilter filter, CancellationToken cancellationToken)
        {
            var belege = new List<ExternerBelegBase>();
            // With no Amazon platform listed, no document can match the platform restriction
            // below, so the method returns an empty list without querying.
            if (filter.AlleAmazonPlattformen.Count == 0)
                return belege;

            // The table name Beleg refers to the CROSS APPLY alias, so the general date and
            // company conditions read the document date and company. Its kZahlungsart is the
            // constant 0, so a chosen payment type other than 0 leaves no document. The customer
            // search gets no default columns. The position search correlates through
            // tExternerBeleg.kExternerBeleg.
            var abfrage = new VorgangAbfrage(filter, "Beleg", new[] { "tExternerBeleg.cBelegnummer" }, new string[0],
                "SELECT 1 FROM Rechnung.tExternerBelegPosition WHERE tExternerBelegPosition.kExternerBeleg = tExternerBeleg.kExternerBeleg AND {0}");
            // The Amazon platforms always restrict the result, each as its own parameter (@p0,
            // @p1, ... continuing the counter). A chosen platform narrows this further, and one
            // outside that list yields nothing.
            abfrage.UndIn("tExternerBeleg.kPlattform", filter.AlleAmazonPlattformen);
            if (filter.Plattform != 0)
                abfrage.Und("tExternerBeleg.kPlattform = {0}", filter.Plattform);
            if (filter.PfUser != 0)
                abfrage.Und("tExternerBeleg.kPfUser = {0}", filter.PfUser);
            if (filter.ScxShop != 0)
                abfrage.Und("tExternerBeleg.kShopScx = {0}", filter.ScxShop);
            // Fehlerfrei keeps documents whose error code equals KeinFehler, and Fehlerhaft keeps
            // those with any other code. Any other status adds no condition.
            if (filter.Belegstatus == ExternerBelegFilter.ExternerBelegstatus.Fehlerfrei)
                abfrage.Und("tExternerBeleg.nFehlercode = {0}", (int)ExternerBelegFehlercode.KeinFehler);
            else if (filter.Belegstatus == ExternerBelegFilter.ExternerBelegstatus.Fehlerhaft)
                abfrage.Und("tExternerBeleg.nFehlercode <> {0}", (int)ExternerBelegFehlercode.KeinFehler);
            // tExternerBeleg.kFirma is qualified because the alias Beleg carries a kFirma column
            // too. The WHERE part follows the CROSS APPLY, and the newest document date comes
            // first.
            DataTable tabelle = DB.getDataRows(@"SELECT kExternerBeleg, dBelegdatumUtc, cBelegnummer, fSummeBrutto, cWaehrungIso, kPlattform, tExternerBeleg.kFirma, nFehlercode
                FROM Rechnung.tExternerBeleg
                CROSS APPLY (SELECT tExternerBeleg.dBelegdatumUtc AS dErstellt, tExternerBeleg.kFirma, 0 AS kZahlungsart) AS Beleg"
                + abfrage.Where + " ORDER BY dBelegdatumUtc DESC", abfrage.Parameter);
            foreach (DataRow row in tabelle.Rows)
            {
                // Checked before each row, so cancellation stops the mapping with
                // OperationCanceledException.
                cancellationToken.ThrowIfCancellationRequested();
                // A NULL date becomes DateTime.MinValue. Otherwise the value is only marked as
                // UTC, not shifted. The error code is cast from its stored integer, which is 0
                // when NULL.
                belege.Add(new ExternerBelegBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kExternerBeleg"),
                    BelegdatumUtc = row.IsNull("dBelegdatumUtc") ? DateTime.MinValue : DateTime.SpecifyKind(Convert.ToDateTime(row["dBelegdatumUtc"]), DateTimeKind.Utc),
                    Belegnummer = VorgangAbfrage.Text(row, "cBelegnummer"),
                    SummeBrutto = VorgangAbfrage.Betrag(row, "fSummeBrutto"),
                    WaehrungIso = VorgangAbfrage.Text(row, "cWaehrungIso"),
                    PlattformId = VorgangAbfrage.Zahl(row, "kPlattform"),
                    FirmaId = VorgangAbfrage.Zahl(row, "kFirma"),
                    Fehlercode = (ExternerBelegFehlercode)VorgangAbfrage.Zahl(row, "nFehlercode")
                });
            }
            return belege;
        }
    }
}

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
    /// Liest die externen Belege der Marktplätze, die der Filter nennt, neueste zuerst. Keine Datei nennt ihre Tabelle, nur
    /// Rechnung.tExternerBelegTransaktion mit kExternerBeleg: Rechnung.tExternerBeleg und ihre Spalten (kExternerBeleg,
    /// dBelegdatumUtc, cBelegnummer, fSummeBrutto, cWaehrungIso, kPlattform, kFirma, nFehlercode) sind gewählt.
    /// </summary>
    public class ExternerBelegRepository
    {
        public IEnumerable<ExternerBelegBase> FindAll(ExternerBelegFilter filter, CancellationToken cancellationToken)
        {
            var belege = new List<ExternerBelegBase>();
            if (filter.AlleAmazonPlattformen.Count == 0)
                return belege;

            var parameter = filter.AlleAmazonPlattformen.Select((kPlattform, index) => new pelriTix("@p" + index, kPlattform)).ToArray();
            DataTable tabelle = DB.getDataRows(@"SELECT kExternerBeleg, dBelegdatumUtc, cBelegnummer, fSummeBrutto, cWaehrungIso, kPlattform, kFirma, nFehlercode
                FROM Rechnung.tExternerBeleg WHERE kPlattform IN (" + string.Join(", ", parameter.Select(item => item.Name)) + ") ORDER BY dBelegdatumUtc DESC",
                parameter);
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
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

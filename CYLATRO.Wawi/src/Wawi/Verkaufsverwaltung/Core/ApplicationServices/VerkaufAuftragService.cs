using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using prireTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// The sales orders (tBestellung of type 'B') on SQL Server.
    /// </summary>
    public partial class VerkaufAuftragService : IVerkaufAuftragService
    {
        /// <summary>The EU delivery threshold: 10,000 EUR net a calendar year.</summary>
        public const decimal EuLieferschwelle = 10000m;

        /// <summary>
        /// The net value of the positions (less their discount, in the base currency) of the orders that are not
        /// cancelled, delivered last calendar year to an EU member state other than the company's country, per company
        /// and country; the companies whose sum over those countries exceeds the threshold.
        /// </summary>
        private const string EuLieferschwellenQuery = @"WITH Lieferungen AS (
    SELECT tBestellung.kFirma, tBestellung.cVersandlandISO,
        SUM((ISNULL(tBestellpos.fVKNetto, 0.0) * ISNULL(tBestellpos.nAnzahl, 0.0) * (1 - ISNULL(tBestellpos.fRabatt, 0) / 100)) / ISNULL(NULLIF(tBestellung.fFaktor, 0), 1.0)) AS fNetto
    FROM DEPRECATED.vBestellung AS tBestellung
    JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.tBestellung_kBestellung = tBestellung.kBestellung
    JOIN dbo.tLand AS Versandland ON Versandland.cISO = tBestellung.cVersandlandISO AND Versandland.nEU = 1
    JOIN dbo.tFirma ON tFirma.kFirma = tBestellung.kFirma
    LEFT JOIN dbo.tLand AS Firmenland ON Firmenland.cName = tFirma.cLand
    WHERE tBestellung.cType = 'B' AND tBestellung.nStorno = 0
        AND tBestellung.dErstellt >= @dVon AND tBestellung.dErstellt < @dBis
        AND tBestellung.cVersandlandISO <> ISNULL(Firmenland.cISO, '')
    GROUP BY tBestellung.kFirma, tBestellung.cVersandlandISO
)
SELECT tFirma.cName AS Firma, Lieferungen.cVersandlandISO AS VersandlandIso
FROM Lieferungen
JOIN dbo.tFirma ON tFirma.kFirma = Lieferungen.kFirma
WHERE Lieferungen.kFirma IN (SELECT kFirma FROM Lieferungen GROUP BY kFirma HAVING SUM(fNetto) > @fLieferschwelle)
ORDER BY tFirma.cName, Lieferungen.cVersandlandISO";

        public IList<EuLieferschwelleFirma> GetEuLieferschwellenZuPruefendeFirmen()
        {
            int nVorjahr = DateTime.Today.Year - 1;
            return DB.getDataRows(EuLieferschwellenQuery,
                    new pelriTix("@dVon", new DateTime(nVorjahr, 1, 1)),
                    new pelriTix("@dBis", new DateTime(nVorjahr + 1, 1, 1)),
                    new pelriTix("@fLieferschwelle", EuLieferschwelle))
                .Rows.Cast<DataRow>()
                .Select(oZeile => new EuLieferschwelleFirma { Firma = oZeile["Firma"] as string, VersandlandIso = oZeile["VersandlandIso"] as string })
                .ToList();
        }
    }
}

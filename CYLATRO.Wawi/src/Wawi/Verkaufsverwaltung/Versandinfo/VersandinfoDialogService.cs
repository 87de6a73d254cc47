using System.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using prireTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Versandinfo
{
    /// <summary>
    /// Reads the delivery notes (dbo.tLieferschein by kBestellung, the order) with their packages (dbo.tVersand: shipping
    /// method, tracking code, shipping date and information) and shows them in <see cref="VersandinfoForm" />; an invoice's
    /// orders are those Verkauf.tAuftragRechnung links to it.
    /// </summary>
    public class VersandinfoDialogService : IVersandinfoDialogService
    {
        private const string Abfrage = @"SELECT a.cAuftragsNr, l.cLieferscheinNr, l.dErstellt, va.cName AS cVersandart, v.cIdentCode, v.dVersendet, v.cVersandInfo
FROM dbo.tLieferschein l
JOIN Verkauf.tAuftrag a ON a.kAuftrag = l.kBestellung
LEFT JOIN dbo.tVersand v ON v.kLieferschein = l.kLieferschein
LEFT JOIN dbo.tversandart va ON va.kVersandArt = v.kVersandArt
WHERE ";

        public void LoadData(VerkaufAuftragKey auftragKey) => Zeigen(Lesen(auftragKey));

        /// <summary>The delivery notes of the order with their packages, as the form shows them.</summary>
        public static DataTable Lesen(VerkaufAuftragKey auftragKey) =>
            DB.getDataRows(Abfrage + "l.kBestellung = @kAuftrag ORDER BY l.dErstellt, v.kVersand", new pelriTix("@kAuftrag", auftragKey.kAuftrag));

        public void LoadData(RechnungKey rechnungKey) =>
            Zeigen(DB.getDataRows(Abfrage + "l.kBestellung IN (SELECT kAuftrag FROM Verkauf.tAuftragRechnung WHERE kRechnung = @kRechnung) "
                + "ORDER BY a.cAuftragsNr, l.dErstellt, v.kVersand", new pelriTix("@kRechnung", rechnungKey.kRechnung)));

        private static void Zeigen(DataTable versand)
        {
            using (var form = new VersandinfoForm(versand))
            {
                form.ShowDialog();
            }
        }
    }
}

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The saving of payments in the form the sync facade calls it.
    /// </summary>
    public static class ZahlungenActionServiceExtensions
    {
        /// <summary>
        /// Saves the payment as <see cref="IZahlungenActionService.CreateNewZahlungSynchronised" /> does, the PAF light overridden
        /// where <paramref name="overridePafAmpel" /> asks.
        /// </summary>
        public static ZahlungenActionResult CreateNewZahlungSynchronised(this IZahlungenActionService service, IVorgangsZahlungModel zahlung, VerkaufAuftragKey auftragKey,
            decimal? offenerAuftragswert, bool bestaetigungsEmail, bool overridePafAmpel, bool zahlungVerteilen = true)
        {
            // Stand-in: no file holds the PAF light (its state or what overrides it), so overriding it changes nothing here.
            return service.CreateNewZahlungSynchronised(zahlung, auftragKey, offenerAuftragswert, bestaetigungsEmail, zahlungVerteilen);
        }
    }
}

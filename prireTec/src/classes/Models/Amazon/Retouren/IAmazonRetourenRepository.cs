using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

namespace prireTec.classes.Models.Amazon.Retouren
{
    /// <summary>
    /// Die Amazon-Retouren der Gutschriftenliste: lesen, nach den Filtern der Liste eingeschränkt, und ihre Gutschriften
    /// erstellen.
    /// </summary>
    public interface IAmazonRetourenRepository
    {
        /// <summary>
        /// Die Retourenpositionen aus Amazon.vRetouren; ein leerer Filter oder "-1" (der Eintrag "alle" der Listen)
        /// schränkt nicht ein. <paramref name="bNurMitAuftrag"/>: nur Retouren, die einem Auftrag zugeordnet sind.
        /// </summary>
        IEnumerable<AmazonRetoure> GetAllRetouren(string cStatus, string cFulfillmentCenter, string cFulfillmentId, string cZustand,
            string cGrund, string cArtikel, string cBestellung, AmazonZeitraum zeitraum, bool bNurMitAuftrag);

        AmazonRetourenRepository.GutSchriftStornoReturnObjekt CreateGutschrift(List<AmazonRetoure> lRetouren, IRechnungCreateService rechnungCreateService);
    }
}

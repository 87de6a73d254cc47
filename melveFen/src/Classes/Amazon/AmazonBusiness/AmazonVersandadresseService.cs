using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Versand;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// Die Absenderadressen, die die Versandmeldungen der Amazon-Bestellungen je Lieferscheinposition melden.
    /// </summary>
    public class AmazonVersandadresseService : IAmazonVersandadresseService
    {
        public IAmazonLieferscheinposVersandadresseService GetPositionService(LieferscheinKey lieferschein, FirmaKey firma)
        {
            return new AmazonLieferscheinposVersandadresseService(firma);
        }
    }
}

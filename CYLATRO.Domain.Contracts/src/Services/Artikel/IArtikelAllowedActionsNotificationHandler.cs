/*
 * Callbacks that each report one condition found about an article, such as being a Stueckliste,
 * having no stock or having Amazon offers. The Can methods of IArtikelAllowedActionsResolver take
 * this handler in one of their overloads.
 */
namespace CYLATRO.Domain.Contracts.Services.Artikel
{
    public interface IArtikelAllowedActionsNotificationHandler
    {
        void ExistierenAuftragsPositionen();

        void IstStueckliste();

        void IstStuecklistenKomponente();

        void IstKonfigurationsArtikel();

        void IstInKonfigurationenEnthalten();

        void IstVarkombiKind();

        void IstNeuerArtikel();

        void IstKeinLagerArtikel();

        void HatLagerbestandInVariationen();

        void HatKeinLagerbestand();

        void HatAmazonAngebote();

        void HatKeineAmazonAngebote();

        void HatKeineSeriennummer();

        void HatKeineVariationen();

        void IstKeinKonfigurationsArtikel();

        void HatKeinArtikelShop();

        void HatArtikelShop();

        void KeinShopVorhanden();

        /// <summary>
        /// Lets the caller ask afterwards whether the reported conditions amount to an error; which
        /// callbacks set it is up to the implementer.
        /// </summary>
        bool HasErrors { get; }
    }
}

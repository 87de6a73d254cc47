using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Die Einstellungen der Versandschnittstelle (CYLATRO-Shipping) einer Versandart, wie sie in
    /// tVersandschnittstellenkonfiguration stehen.
    /// </summary>
    public interface ICylatroShippingConfigurationModel : ISharedProperties, IDropShippingProperties, IEFilialeProperties
    {
        int kVersandArt { get; }

        string VersandartName { get; set; }

        /// <summary>Der Versanddienstleister, dessen Einstellungen die Versandart hat.</summary>
        IShippingServiceProviderModel ShippingServiceProviderType { get; set; }

        /// <summary>Das Konto beim Versanddienstleister, mit dem die Versandart Etiketten erstellt.</summary>
        ICylatroShipperAccountModel ShipperAccount { get; set; }

        bool ShrinkAddressValues { get; set; }

        string Reference { get; set; }

        string Reference2 { get; set; }

        /// <summary>Die Kostenstelle; jede Schnittstelle speichert sie unter diesem Namen.</summary>
        string DhlGkvApi4CostCenter { get; set; }

        bool PrintErrorLabel { get; set; }

        bool DoNotSendCustomerData { get; set; }

        /// <summary>Die Zusatzleistungen der Internetmarke: Einschreiben, Rückschein, Entgelt und Gewichtszuschlag.</summary>
        bool EinschreibenNormal { get; set; }

        bool EinschreibenEinwurf { get; set; }

        bool EinschreibenRueckschein { get; set; }

        bool ZusaetzlichesEntgeltMaxibrief { get; set; }

        bool Warensendung2000Gewichtszuschlag { get; set; }

        /// <summary>Übernimmt Schlüssel und Namen der (gespeicherten) Versandart.</summary>
        void UpdateVersandArt(cylatroVersandart oVersandart);
    }
}

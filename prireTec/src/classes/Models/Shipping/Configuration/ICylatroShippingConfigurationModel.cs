using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Shipping.Configuration
{
    /// <summary>
    /// Die Einstellungen der Versandschnittstelle (CYLATRO-Shipping) einer Versandart, wie sie in
    /// tVersandschnittstellenkonfiguration stehen.
    /// </summary>
    public interface ICylatroShippingConfigurationModel
    {
        int kVersandArt { get; }

        string VersandartName { get; set; }

        /// <summary>Übernimmt Schlüssel und Namen der (gespeicherten) Versandart.</summary>
        void UpdateVersandArt(cylatroVersandart oVersandart);
    }
}

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit DHL Versenden, die ihr ViewModel (DhlVersendenShippingConfigurationViewModel)
    /// liest und zurückschreibt: Transportversicherung (als Zahl gespeichert), Mindestalter, eigenhändige Zustellung und
    /// Rückschein.
    /// </summary>
    public interface IDhlVersendenProperties
    {
        int InsuranceType { get; set; }

        bool UseMinimumAge { get; set; }

        int MinimumAge { get; set; }

        bool UsePersonally { get; set; }

        bool UseReturnReceipe { get; set; }
    }
}

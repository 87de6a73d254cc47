namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Einstellungen, die jede Versandschnittstelle einer Versandart hat.
    /// </summary>
    public interface ISharedProperties
    {
        /// <summary>Die Versandart darf auch Retouren anmelden.</summary>
        bool IsEnabledForReturn { get; set; }
    }
}

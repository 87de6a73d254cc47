namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Der Versand im Auftrag eines anderen Absenders (Streckengeschäft).
    /// </summary>
    public interface IDropShippingProperties
    {
        bool DropShipping { get; set; }
    }
}

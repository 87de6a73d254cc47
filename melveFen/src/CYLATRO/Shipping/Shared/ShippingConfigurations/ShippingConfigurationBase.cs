using System.Linq;
using prireTec.classes.Models.Shipping.Configuration;

namespace CYLATRO.Shipping.Shared.ShippingConfigurations
{
    /// <summary>
    /// The stored settings of a shipping method that a package is shipped with.
    /// </summary>
    public class ShippingConfigurationBase
    {
        public ShippingConfigurationBase(CylatroShippingConfigurationModel model)
        {
            Model = model;
        }

        public CylatroShippingConfigurationModel Model { get; }

        /// <summary>
        /// The settings as one text (key=value; in key order), so that a label's hash changes when a setting does; empty
        /// where the shipping method has none stored.
        /// </summary>
        public string GetStringRepresentationForMd5Calculation()
        {
            if (Model == null)
            {
                return string.Empty;
            }

            return string.Join(";", Model.Werte.OrderBy(wert => wert.Key, System.StringComparer.OrdinalIgnoreCase)
                .Select(wert => wert.Key + "=" + wert.Value));
        }
    }
}

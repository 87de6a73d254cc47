/*
 * A shipping service provider row whose key, name and interface type satisfy
 * IShippingServiceProviderModel. ToString returns the name, so the object shows by name wherever
 * it is displayed as text.
 */
using prireTec.classes.Models.Shipping.ShippingServiceProvider;

namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Ein Versanddienstleister aus Shipping.tShippingServiceProvider, wie die Konten und Versandarten ihn wählen.
    /// </summary>
    public class cylatroShippingserviceprovider : cylatroShippingserviceproviderBase, IShippingServiceProviderModel
    {
        public cylatroShippingserviceprovider()
            : base("Shipping.tShippingServiceProvider", "kShippingServiceProvider")
        {
        }

        public int kShippingServiceProvider
        {
            get { return getInt("kShippingServiceProvider"); }
            set { set("kShippingServiceProvider", value); }
        }

        /// <summary>
        /// The property is named Name, but the column it maps to is cName.
        /// </summary>
        public string Name
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>
        /// The enum cast has no range check, so a stored number with no member still reads back as
        /// that number.
        /// </summary>
        public ShippingServiceProviderType nShippingServiceProviderType
        {
            get { return (ShippingServiceProviderType)getInt("nShippingServiceProviderType"); }
            set { set("nShippingServiceProviderType", (int)value); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

/*
 * Exposes the printer name and the page scaling through the base class's column accessors and
 * implements IShippingPrinterSettings with them. The class declares no constructor of its own.
 */
using prireTec.classes.Models.Shipping;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Druckeinstellung des Versandtools: Drucker und Seitenskalierung eines Versanddokuments.
    /// </summary>
    public class cylatroVersandtooldruckeinstellung : cylatroObject, IShippingPrinterSettings
    {
        public string cDruckername
        {
            get { return get("cDruckername", true); }
            set { set("cDruckername", value); }
        }

        public int nPageScaling
        {
            get { return getInt("nPageScaling"); }
            set { set("nPageScaling", value); }
        }
    }
}

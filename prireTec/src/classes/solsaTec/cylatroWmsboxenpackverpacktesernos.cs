/*
 * Maps one row of tWMSBoxenPackVerpackteSerNos to typed properties, each reading and writing its
 * column by name through the inherited get and set helpers.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSBoxenPackVerpackteSerNos: eine Seriennummer, die beim Verpacken einer Box zu einer
    /// Auftragsposition gescannt wurde; spWMSVerpackeBox liest sie beim Verpacken.
    /// </summary>
    public class cylatroWmsboxenpackverpacktesernos : cylatroObject
    {
        /// <summary>
        /// Binds the object to its table and to the key column kWMSBoxenPackVerpackteSerNos.
        /// </summary>
        public cylatroWmsboxenpackverpacktesernos()
            : base("tWMSBoxenPackVerpackteSerNos", "kWMSBoxenPackVerpackteSerNos")
        {
        }

        public int kWMSBoxenPackVerpackteSerNos
        {
            get { return getInt("kWMSBoxenPackVerpackteSerNos"); }
            set { set("kWMSBoxenPackVerpackteSerNos", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>
        /// kBestellPos and kBestellung together name the order line for which the serial number was
        /// scanned.
        /// </summary>
        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>
        /// cSerNo holds the scanned serial number as text.
        /// </summary>
        public string cSerNo
        {
            get { return get("cSerNo", true); }
            set { set("cSerNo", value); }
        }
    }
}

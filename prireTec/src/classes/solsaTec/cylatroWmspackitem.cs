/*
 * Maps one row of tWMSPackItem, the packed amount of an article for an order on a pick list, to
 * typed properties read and written by column name. The list class checks and deletes these rows
 * by kBestellung and kPickliste. Rows of tWMSPackItemData point back here through kWMSPackItem.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSPackItem: was von einem Artikel eines Auftrags auf einer Pickliste verpackt ist.
    /// </summary>
    public class cylatroWmspackitem : cylatroObject
    {
        public cylatroWmspackitem()
            : base("tWMSPackItem", "kWMSPackItem")
        {
        }

        public int kWMSPackItem
        {
            get { return getInt("kWMSPackItem"); }
            set { set("kWMSPackItem", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>
        /// kBestellung together with kPickliste is the pair by which the list class finds and
        /// removes an order's packed items.
        /// </summary>
        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int kPickliste
        {
            get { return getInt("kPickliste"); }
            set { set("kPickliste", value); }
        }

        public int kBestellpos
        {
            get { return getInt("kBestellpos"); }
            set { set("kBestellpos", value); }
        }

        public int kBestellStueckliste
        {
            get { return getInt("kBestellStueckliste"); }
            set { set("kBestellStueckliste", value); }
        }

        /// <summary>
        /// fMenge is a double, so fractional packed quantities fit.
        /// </summary>
        public double fMenge
        {
            get { return getDouble("fMenge"); }
            set { set("fMenge", value); }
        }
    }
}

/*
 * Maps one tWarenLagerAusgang row, a quantity booked out of a goods receipt, to typed properties
 * over cylatroObject's column accessors, so reading or setting a property reads or writes the
 * column of the same name.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerAusgang: eine aus einem Wareneingang ausgebuchte Menge.
    /// </summary>
    public partial class cylatroWarenlagerausgang : cylatroObject
    {
        /// <summary>
        /// Binds the object to table tWarenLagerAusgang, with kWarenLagerAusgang as its only key
        /// column.
        /// </summary>
        public cylatroWarenlagerausgang()
            : base("tWarenLagerAusgang", "kWarenLagerAusgang")
        {
        }

        public int kWarenLagerAusgang
        {
            get { return getInt("kWarenLagerAusgang"); }
            set { set("kWarenLagerAusgang", value); }
        }

        /// <summary>
        /// Key of the tWarenLagerEingang row this quantity came from; WarenlagerEingang loads that
        /// receipt by this value.
        /// </summary>
        public int kWarenLagerEingang
        {
            get { return getInt("kWarenLagerEingang"); }
            set { set("kWarenLagerEingang", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }

        /// <summary>Ausgebuchte Menge.</summary>
        public double fAnzahl
        {
            // Held as double, so a decimal quantity is converted when it is stored here.
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }
    }
}

/*
 * Maps one row of tAmazonShippingDruckereinstellungen onto typed properties. Each property reads
 * its column with the inherited getInt or get and writes it back with set under the same column
 * name, so each string must match the table's column. The list class picks a row by shipping
 * method, computer name and user.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAmazonShippingDruckereinstellungen: der Drucker und die Seitenskalierung, mit denen ein Benutzer
    /// an einem Rechner die Prime-Etiketten einer Versandart druckt.
    /// </summary>
    public class cylatroAmazonshippingdruckereinstellungen : cylatroObject
    {
        public cylatroAmazonshippingdruckereinstellungen()
            : base("tAmazonShippingDruckereinstellungen", "kAmazonShippingDruckereinstellungen")
        {
        }

        public int kAmazonShippingDruckereinstellungen
        {
            get { return getInt("kAmazonShippingDruckereinstellungen"); }
            set { set("kAmazonShippingDruckereinstellungen", value); }
        }

        public int kVersandArt
        {
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        /// <summary>
        /// A value of 0 marks a setting for every user at the computer. The list lookup sorts
        /// kBenutzer descending, so a user's own row comes before the shared one.
        /// </summary>
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cRechnername
        {
            get { return get("cRechnername", true); }
            set { set("cRechnername", value); }
        }

        public string cDruckername
        {
            get { return get("cDruckername", true); }
            set { set("cDruckername", value); }
        }

        /// <summary>Die Seitenskalierung (CylatroShippingPageScaling als Zahl).</summary>
        public int nPageScaling
        {
            // The column is passed through as a plain int with no range check, so any stored
            // number comes back unchanged.
            get { return getInt("nPageScaling"); }
            set { set("nPageScaling", value); }
        }
    }
}

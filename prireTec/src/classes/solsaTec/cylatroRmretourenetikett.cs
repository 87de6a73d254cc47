/*
 * Maps one row of tRMRetourenEtikett onto typed properties through the inherited getters and set,
 * and kRMRetoure ties the label to its return. A label can be built empty or loaded by key. The
 * second constructor chains to the first, so the base knows the table and key column before
 * fillFromDB runs.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRMRetourenEtikett: ein Rücksendeetikett einer Retoure, gedruckt über eine Versandart oder von Hand
    /// mit seiner Sendungsnummer erfasst.
    /// </summary>
    public partial class cylatroRmretourenetikett : cylatroObject
    {
        public cylatroRmretourenetikett()
            : base("tRMRetourenEtikett", "kRMRetourenEtikett")
        {
        }

        /// <summary>Lädt das Etikett mit dem Schlüssel.</summary>
        public cylatroRmretourenetikett(int kRMRetourenEtikett)
            : this()
        {
            fillFromDB(kRMRetourenEtikett);
        }

        public int kRMRetourenEtikett
        {
            get { return getInt("kRMRetourenEtikett"); }
            set { set("kRMRetourenEtikett", value); }
        }

        public int kRMRetoure
        {
            get { return getInt("kRMRetoure"); }
            set { set("kRMRetoure", value); }
        }

        /// <summary>
        /// kVersandArt and cVersandArtManuell are independent columns, and this class does not make
        /// one exclude the other.
        /// </summary>
        public int kVersandArt
        {
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        public string cVersandArtManuell
        {
            get { return get("cVersandArtManuell", true); }
            set { set("cVersandArtManuell", value); }
        }

        /// <summary>Die Sendungsnummer.</summary>
        public string cIdentCode
        {
            get { return get("cIdentCode", true); }
            set { set("cIdentCode", value); }
        }

        /// <summary>
        /// Despite the c prefix, cHash is read and written as an int.
        /// </summary>
        public int cHash
        {
            get { return getInt("cHash"); }
            set { set("cHash", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Das Etikett als PDF.</summary>
        public byte[] bLabel
        {
            get
            {
                cylatroMember oMember = getMember("bLabel");
                // The as cast turns any stored value that is not a byte array into null instead of
                // throwing. A missing member also yields null, so callers must check for null
                // before using the PDF.
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
            set { set("bLabel", value); }
        }
    }
}

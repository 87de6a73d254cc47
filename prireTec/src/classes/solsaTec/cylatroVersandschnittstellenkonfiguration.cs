/*
 * Maps one tVersandschnittstellenkonfiguration row as a key-value setting of a Versandart. The row
 * is identified by the pair kVersandArt and cKey given to the base constructor, and the class also
 * implements ICylatroVersandschnittstellenkonfiguration.
 */
using prireTec.classes.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Einstellung einer Versandschnittstelle für eine Versandart (tVersandschnittstellenkonfiguration).
    /// </summary>
    public class cylatroVersandschnittstellenkonfiguration : cylatroObject, ICylatroVersandschnittstellenkonfiguration
    {
        public cylatroVersandschnittstellenkonfiguration()
            : base("tVersandschnittstellenkonfiguration", "kVersandArt", "cKey")
        {
        }

        public int kVersandArt
        {
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        public string cKey
        {
            get { return get("cKey", true); }
            set { set("cKey", value); }
        }

        /// <summary>
        /// The setting is held as text, whatever kind of value it represents.
        /// </summary>
        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}

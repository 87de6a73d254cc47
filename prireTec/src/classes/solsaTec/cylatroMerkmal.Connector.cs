using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der Abgleich mit dem Connector-Shop an einem Merkmal setzt und liest.
    /// </summary>
    public partial class cylatroMerkmal
    {
        /// <summary>Gilt das Merkmal für alle Artikel (nGlobal).</summary>
        public bool IstGlobal
        {
            get { return getInt("nGlobal") == 1; }
            set { set("nGlobal", value ? 1 : 0); }
        }

        /// <summary>Die Art der Anzeige des Merkmals im Shop (cTyp).</summary>
        public string cTyp
        {
            get { return get("cTyp", true); }
            set { set("cTyp", value); }
        }

        /// <summary>Wofür das Merkmal verwendet wird (nVerwendungszweck).</summary>
        public MerkmalVerwendungszweck nVerwendungszweck
        {
            get { return (MerkmalVerwendungszweck)getInt("nVerwendungszweck"); }
            set { set("nVerwendungszweck", (int)value); }
        }

        /// <summary>Die Werte des Merkmals (tMerkmalWert).</summary>
        public IEnumerable<cylatroMerkmalwert> MerkmalWerte
        {
            get
            {
                var lWerte = new cylatroObjectList<cylatroMerkmalwert>();
                lWerte.fillListFromDB("SELECT * FROM tMerkmalWert WHERE kMerkmal = @kMerkmal ORDER BY nSort", true, new pelriTix("@kMerkmal", kMerkmal));
                return lWerte;
            }
        }
    }
}

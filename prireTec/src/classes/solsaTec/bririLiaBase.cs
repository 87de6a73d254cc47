/*
 * Holds the tLagerArtikel key, serial number and two descriptions that bririLia builds on, each
 * property reading and writing its column by name. The constructor is protected, so only a derived
 * class such as bririLia, passing table and key column, creates one.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLagerArtikel: Schlüssel, Seriennummer und ihre Beschreibungen.
    /// </summary>
    public class bririLiaBase : cylatroObject
    {
        protected bririLiaBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        [System.ComponentModel.DataAnnotations.Key]
        public int kLagerArtikel
        {
            get { return getInt("kLagerArtikel"); }
            set { set("kLagerArtikel", value); }
        }

        /// <summary>
        /// IstLeer counts null, whitespace or LeereSeriennummer here as no serial number.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string cSeriennr
        {
            get { return get("cSeriennr", true); }
            set { set("cSeriennr", value); }
        }

        public string cBeschreibung1
        {
            get { return get("cBeschreibung1", true); }
            set { set("cBeschreibung1", value); }
        }

        public string cBeschreibung2
        {
            get { return get("cBeschreibung2", true); }
            set { set("cBeschreibung2", value); }
        }
    }
}

/*
 * Adds the longer text columns of tArtikelBeschreibung to the partial record class. Each property
 * reads its column by name through the inherited get with the flag true and writes it through set,
 * as cName does in the main part of the class.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Texte eines Artikels in einer Sprache auf einer Plattform und für einen Shop, wie der Connector-Abgleich sie schreibt.
    /// </summary>
    public partial class jallaZabeschreibung
    {
        /// <summary>
        /// Browsable(false) keeps this and the other five text properties out of property grids and
        /// designer views, so grids bound to the record leave these long texts out.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string cBeschreibung
        {
            // The string must match the column name in tArtikelBeschreibung exactly, because get
            // and set find the value by that name.
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string cKurzBeschreibung
        {
            get { return get("cKurzBeschreibung", true); }
            set { set("cKurzBeschreibung", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string cMetaDescription
        {
            get { return get("cMetaDescription", true); }
            set { set("cMetaDescription", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string cMetaKeywords
        {
            get { return get("cMetaKeywords", true); }
            set { set("cMetaKeywords", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string cTitleTag
        {
            get { return get("cTitleTag", true); }
            set { set("cTitleTag", value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string cUrlPfad
        {
            get { return get("cUrlPfad", true); }
            set { set("cUrlPfad", value); }
        }
    }
}

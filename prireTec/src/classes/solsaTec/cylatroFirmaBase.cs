/*
 * Maps the core columns of tFirma onto typed properties: each getter reads its column through get
 * or getInt, and each setter stores it through set. The constructor names kFirma as the table's
 * key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus tFirma, auf die die Formulare eine Firma umwandeln.
    /// </summary>
    public class cylatroFirmaBase : cylatroObject
    {
        /// <summary>
        /// cylatroFirma derives from this class, so its parameterless constructor implicitly runs
        /// this one and inherits the table and key.
        /// </summary>
        public cylatroFirmaBase()
            : base("tFirma", "kFirma")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }
    

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        /// <summary>
        /// cLand may hold either an ISO code or a name, which is why cylatroFirma.Land matches it
        /// against both cISO and cName of tLand.
        /// </summary>
        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        /// <summary>Y für eine aktive Firma, N für eine gelöschte.</summary>
        public string cAktiv
        {
            get { return get("cAktiv", true); }
            set { set("cAktiv", value); }
        }
    }
}

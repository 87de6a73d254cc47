namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelBild: ein Bild eines Artikels an seiner Stelle (nNr); ein Link auf das Bild eines anderen
    /// Artikels trägt dessen Schlüssel in kMainArtikelBild und kein eigenes Bild.
    /// </summary>
    public class jallaZabild : cylatroObject
    {
        public jallaZabild()
            : base("tArtikelBild", "kArtikelBild")
        {
        }

        public int kArtikelBild
        {
            get { return getInt("kArtikelBild"); }
            set { set("kArtikelBild", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Das Bild, auf das dieser Link zeigt (0: kein Link).</summary>
        public int kMainArtikelBild
        {
            get { return getInt("kMainArtikelBild"); }
            set { set("kMainArtikelBild", value); }
        }

        public byte[] pict
        {
            get
            {
                cylatroMember oMember = getMember("pict");
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
            set { set("pict", value); }
        }

        public string cPath
        {
            get { return get("cPath"); }
            set { set("cPath", value); }
        }

        public int nSize
        {
            get { return getInt("nSize"); }
            set { set("nSize", value); }
        }

        public int nNr
        {
            get { return getInt("nNr"); }
            set { set("nNr", value); }
        }

        /// <summary>Die Nummer des Bildes im Shop (leer: keine).</summary>
        public string cInetPict
        {
            get { return get("cInetPict"); }
            set { set("cInetPict", value); }
        }

        /// <summary>"0": nur lokal, "1": im Shop, "2": neu.</summary>
        public string cInet
        {
            get { return get("cInet"); }
            set { set("cInet", value); }
        }

        /// <summary>"1": wird im Shop gelöscht.</summary>
        public string cDelInet
        {
            get { return get("cDelInet"); }
            set { set("cDelInet", value); }
        }

        public string dMod
        {
            get { return get("dMod"); }
            set { set("dMod", value); }
        }

        /// <summary>Entfernt einen Wert (wie <see cref="cylatroObject.unset"/>), so dass er nicht gespeichert wird.</summary>
        public void dropMember(string cName)
        {
            unset(cName);
        }
    }
}

namespace prireTec.classes.solsaTec
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tFirma")]
    public partial class cylatroFirma
    {
        /// <summary>Lädt die Firma mit dem Schlüssel.</summary>
        public cylatroFirma(int kFirma)
            : this()
        {
            fillFromDB(kFirma);
        }

        /// <summary>Wahr für eine Firma, die in Gebrauch ist (nAktiv).</summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("nAktiv")]
        public bool IstAktiv
        {
            get { return getInt("nAktiv") != 0; }
            set { set("nAktiv", value ? 1 : 0); }
        }
    }
}

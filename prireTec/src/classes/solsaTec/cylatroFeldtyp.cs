namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFeldTyp: ein Feldtyp der Attribute und eigenen Felder mit seinem Datentyp (nDatenTyp).
    /// </summary>
    public partial class cylatroFeldtyp : cylatroFeldtypBase
    {
        public cylatroFeldtyp()
            : base("tFeldTyp", "kFeldTyp")
        {
        }

        public int kFeldTyp
        {
            get { return getInt("kFeldTyp"); }
            set { set("kFeldTyp", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public FeldDatenTyp nDatenTyp
        {
            get { return (FeldDatenTyp)getInt("nDatenTyp"); }
            set { set("nDatenTyp", (int)value); }
        }
    }
}

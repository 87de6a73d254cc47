namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerPlatzTyp.
    /// </summary>
    public partial class cylatroWarenlagerplatztyp : cylatroObject
    {
        public cylatroWarenlagerplatztyp()
            : base("tWarenLagerPlatzTyp", "kWarenLagerPlatzTyp")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWarenLagerPlatzTyp
        {
            get { return getInt("kWarenLagerPlatzTyp"); }
            set { set("kWarenLagerPlatzTyp", value); }
        }
    }
}

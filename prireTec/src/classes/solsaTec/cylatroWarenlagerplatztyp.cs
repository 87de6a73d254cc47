namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerPlatzTyp.
    /// </summary>
    public partial class cylatroWarenlagerplatztyp : cylatroObject
    {
        /// <summary>Die Art eines Platzes (kWarenLagerPlatzTyp): 6 der Platz einer Box, wie die Abfragen der WMS ihn lesen.</summary>
        public enum eType
        {
            Lhm = 6
        }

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

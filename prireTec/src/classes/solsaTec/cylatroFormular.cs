namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFormular.
    /// </summary>
    public partial class cylatroFormular : cylatroObject
    {
        public cylatroFormular()
            : base("tFormular", "kFormular")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kFormular
        {
            get { return getInt("kFormular"); }
            set { set("kFormular", value); }
        }

        /// <summary>Art eines Formulars (nTyp).</summary>
        public enum cFormulare
        {
            cArtikelEtikett = 1
        }
    }
}

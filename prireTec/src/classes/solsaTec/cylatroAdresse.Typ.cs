namespace prireTec.classes.solsaTec
{
    public partial class cylatroAdresse
    {
        /// <summary>Die Art der Anschrift (tAdresse.nTyp: 0 Liefer-, 1 Rechnungsanschrift).</summary>
        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }
    }
}

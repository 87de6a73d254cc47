namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferantenbestellungpos
    {
        /// <summary>Die Lieferscheinposition, die die Position beim Streckengeschäft liefert (Spalte kLieferscheinPos, gewählt).</summary>
        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }
    }
}

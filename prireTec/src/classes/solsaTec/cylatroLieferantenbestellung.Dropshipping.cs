namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferantenbestellung
    {
        /// <summary>Der Lieferschein, den die Bestellung als Streckengeschäft (Dropshipping) trägt (tLieferantenBestellung.kLieferschein).</summary>
        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }
    }
}

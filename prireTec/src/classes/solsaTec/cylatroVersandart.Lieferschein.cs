namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        /// <summary>Der Versanddienstleister (tLogistik) der Versandart (Spalte kLogistik, gewählt), den das Lieferscheinfenster vorwählt.</summary>
        public int kLogistik
        {
            get { return getInt("kLogistik"); }
            set { set("kLogistik", value); }
        }
    }
}

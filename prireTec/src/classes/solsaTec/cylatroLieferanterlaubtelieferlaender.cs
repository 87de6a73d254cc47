namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Land, in das der Lieferant liefert (tLieferantErlaubteLieferlaender).
    /// </summary>
    public class cylatroLieferanterlaubtelieferlaender : cylatroLieferanterlaubtelieferlaenderBase
    {
        public cylatroLieferanterlaubtelieferlaender()
            : base("tLieferantErlaubteLieferlaender", "kLieferantErlaubteLieferlaender")
        {
        }
    }
}

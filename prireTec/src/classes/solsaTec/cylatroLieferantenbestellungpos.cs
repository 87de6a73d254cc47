namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungPos.
    /// </summary>
    public partial class cylatroLieferantenbestellungpos : cylatroObject
    {
        public cylatroLieferantenbestellungpos()
            : base("tLieferantenBestellungPos", "kLieferantenBestellungPos")
        {
        }
    }
}

namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        /// <summary>Eine Kopie der Versandart mit allen ihren Werten (so stellt der Auftragsimport sie wieder her).</summary>
        public cylatroVersandart(cylatroVersandart oQuelle)
            : this()
        {
            fillFromCylatroObject(oQuelle);
            FilledFromDB = oQuelle.FilledFromDB;
        }
    }
}

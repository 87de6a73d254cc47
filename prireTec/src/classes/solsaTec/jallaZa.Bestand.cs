namespace prireTec.classes.solsaTec
{
    public partial class jallaZa
    {
        /// <summary>Der Bestand des Artikels über alle Lager (tLagerbestand).</summary>
        public cylatroLagerbestand Bestand => LagerbestandEx;
    }
}

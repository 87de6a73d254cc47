namespace prireTec.classes.solsaTec
{
    public partial class jallaZa
    {
        /// <summary>Der Bestand des Artikels aus tLagerbestand (gesamt und reserviert).</summary>
        public cylatroLagerbestand LagerbestandEx => new cylatroLagerbestand(kArtikel);
    }
}

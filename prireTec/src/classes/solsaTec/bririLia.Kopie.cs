namespace prireTec.classes.solsaTec
{
    public partial class bririLia
    {
        /// <summary>Eine Kopie des Lagerartikels mit allen seinen Werten (so stellt der Auftragsimport ihn wieder her).</summary>
        public bririLia(bririLia oQuelle)
            : this()
        {
            fillFromCylatroObject(oQuelle);
            FilledFromDB = oQuelle.FilledFromDB;
        }
    }
}

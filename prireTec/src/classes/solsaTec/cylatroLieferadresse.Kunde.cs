namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferadresse
    {
        /// <summary>Der Kunde der Lieferadresse (tLieferadresse.kKunde).</summary>
        public cylatroKunde Kunde => new cylatroKunde(getInt("kKunde"));
    }
}

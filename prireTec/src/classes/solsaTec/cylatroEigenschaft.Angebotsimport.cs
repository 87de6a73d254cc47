namespace prireTec.classes.solsaTec
{
    /// <summary>Was der eBay-Angebotsimport an einer neuen Variation (tEigenschaft) setzt.</summary>
    public partial class cylatroEigenschaft
    {
        /// <summary>Die Werte einer neuen Variation: eine aktive, wählbare Auswahlliste an erster Stelle.</summary>
        public void SetStandardValues()
        {
            cTyp = "SELECTBOX";
            IstAktiv = true;
            IstWaehlbar = true;
            set("nSort", 0);
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>Was der eBay-Angebotsimport an einem neuen Variationswert (tEigenschaftWert) setzt.</summary>
    public partial class cylatroEigenschaftwert
    {
        /// <summary>Der Aufpreis des Wertes (fAufpreisNetto, unter dem Namen, den der Angebotsimport setzt).</summary>
        public double fAufpreis
        {
            get { return fAufpreisNetto; }
            set { fAufpreisNetto = value; }
        }

        /// <summary>Die Werte eines neuen Variationswertes: aktiv, ohne Aufpreis und Gewichtsunterschied, an erster Stelle.</summary>
        public void setStandardValues()
        {
            set("cAktiv", "Y");
            fAufpreisNetto = 0;
            set("fGewichtDiff", 0);
            set("nSort", 0);
        }
    }
}

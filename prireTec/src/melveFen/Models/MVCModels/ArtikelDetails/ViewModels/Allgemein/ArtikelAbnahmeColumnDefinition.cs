namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein
{
    /// <summary>
    /// Eine Zeile der Abnahme eines Artikels (tArtikelAbnahme): wie viel eine Kundengruppe mindestens und in welchem Intervall
    /// sie abnimmt.
    /// </summary>
    public class ArtikelAbnahmeColumnDefinition
    {
        /// <summary>Die Kundengruppe (kKundenGruppe).</summary>
        public int KundengruppeId { get; set; }

        /// <summary>Die Mindestabnahme (fMindestabnahme).</summary>
        public double Mindestabnahme { get; set; }

        /// <summary>Das Abnahmeintervall (fAbnahmeintervall).</summary>
        public double Abnahmeintervall { get; set; }
    }
}

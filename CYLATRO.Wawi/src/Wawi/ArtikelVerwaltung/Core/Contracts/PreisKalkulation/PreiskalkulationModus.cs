namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation
{
    /// <summary>
    /// Was die Preiskalkulation berechnet: die Preise der gewählten Artikel oder die der gewählten Amazon-Angebote.
    /// Der Name steht als cPlattform in tPreiskalkulation und tPreiskalkulationLogbuch.
    /// </summary>
    public enum PreiskalkulationModus
    {
        Normal,
        Amazon
    }
}

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel
{
    /// <summary>Ein Ergebnis der Prüfung oder des Löschens eines Artikels.</summary>
    public class ArtikelDeleteResult
    {
        public ArtikelDeleteResult(ArtikelDeleteFailure artikelDeleteFailure)
        {
            ArtikelDeleteFailure = artikelDeleteFailure;
        }

        public ArtikelDeleteFailure ArtikelDeleteFailure { get; }

        /// <summary>Wahr, wenn der Artikel gelöscht wurde.</summary>
        public bool Success => ArtikelDeleteFailure == ArtikelDeleteFailure.Keiner;
    }
}

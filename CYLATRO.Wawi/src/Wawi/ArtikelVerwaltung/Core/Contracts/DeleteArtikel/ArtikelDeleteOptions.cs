using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel
{
    /// <summary>Ein zu löschender Artikel und was mit dem Löschen geschieht (Amazon, Workflows).</summary>
    public class ArtikelDeleteOptions
    {
        public ArtikelDeleteOptions(ArtikelKey artikelKey, string artikelnummer, bool amazonBestandNullen, bool amazonAngeboteEntfernen, bool workflowAusfuehren)
        {
            ArtikelKey = artikelKey;
            Artikelnummer = artikelnummer;
            AmazonBestandNullen = amazonBestandNullen;
            AmazonAngeboteEntfernen = amazonAngeboteEntfernen;
            WorkflowAusfuehren = workflowAusfuehren;
        }

        /// <summary>Ohne Amazon, mit den Workflows „Artikel gelöscht“, wie die Prüfung der Zustandsartikel sie fragt.</summary>
        public static ArtikelDeleteOptions Default(ArtikelKey artikelKey, string artikelnummer)
        {
            return new ArtikelDeleteOptions(artikelKey, artikelnummer, false, false, true);
        }

        public ArtikelKey ArtikelKey { get; }

        public string Artikelnummer { get; }

        /// <summary>Den Bestand der Amazon-Angebote des Artikels auf null setzen.</summary>
        public bool AmazonBestandNullen { get; }

        /// <summary>Die Amazon-Angebote des Artikels zum Löschen vormerken.</summary>
        public bool AmazonAngeboteEntfernen { get; }

        /// <summary>Die Workflows „Artikel gelöscht“ ausführen.</summary>
        public bool WorkflowAusfuehren { get; }
    }
}

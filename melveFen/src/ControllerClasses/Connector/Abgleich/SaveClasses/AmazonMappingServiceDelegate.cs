/*
 * Process-wide hooks for article insertions and article number changes, kept in static settable
 * delegate properties that start null, so nothing runs until some code assigns them.
 */
namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public static class AmazonMappingServiceDelegate
    {
        public delegate void ProcessArtikelInsertionDelegate(int kArtikel, string artikelnummer, bool istVater, bool istAktiv);

        public static ProcessArtikelInsertionDelegate ArtikelInsertion { get; set; } = null;

        public delegate void ProcessArtikelnummerUpdateDelegate(int kArtikel, string artikelnummerNeu, bool istVater, bool istAktiv);

        public static ProcessArtikelnummerUpdateDelegate ArtikelnummerUpdate { get; set; } = null;
    }
}

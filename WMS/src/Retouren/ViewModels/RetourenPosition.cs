using prireTec;

namespace WMS.Retouren.ViewModels
{
    /// <summary>
    /// Eine Zeile der Positionsliste einer Retoure: eine Retourenposition, oder ein gelieferter Artikel ihres Auftrags, der
    /// noch in keiner Position steht (Position 0).
    /// </summary>
    public class RetourenPosition : cylatroObject
    {
        public int RetourePosId => GetInt32OrDefault("kRMRetourePos", 0);
        public int kArtikel => GetInt32OrDefault("kArtikel", 0);
        public int kLieferschein => GetInt32OrDefault("kLieferschein", 0);
        public string cArtNr => GetStringOrDefault("cArtNr", string.Empty);
        public string cName => GetStringOrDefault("cName", string.Empty);
        public decimal fAnzahl => GetDecimalOrDefault("fAnzahl", 0);
        public string GrundKommentar => GetStringOrDefault("cZustandKommentar", string.Empty);
    }
}

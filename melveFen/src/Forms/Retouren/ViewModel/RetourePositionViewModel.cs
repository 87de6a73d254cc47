using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Retouren.ViewModel
{
    /// <summary>
    /// A line of the returns window: of a new return a delivered line of the order (what is delivered, how much comes
    /// back and why), of a saved one a return position (tRMRetourePos) with its status and the article's condition.
    /// </summary>
    public class RetourePositionViewModel
    {
        public int kRMRetourePos { get; set; }

        public LieferscheinPosKey LieferscheinPosId { get; set; } = new LieferscheinPosKey(0);

        public int kArtikel { get; set; }

        public string ArtNr { get; set; } = string.Empty;

        public string Bezeichnung { get; set; } = string.Empty;

        public string LieferscheinNr { get; set; } = string.Empty;

        public decimal AnzahlLieferschein { get; set; }

        public decimal Anzahl { get; set; }

        public int kRMGrund { get; set; }

        public string GrundKommentar { get; set; } = string.Empty;

        public int kRMStatus { get; set; }

        public int kZustand { get; set; }

        public string ZustandKommentar { get; set; } = string.Empty;
    }
}

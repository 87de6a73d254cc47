using System.Collections.Generic;

namespace melveFen.Forms.Retouren.ViewModel
{
    /// <summary>
    /// A return as the returns window edits it (tRMRetoure): a new one of an order (kRMRetoure 0) or a saved one, with its
    /// positions.
    /// </summary>
    public class RetoureBearbeitenViewModel
    {
        public int kRMRetoure { get; set; }

        public string cRetoureNr { get; set; } = string.Empty;

        public int kBestellung { get; set; }

        public string cAuftragsNr { get; set; } = string.Empty;

        public int kKunde { get; set; }

        public int kFirma { get; set; }

        public int kWarenlager { get; set; }

        public string cKommentarIntern { get; set; } = string.Empty;

        public string cKommentarExtern { get; set; } = string.Empty;

        /// <summary>A new return's positions are its order's delivered lines; a saved one's are those of tRMRetourePos.</summary>
        public List<RetourePositionViewModel> RetourePositionen { get; } = new List<RetourePositionViewModel>();

        public bool IstNeu => kRMRetoure <= 0;
    }
}

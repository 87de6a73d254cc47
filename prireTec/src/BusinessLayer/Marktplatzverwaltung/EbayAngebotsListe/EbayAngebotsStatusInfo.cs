using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// The state of an eBay listing: where it stands (<see cref="RawState"/>) and its fault, if any (<see cref="FineState"/>).
    /// </summary>
    public class EbayAngebotsStatusInfo
    {
        public EbayAngebotsRawState RawState { get; set; }

        public EbayAngebotsFineState FineState { get; set; }
    }
}

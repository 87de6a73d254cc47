using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// A new article position of an order (in no file; written from its callers): the article, its quantity, whether that
    /// is fitted to the article, and the kind of the position.
    /// </summary>
    public class CreatePositionDto
    {
        public CreatePositionDto(ArtikelKey artikelKey, decimal menge, MengeAnpassen mengeAnpassen, Positionstyp positionstyp)
        {
            ArtikelKey = artikelKey;
            Menge = menge;
            MengeAnpassen = mengeAnpassen;
            Positionstyp = positionstyp;
        }

        public ArtikelKey ArtikelKey { get; }

        public decimal Menge { get; }

        public MengeAnpassen MengeAnpassen { get; }

        public Positionstyp Positionstyp { get; }
    }
}

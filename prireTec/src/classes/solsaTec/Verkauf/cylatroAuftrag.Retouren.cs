using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Was die Gutschrift einer Retoure am Auftrag liest.
    /// </summary>
    public partial class cylatroAuftrag
    {
        /// <summary>
        /// Die Versandkosten des Auftrags, brutto: seine Versandpositionen (<see cref="Positionstyp.Versand"/>) mit Menge, Preis
        /// und Rabatt.
        /// </summary>
        public decimal VersandkostenBrutto => cylatroAuftragpositionList.FindByAuftrag(kAuftrag)
            .Where(position => position.Positionstyp == Positionstyp.Versand)
            .Sum(position => position.Menge * position.BruttopreisEinzel * (1 - position.fRabatt / 100));
    }
}

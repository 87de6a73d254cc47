/*
 * Pairs an account's database entity with its reconciliation account object.
 */
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsanbieterKontoModel
    {
        ZahlungsabgleichKontoEntity AccountEntity { get; }
        IZahlungsabgleichKonto ZahlungsabgleichKonto { get; }
    }
}

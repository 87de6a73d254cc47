/*
 * Common data of a possible assignment for a transaction: internal key, assignment type, order
 * number, discount value, dunning amount and open value.
 */
using prireTec.BusinessLayer.Zahlungsabgleich.Zuordnung;

namespace melveFen.Forms.Zahlungsabgleich.ViewModels
{
    public interface IUmsatzzuordnung
    {
        int InternerSchluessel { get; }
        ZuordnungTyp ZuordnungTyp { get; }
        string Bestellnummer { get; }
        decimal Skontowert { get; }
        decimal Mahnbetrag { get; }
        decimal OffenerWert { get; }
    }
}

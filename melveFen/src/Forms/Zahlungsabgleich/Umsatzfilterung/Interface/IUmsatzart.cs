/*
 * Decides whether a filterable item belongs to this transaction kind.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface
{
    public interface IUmsatzart
    {
        bool Matches(IZahlungsabgleichFilterItem umsatz);
    }
}

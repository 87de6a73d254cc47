/*
 * Reads one column's text value from a filterable item.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface
{
    public interface ISpalte
    {
        public string GetValue(IZahlungsabgleichFilterItem umsatz);
    }
}

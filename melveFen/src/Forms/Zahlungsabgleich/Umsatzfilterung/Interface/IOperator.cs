/*
 * Compares a column value with a filter value and reports whether they match.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface
{
    public interface IOperator
    {
        bool IsMatch(string filterspalte, string filterwert);
    }
}

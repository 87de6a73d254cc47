using System;
using System.Globalization;
using melveFen.Forms.Zahlungsabgleich.Blacklists;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Umsatzfilterung.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzfilterung
{
    /// <summary>
    /// One stored import filter as a rule: the transaction is of the filter's kind, and the filter's column of the
    /// transaction compares with the filter's value as its operator says.
    /// </summary>
    internal sealed class ZahlungsabgleichFilterRegel : IBlacklistRule<IZahlungsabgleichFilterItem>
    {
        private readonly IUmsatzart _umsatzart;
        private readonly ISpalte _spalte;
        private readonly IOperator _operator;
        private readonly string _filterwert;

        public ZahlungsabgleichFilterRegel(cylatroZahlungsabgleichfilter filter)
        {
            _umsatzart = new Umsatzart(filter.nUmsatzart);
            _spalte = new Spalte(filter.nFilterspalte);
            _operator = new Operator(filter.nFilteroperator);
            _filterwert = filter.cFilterwert ?? string.Empty;
        }

        public bool Matches(IZahlungsabgleichFilterItem value) => _umsatzart.Matches(value) && _operator.IsMatch(_spalte.GetValue(value), _filterwert);
    }
}

/*
 * A mutable record for one transaction, holding booking date, amount, currency, counterparty,
 * purpose, status and visibility, plus a link to a referenced transaction.
 */
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Extends IZahlungsabgleichFilterItem, so ISpalte and IUmsatzart implementations can read a
    /// transaction when filtering.
    /// </summary>
    public interface IZahlungsabgleichTransaktion : IZahlungsabgleichFilterItem
    {
        string TransaktionId { get; set; }
        DateTime Buchungsdatum { get; set; }
        decimal Betrag { get; set; }
        string Waehrung { get; set; }
        string Name { get; set; }
        string Konto { get; set; }
        string Kontozusatz { get; set; }
        string Verwendungszweck { get; set; }
        string StatusText { get; set; }
        string Referenz { get; set; }
        string Zusatzinformationen { get; set; }
        bool Sichtbar { get; set; }
        ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; set; }
        string ReferenzTransaktionId { get; set; }
        ZahlungsabgleichUmsatzstatus Status { get; set; }
        string Details { get; set; }
    }

}

/*
 * Supplies the outgoing refund payments read through the given database connection.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds
{
    internal interface IRefundsSource
    {
        IList<IZahlungsabgleichZahlungsausgang> GetRefunds(CYLATRO.Database.IDatabaseConnection connection);
    }
}

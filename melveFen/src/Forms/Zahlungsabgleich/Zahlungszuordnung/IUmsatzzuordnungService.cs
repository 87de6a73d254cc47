using System.Collections.Generic;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// The automatic matching of transactions: the fetch run and the payment area's "assign automatically" hand it the
/// transactions to assign.
/// </summary>
internal interface IUmsatzzuordnungService
{
    /// <summary>
    /// Assigns what of each transaction's amount is still open to the documents it matches.
    /// </summary>
    void Run(IList<IZahlungsabgleichUmsatz> umsätze);
}

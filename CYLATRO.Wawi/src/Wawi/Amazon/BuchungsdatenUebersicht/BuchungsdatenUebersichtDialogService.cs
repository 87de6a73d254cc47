using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenUebersicht;
using prireTec;

namespace CYLATRO.Wawi.Amazon.BuchungsdatenUebersicht
{
    /// <summary>
    /// Reads the transactions of external receipts (Rechnung.tExternerBelegTransaktion) booked on the order numbers, with
    /// their receipt (Rechnung.tExternerBeleg, the table the external receipts list reads), and shows them in
    /// <see cref="BuchungsdatenUebersichtForm" />. Without order numbers the overview is empty.
    /// </summary>
    public class BuchungsdatenUebersichtDialogService : IBuchungsdatenUebersichtDialogService
    {
        public void ShowBuchungsdatenUebersicht(List<string> orderIds)
        {
            using (var form = new BuchungsdatenUebersichtForm(Lesen(orderIds)))
            {
                form.ShowDialog();
            }
        }

        /// <summary>The transactions of the order numbers, by order number and receipt; duplicates in the list count once.</summary>
        public DataTable Lesen(IList<string> orderIds)
        {
            var parameter = (orderIds ?? new List<string>()).Distinct().Select((orderId, index) => new pelriTix("@p" + index, orderId)).ToArray();
            if (parameter.Length == 0)
            {
                return new DataTable();
            }

            return DB.getDataRows(@"SELECT t.cExterneAuftragsnummer, t.kExternerBeleg, b.cBelegnummer, b.dBelegdatumUtc
FROM Rechnung.tExternerBelegTransaktion t
LEFT JOIN Rechnung.tExternerBeleg b ON b.kExternerBeleg = t.kExternerBeleg
WHERE t.cExterneAuftragsnummer IN (" + string.Join(", ", parameter.Select(item => item.Name)) + ") ORDER BY t.cExterneAuftragsnummer, t.kExternerBeleg", parameter);
        }
    }
}

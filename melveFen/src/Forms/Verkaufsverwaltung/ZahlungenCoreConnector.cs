/*
 * Opens the details of a payment-matching turnover for the given key, and does nothing when the
 * key is null or new.
 */
using melveFen.Forms.Zahlungsabgleich;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;

namespace melveFen.Forms.Verkaufsverwaltung;

public class ZahlungenCoreConnector
{
    public void OpenZahlungseingang(ZahlungsabgleichUmsatzKey zahlungsabgleichUmsatzKey)
    {
        if (!zahlungsabgleichUmsatzKey.IsNullOrNew())
        {
            UmsatzuebersichtDetailsController.Run(zahlungsabgleichUmsatzKey.kZahlungsabgleichUmsatz);
        }
    }
}

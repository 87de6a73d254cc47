namespace CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen
{
    /// <summary>
    /// The service that gives a SEPA transaction of the payment matching its id (the hash of its account, name, date,
    /// amount and purpose), as the client's core connector knows it.
    /// </summary>
    public interface ISepaTransactionIdService
    {
        string GenerateLegacy(prireTec.classes.solsaTec.cylatroZahlungsabgleichumsatz umsatz);
    }
}

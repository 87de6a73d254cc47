namespace CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen
{
    /// <summary>
    /// The service that gives a transaction of the payment matching that its provider sends without an id one of its own
    /// (the hash of its account, name, date, amount, currency and purpose), as the client's core connector knows it.
    /// </summary>
    public interface ICustomTransactionIdService
    {
        string GenerateTransactionId(prireTec.classes.solsaTec.cylatroZahlungsabgleichumsatz umsatz);
    }
}

/*
 * The outcome of one request: SetSuccess records a transaction id, SetError records an exception,
 * and the three properties expose that state.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsabgleichZahlungsausgangRequestResult
    {
        bool Success { get; }
        string ErrorText { get; }
        string TransactionId { get; }

        void SetSuccess(string transactionId);
        void SetError(Exception error);
    }
}

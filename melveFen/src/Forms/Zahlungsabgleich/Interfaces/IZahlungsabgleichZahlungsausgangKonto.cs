/*
 * Contract for an account that handles outgoing payments. Senden takes a batch of requests with
 * credentials, context and a request-aware logger. Bearbeiten handles one outgoing payment
 * together with recipients, receipt and reference transaction, and returns a bool. Validiere
 * checks one request and returns a bool with a reason text.
 */
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface IZahlungsabgleichZahlungsausgangKonto : IZahlungsabgleichKonto
    {
        // ReSharper disable once UnusedMemberInSuper.Global
        bool CanHandleUnboundedTransactions { get; }

        void Senden(IZahlungsabgleichCredentialManager credentials, IList<IZahlungsabgleichZahlungsausgangRequest> zahlungen, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger);
        bool Bearbeiten(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation receipt, IZahlungsabgleichReferenzTransaktion referenzTransaktion);

        bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText);
    }
}

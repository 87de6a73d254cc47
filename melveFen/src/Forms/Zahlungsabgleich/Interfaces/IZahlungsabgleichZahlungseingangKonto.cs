/*
 * Contract for an account that handles incoming transactions. Empfangen gets credentials, context,
 * logger and the transaction list to work on. CanHandleTransactionId tells whether a given
 * transaction id belongs to this account.
 */
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface IZahlungsabgleichZahlungseingangKonto : IZahlungsabgleichKonto
    {
        void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen);
        
        // ReSharper disable once UnusedMemberInSuper.Global
        public bool CanHandleTransactionId(string transactionId);
    }
}

using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten
{
    /// <summary>
    /// Makes the invoices and credit notes of an account's booking entries. Each call gives the key of the external
    /// document it made, 0 where it made none.
    /// </summary>
    public interface IAmazonInvoiceCreationService
    {
        event EventHandler<AmazonLogChangedEventArgs> LogChanged;

        /// <summary>Makes the documents of all the account's booking entries that wait for it.</summary>
        void Run(AmazonUserKey amazonUserKey);

        /// <summary>As <see cref="Run(AmazonUserKey)"/>; a cancelled token stops it before the next document.</summary>
        void Run(AmazonUserKey amazonUserKey, System.Threading.CancellationToken cancellationToken);

        int ProcessInvoices(AmazonUserKey amazonUserKey, AmazonInvoiceNumber invoiceNumber, bool ignoriereFehler);

        int ProcessInvoices(AmazonUserKey amazonUserKey, AmazonTransaktionId transaktionId, bool ignoriereFehler);

        int ProcessInvoiceCorrections(AmazonUserKey amazonUserKey, AmazonInvoiceNumber invoiceNumber, bool ignoriereFehler);

        int ProcessInvoiceCorrections(AmazonUserKey amazonUserKey, AmazonTransaktionId transaktionId, bool ignoriereFehler);
    }
}

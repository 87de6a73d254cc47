using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten
{
    /// <summary>
    /// The booking data of one kind (VCS or VCS Lite) and the documents made from them.
    /// </summary>
    public interface IAmazonVcsInvoiceService
    {
        IAmazonInvoiceCreationService CreationService { get; }

        /// <summary>Stores the fetched VCS positions of the account; a position already stored (its message id) is kept as it is.</summary>
        void ImportInvoices(List<AmazonVcsImportEntity> entities, AmazonUserKey amazonUserKey);

        /// <summary>Stores the fetched VCS Lite positions of the account; a position already stored (its transaction and order item) is kept as it is.</summary>
        void ImportInvoices(List<AmazonVcsLiteImportEntity> entities, AmazonUserKey amazonUserKey);

        /// <summary>The failed documents of these transactions, fetched again, get another try.</summary>
        void ResetFailedInvoices(AmazonUserKey amazonUserKey, IEnumerable<string> transactionIds);

        /// <summary>Keeps the latest shipment date per country shipped from for the account.</summary>
        void UpdateDateInBestelldatumLand(List<AmazonVcsImportEntity> entities, AmazonUserKey amazonUserKey);

        /// <summary>Keeps the latest shipping date per country shipped from for the account.</summary>
        void UpdateDateInBestelldatumLand(List<AmazonVcsLiteImportEntity> entities, AmazonUserKey amazonUserKey);

        /// <summary>The account's VCS positions of transactions that have VCS Lite positions are marked processed.</summary>
        void SetProcessingStatus(AmazonUserKey amazonUserKey);

        /// <summary>Marks the account's documents that wait for processing as processed with the error code.</summary>
        void SetProcessedWithErrorCode(AmazonUserKey amazonUserKey, int errorCode);
    }
}

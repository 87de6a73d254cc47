/*
 * Holds the transaction ID typed into the transaction dialog, read and written through the base
 * class Get and Set helpers.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Transaction;

public sealed class AmazonPayTransactionDataSource : NotificationObject, ICanSaveToDatabase
{
  private string? _transactionId;

  public string? TransactionId
  {
    get => Get(_transactionId);
    set => Set(ref _transactionId, value);
  }

  public void SyncToDatabase()
  {
  }
}

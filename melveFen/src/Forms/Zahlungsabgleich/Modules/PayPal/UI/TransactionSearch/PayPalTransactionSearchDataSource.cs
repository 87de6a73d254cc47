/*
 * Serves as the transaction search dialog's data source and declares no properties; its
 * SyncToDatabase has no body.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.TransactionSearch;

public sealed class PayPalTransactionSearchDataSource : NotificationObject, ICanSaveToDatabase
{
    public void SyncToDatabase()
    {
    }
}

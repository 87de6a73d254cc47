/*
 * Mirrors SepaTransactionBookingStatus member for member for settings migration.
 */
namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration
{
    public enum SepaTransactionBookingStatusMigration
    {
        OnlyBookedTransactions,
        OnlyNonBookedTransactions,
        AllTransactions
    }
}

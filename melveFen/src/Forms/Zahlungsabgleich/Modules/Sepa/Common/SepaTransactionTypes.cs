/*
 * SEPA transaction kinds: a standard transfer or a direct debit.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    public enum SepaTransactionTypes
    {
        Standard,
        Lastschrift
    }
}

/*
 * The state of one row in the outgoing payment preview.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI
{
    internal enum ZahlungsausgangVorschauListViewItemStatus
    {
        Ok,
        NoAccount,
        AccountError,
        AccountWarning
    }
}

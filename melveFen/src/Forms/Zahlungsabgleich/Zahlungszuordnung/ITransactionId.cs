/*
 * A single read-only TransactionId string for any type that carries one.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface ITransactionId
{
    string TransactionId { get; }
}

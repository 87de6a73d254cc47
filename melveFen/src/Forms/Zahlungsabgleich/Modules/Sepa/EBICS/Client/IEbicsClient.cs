/*
 * Runs one EBICS order and returns its error class.
 */
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client
{
    internal interface IEbicsClient
    {
        EbicsErrorClass ExecuteOrder(EbicsOrder order);
    }
}

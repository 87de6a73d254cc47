/*
 * Sends label bytes under a file name, with a count given as short.
 */
namespace melveFen.Classes.CylatroShippingService.Printing.Contracts.Output;

internal interface ICylatroShippingLabelOutput
{
    void Send(byte[] labelData, string fileName, short count);
}

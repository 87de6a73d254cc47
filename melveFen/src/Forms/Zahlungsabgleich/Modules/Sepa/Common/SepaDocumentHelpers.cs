/*
 * Turns a SepaDocument into an EBICS upload order. The document is written to a memory stream, and
 * its bytes become the order data under the document's own EBICS order type.
 */
using System.IO;
using CYLATRO.Framework.Core.Tools.Logging;
using Galvira.EBICS;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal static class SepaDocumentHelpers
{
    public static EbicsOrder CreateOrder(this SepaDocument document)
    {
        var order = new EbicsOrder(document.EbicsOrderType, EbicsTransferType.Upload);

        using (var stream = new MemoryStream())
        {
            document.WriteDocument(stream);

            order.OrderData = new EbicsDataBuffer(stream.ToArray());
        }

        return order;
    }
}

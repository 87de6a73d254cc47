using System;

namespace melveFen.Forms.Fulfillment;

/// <summary>
/// How a fulfilment order goes to its provider: the order and its delivery note, each printed, faxed or mailed; the bits
/// combine. In no file of the first commit under this name: the first commit's <c>FulfillmentAuftraegeTools.FulfillmentAusgabeModus</c>
/// (out with the Amazon fulfilment order list) numbers the same modes so (its mail bit named as the enum), and the shipping
/// window's output reads them under this name.
/// </summary>
[Flags]
public enum FulfillmentAuftragSenden
{
    FulfillmentAuftragSenden = 1,
    FulfillmentAuftragFaxen = 2,
    FulfillmentAuftragDrucken = 4,
    LieferscheinSenden = 8,
    LieferscheinFaxen = 16,
    LieferscheinDrucken = 32
}

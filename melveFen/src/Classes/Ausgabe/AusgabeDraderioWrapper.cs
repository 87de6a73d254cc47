/*
 * Sends a PDF for a fulfillment order through the outbound service, after mapping the local
 * document type to the outbound document type. A DraderioException raised while sending is
 * reported to the passed vorgang through OnPrintingFinished and then returned rather than thrown,
 * and a successful send returns null.
 */
using System;
using CYLATRO.Ausgabe;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Exceptions;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound;
using prireTec.classes.Models.Ausgabe;

namespace melveFen.Classes.Ausgabe;

public class AusgabeDraderioWrapper : IAusgabeDraderioWrapper
{
    public Exception SendePdf(int kFulfillmentAuftrag, byte[] data, CYLATRO.Data.Contracts.TransferObjects.Verkauf.DokumentTyp outboundDokumentTyp, ICylatroFulfillmentSendable vorgang)
    {
        try
        {
                
            // Only DraderioException is caught; other exceptions, including an unsupported document
            // type, propagate to the caller.
            OutboundService.SendFulfillmentOutboundDocument(new FulfillmentAuftragKey(kFulfillmentAuftrag), data, MapDocumentType(outboundDokumentTyp));                
        }
        catch (DraderioException draderioEx)
        {
            // The vorgang is told about the failure before the exception is returned, so it is
            // notified whatever the caller does with the return value.
            vorgang.OnPrintingFinished(draderioEx);
            return draderioEx;
        }

        // Null signals success, and in that case vorgang is not notified here.
        return null;
    }

    /// <summary>
    /// Only Invoice and Deliverynote are mapped, and a delivery note goes out as
    /// LabelOrAdditionalDocument; any other value throws ArgumentOutOfRangeException before
    /// anything is sent.
    /// </summary>
    private OutboundDocumentType MapDocumentType(DokumentTyp outboundDokumentTyp)
    {
        switch (outboundDokumentTyp)
        {
            case DokumentTyp.Invoice:
                return OutboundDocumentType.Invoice;
            case DokumentTyp.Deliverynote:
                return OutboundDocumentType.LabelOrAdditionalDocument;
            default:
                throw new ArgumentOutOfRangeException(nameof(outboundDokumentTyp), outboundDokumentTyp, null);
        }
    }
}

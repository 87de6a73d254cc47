/*
 * Writes the outcome of a label request back to shipment data: package fields and shipped status,
 * the returned PDF as a stored shipping document, and a tracking registration. The first two
 * methods each persist through their own Save call; SaveTrackingRelevantData resolves an
 * ITrackingService when called and returns its result.
 */
using System;
using prireTec;
using CYLATRO.Infrastructure.Ioc;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared.ShippingConfigurations;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;
using melveFen.Classes.CylatroShippingService.Resources;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services;

internal class AmazonSfpSaveLabelService
{
    public void SavePackageInformation(ShippingPackageInformation shippingPackageInformation)
    {
        // These ids are copied whether or not the label call succeeded, so a failed package still
        // keeps whatever ids the response carried.
        shippingPackageInformation.Package.cShipmentId = shippingPackageInformation.LabelResponse.ShipmentId;
        shippingPackageInformation.Package.cShipmentOrderId = shippingPackageInformation.LabelResponse.ShipmentOrderId;
        shippingPackageInformation.Package.cEnclosedReturnIdentCode = shippingPackageInformation.LabelResponse.EnclosedReturnTrackingId;
        shippingPackageInformation.Package.nViaAmazonMWS = 1;
        // A missing tracking id becomes an empty string, so a successful response without one
        // saves an empty ident code.
        var packageIdCode = shippingPackageInformation.LabelResponse.TrackingId ?? string.Empty;

        // Only the exact status code "0" counts as success; any other value clears the ident code,
        // sets the shipped date to DateTime.MinValue and marks the package with the error status.
        if (!shippingPackageInformation.LabelResponse.StatusCode.Equals("0"))
        {
            shippingPackageInformation.Package.cIdentCode = string.Empty;
            shippingPackageInformation.Package.dVersendet = DateTime.MinValue;
            shippingPackageInformation.Package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Fehler;
        }
        else
        {
            shippingPackageInformation.Package.cIdentCode = packageIdCode;
            shippingPackageInformation.Package.dVersendet = DateTime.Now;
            shippingPackageInformation.Package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Versendet;
        }

        shippingPackageInformation.Package.Save();
    }

    public void SaveShippingDocuments(LabelResponse response, IShippingVersandPaket versand, ShippingConfigurationBase shippingConfig)
    {
        // The configuration's string form for MD5 calculation goes into the delivery note's hash,
        // which is stored as cHash on the document.
        var hashInformation = versand.Lieferschein.GetCylatroShippingHash(versand, shippingConfig.GetStringRepresentationForMd5Calculation());

        var shippingDocument = new cylatroShippingdocument
        {
            bData = response.PdfLabel,
            cHash = hashInformation,
            kVersand = versand.kVersand,
            dDate = DateTime.Now,
            DocumentType = prireTec.classes.Models.Shipping.Enum.ShippingDocumentType.ProofOfDelivery
        };
        shippingDocument.Save();
    }

    public TrackingClientOperationResult SaveTrackingRelevantData(IShippingVersandPaket versand)
    {
        var result = new TrackingClientOperationResult();

        // A package that is not on the Amazon online interface, or has no ident code (as after a
        // failed label), gets a no-action result, not an error.
        if (versand.Versandart.nVersandSchnittstelle != cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON
            || string.IsNullOrEmpty(versand.cIdentCode))
        {
            result.SetNoAction(CylatroShippingConnectorResources.TrackingClientOperationResult_NoTrackingId);
            return result;
        }

        var twc = this.GetDependencyResolver();
        // If no tracking service is registered, the result carries an error instead of throwing.
        if (twc.TryGetInstance<ITrackingService>(out var trackingService))
        {
            result = trackingService.TryRegisterPackage(versand.kVersand);
        }
        else
        {
            result.SetError(CylatroShippingConnectorResources.TrackingClientOperationResult_NoITrackingService, null);
        }

        return result;
    }
}

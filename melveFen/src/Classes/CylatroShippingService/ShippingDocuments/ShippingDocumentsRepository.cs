/*
 * Persists shipping documents from a label response. Save computes one hash from the delivery note
 * and the configuration's MD5 string. It then stores each non-null PDF of the response as its own
 * shipping document row under kVersand: label, export document, return label, receipt and COD
 * extras. SaveReturnLabel writes a single return label row keyed by kRmRetoure, and Delete removes
 * the documents stored for a kVersand.
 */
using System;
using CYLATRO.Shared;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using CYLATRO.Shipping.Shared.ShippingConfigurations;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Enum;

namespace melveFen.Classes.CylatroShippingService.ShippingDocuments
{
    internal partial class ShippingDocumentsRepository
    {
        internal void SaveReturnLabel(LabelResponse response, IShippingRetourenVersandPaket versand)
        {
            // Return labels use their own record type, keyed by the return. The tracking id
            // becomes the ident code and the package object's GetHashCode value becomes cHash.
            var returnShipmentLabel = new cylatroRmretourenetikett
            {
                bLabel = response.PdfLabel,
                cHash = versand.GetHashCode(),
                cIdentCode = response.TrackingId,
                dErstellt = DateTime.Now,
                kRMRetoure = versand.kRmRetoure,
                kVersandArt = versand.kVersandArt
            };

            returnShipmentLabel.Save();
        }

        internal void Delete(int kVersand)
        {
            cylatroShippingdocumentList.DeleteBykVersand(kVersand);
        }

        internal void Save(LabelResponse response, IShippingVersandPaket versand, ShippingConfigurationBase shippingConfig)
        {
            // The hash is computed once, and every document saved from this response carries that
            // same value.
            var hash = versand.Lieferschein.GetCylatroShippingHash(versand, shippingConfig.GetStringRepresentationForMd5Calculation());
            if (response.PdfLabel != null)
            {
                // The label's document type is resolved from the configuration and the package.
                var shippingDocumentLabel = GetLabelDocumentType(shippingConfig, versand);
                SaveShippingDocument(response.PdfLabel, versand.kVersand, shippingDocumentLabel, hash);
            }

            if (response.PdfExportDocument != null)
            {
                SaveShippingDocument(response.PdfExportDocument, versand.kVersand, ShippingDocumentType.ExportDokument, hash);
            }

            if (response.PdfReturnLabel != null)
            {
                // The return label type depends on the provider, on whether a main label came
                // back, and on whether the shipment counts as international under the
                // drop-shipping setting.
                ShippingDocumentType shippingDocumentReturn = GetReturnLabelDocumentType(response,
                    versand.IsInternational(shippingConfig.DropShipping),
                    shippingConfig);
                SaveShippingDocument(response.PdfReturnLabel, versand.kVersand, shippingDocumentReturn, hash);
            }

            if (response.Receipt != null)
            {
                SaveShippingDocument(response.Receipt, versand.kVersand, ShippingDocumentType.EinlieferungsBeleg, hash);
            }

            if (response.CODAdditionalDocuments != null)
            {
                byte[] data = response.CODAdditionalDocuments;
                var shippingDocumentType = ShippingDocumentType.NachnahmeFax;
                var shippingHash = hash;
                SaveShippingDocument(data, versand.kVersand, shippingDocumentType, shippingHash);
            }
        }

        private ShippingDocumentType GetReturnLabelDocumentType(LabelResponse response,
            bool isInternational,
            ShippingConfigurationBase shippingConfiguration)
        {
            // For the two providers in the switch, an international shipment with a main label
            // gets ReturnBarcode; any other case breaks out to the general rule below.
            switch (shippingConfiguration.ShippingServiceProviderType)
            {
                case ShippingServiceProviderType.DHLGlobalPrint:
                {
                    if (response.PdfLabel != null && isInternational)
                    {
                        return ShippingDocumentType.ReturnBarcode;
                    }

                    break;
                }
                case ShippingServiceProviderType.DHLDescartesGlobalFormat:
                {
                    if (response.PdfLabel != null && isInternational)
                    {
                        return ShippingDocumentType.ReturnBarcode;
                    }

                    break;
                }
            }

            // Example: a response with a PdfLabel gives Retourenaufkleber unless the case above
            // applied, while a response with only a return label gives Brief.
            if (response.PdfLabel != null)
            {
                return ShippingDocumentType.Retourenaufkleber;
            }

            return ShippingDocumentType.Brief;
        }

        private void SaveShippingDocument(byte[] documentData, int kVersand, ShippingDocumentType documentType, string hash)
        {
            // Each document is stamped with DateTime.Now at save time, so documents from one
            // response can carry slightly different times.
            var shippingDocument = new cylatroShippingdocument
            {
                bData = documentData,
                cHash = hash,
                kVersand = kVersand,
                dDate = DateTime.Now,
                DocumentType = documentType
            };

            shippingDocument.Save();
        }
    }
}

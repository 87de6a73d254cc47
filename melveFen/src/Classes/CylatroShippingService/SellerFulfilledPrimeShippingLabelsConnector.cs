/*
 * Buys, prints, reprints and cancels Amazon seller-fulfilled Prime shipping labels for shipping
 * packages. CreateAndPrintLabel is the entry point for printing. It sets non-Prime packages to
 * Error and reprints stored labels whose hash still matches the current shipping configuration. It
 * hands the rest to DoCreateAndPrintLabel, which purchases labels, logs messages and then saves,
 * prints and registers tracking for each returned PDF. The ShippingConfigurationContainer built in
 * CreateAndPrintLabel is kept in a field and read by those later steps, so it must be set first.
 * DeleteLabels and DeleteLabel find the Amazon user of each order and cancel the purchased label
 * by its shipment id.
 */
using FBNAmazonWebApi.Convert;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Amazon;
using prireTec.classes.Models.Shipping.Enum;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shipping.AmazonWebApi.Builder;
using CYLATRO.Shipping.Shared;
using CYLATRO.Shipping.Shared.Container;
using CYLATRO.Shipping.Shared.Exceptions;
using CYLATRO.Shipping.Shared.ShippingConfigurations;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using melveFen.Classes.CylatroShippingService.Printing;
using melveFen.Classes.CylatroShippingService.Printing.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand.CancelPurchaseShippingLabel;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand.PurchaseShippingLabel;
using CYLATRO.Wawi.Amazon.Repository;
using CYLATRO.Wawi.Amazon.ShippingLabel.ApplicationService;
using CYLATRO.Wawi.Amazon.ShippingLabel.Resources;
using CYLATRO.Wawi.CoreConnector.Contracts.Amazon;
using CYLATRO.Wawi.Druckerverwaltung.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Result;
using melveFen.WawiKern;
using melveFen.Classes.CylatroShippingService.ShippingConnectorAmazonSFP;
using melveFen.Classes.CylatroShippingService.Resources;
using melveFen.Classes.Versand.VersanddatenImport.Handler;

namespace melveFen.Classes.CylatroShippingService
{
    /// <summary>
    /// Each public call works on the lists it is given. The only state carried between steps is the
    /// configuration container, which is replaced on every CreateAndPrintLabel call.
    /// </summary>
    public class SellerFulfilledPrimeShippingLabelsConnector : IAmazonSfpShippingLabelsConnector
    {
        /// <summary>
        /// Not readonly: it is rebuilt from the Prime packages in each CreateAndPrintLabel call and
        /// read afterwards by DoCreateAndPrintLabel and SaveResponseAndPrint. It is null until the
        /// first such call.
        /// </summary>
        private ShippingConfigurationContainer _shippingConfigurationContainer;
        private readonly IAmazonShippingRepository _amazonShippingRepository;
        private readonly SFPShippingMessageService _shippingMessageService;
        private readonly IPrimeShippingLabelService _primeShippingLabelService;
        private readonly AmazonPackageBuilder _amazonPackageBuilder;
        /// <summary>
        /// Assigned only when the printer settings repository can be resolved in the constructor;
        /// otherwise it stays null.
        /// </summary>
        private readonly CylatroShippingDocumentPrinter _shippingLabelPrinter;

        public SellerFulfilledPrimeShippingLabelsConnector()
        {
            _shippingMessageService = new SFPShippingMessageService();
            // The label service comes from the dependency resolver, while the message service,
            // package builder and repository are created directly.
            _primeShippingLabelService = this.GetDependencyResolver().GetInstance<IPrimeShippingLabelService>();
            _amazonPackageBuilder = new AmazonPackageBuilder();
            _amazonShippingRepository = new AmazonShippingRepository();
            // TryGetInstance reports failure instead of throwing, so a missing
            // IShippingDruckEinstellungenRepository registration leaves the printer unassigned.
            if (WawiCoreConnector.InstanceResolver.TryGetInstance<IShippingDruckEinstellungenRepository>(out var shippingPrinterRepository))
            {
                _shippingLabelPrinter = new CylatroShippingDocumentPrinter(new ShippingLabelPrinterConfigProvider(shippingPrinterRepository));
            }
        }

        public IList<IShippingVersandPaket> FilterAmazonShippingPackages(IList<IShippingVersandPaket> packages)
        {
            // Keeps only packages whose shipping method uses the AmazonMWS_v2 interface, in input
            // order. ToList returns a new list, so the caller's list is not changed.
            return packages.Where(paket => paket.Versandart.nVersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.AmazonMWS_v2).ToList();
        }

        private bool IsPrimeShippingLabel(IShippingVersandPaket paket)
        {
            // A package counts as Prime when either flag is set.
            return paket.AmazonPrime || paket.AmazonPrimeViaDraderio;
        }

        /// <summary>
        /// Writes one error message for each non-Prime package and saves that package with status
        /// Error. Prime packages are not touched here.
        /// </summary>
        private void SetShippingPackagesToError(IList<IShippingVersandPaket> packageList)
        {
            foreach (IShippingVersandPaket paket in packageList.Where(paket => !IsPrimeShippingLabel(paket)))
            {
                var shippingMessage = new cylatroShippingmessage();
                shippingMessage.nMessageType = cylatroShippingmessageBase.CylatroShippingMessageType.ErrorShippingCreateResponse;
                shippingMessage.nMessageSource = cylatroShippingmessageBase.CylatroShippingMessageSource.Amazon;
                shippingMessage.kVersand = paket.kVersand;
                shippingMessage.dZeitstempel = DateTime.Now;
                shippingMessage.cMessageContent = SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Bestellung_Nicht_Prime_Fehler;
                shippingMessage.Save();
                paket.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Error;
                paket.Save();
            }
        }

        /// <summary>
        /// Null or empty input does nothing. Example: take packages A (Prime, no stored label), B
        /// (Prime, stored label with matching hash) and C (not Prime). C is set to Error, B's
        /// stored label is reprinted, and only A goes on to purchase.
        /// </summary>
        public void CreateAndPrintLabel(IList<IShippingVersandPaket> packageList, bool warnIfPriceExceeds = true)
        {
            if (packageList == null || !packageList.Any()) return;

            SetShippingPackagesToError(packageList);

            var primeOrderList = packageList.Where(IsPrimeShippingLabel).ToList();
            if (!primeOrderList.Any()) return;

            // Loads the stored shipping documents for all Prime packages in one query, passing
            // their kVersand values as a comma-separated string such as 12,15,20.
            var existingLabels = cylatroShippingdocumentList.FindByKVersandCsv(string.Join(",", primeOrderList.Select(paket => paket.kVersand)));
            // Must be built before the loop and before DoCreateAndPrintLabel, because the hash
            // check below and the later save and print steps read configurations from it.
            this._shippingConfigurationContainer = new ShippingConfigurationContainer(primeOrderList, this._amazonShippingRepository);

            var neededLabelGenerationPacketIds = new List<IShippingVersandPaket>();
            foreach (var paket in primeOrderList)
            {
                // No stored document exists for this package, so a new label is needed.
                if (existingLabels.All(versandLabel => versandLabel.kVersand != paket.kVersand))
                {
                    neededLabelGenerationPacketIds.Add(paket);
                    continue;
                }

                var config = this._shippingConfigurationContainer.Get(paket);
                // The hash is computed from the package and its current configuration string. If
                // any stored document for the package carries a different hash, a new label is
                // bought instead of reprinting.
                if (existingLabels.Where(versandLabel => versandLabel.kVersand == paket.kVersand).ToList().Any(versandLabel => versandLabel.cHash != paket.GetCylatroShippingHash(config.GetStringRepresentationForMd5Calculation())))
                {
                    neededLabelGenerationPacketIds.Add(paket);
                    continue;
                }

                // Every stored document matches, so nothing is bought. The stored documents are
                // reprinted, filtered by the type of the first stored document found for the
                // package.
                this.MoveExistingLabelToDocumentPrinter(new[] {paket}, existingLabels.First(versandLabel => versandLabel.kVersand == paket.kVersand).DocumentType);
            }

            // Called even when the list is empty; DoCreateAndPrintLabel returns at once in that
            // case.
            this.DoCreateAndPrintLabel(neededLabelGenerationPacketIds, warnIfPriceExceeds);
        }

        /// <summary>
        /// Works in three passes. The first builds a LabelResponse for each package from its
        /// purchase result. The second splits off packages whose response has errors. The third
        /// saves, prints and finishes each response that carries a PDF.
        /// </summary>
        private void DoCreateAndPrintLabel(IList<IShippingVersandPaket> primePackages, bool warnIfPriceExceeds = true)
        {
            if (!primePackages.Any()) return;

            List<PurchaseShippingLabelResponse> purchaseShippingLabelResponses;

            // The purchase runs inside a database batch session that is closed before any result
            // is processed. ToList materialises the results inside the using block, so they stay
            // usable afterwards.
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                using (var sessionCache = dbConnection.BeginBatch())
                {
                    purchaseShippingLabelResponses = _primeShippingLabelService.PurchaseShippingLabels(sessionCache, primePackages, warnIfPriceExceeds).ToList();
                }
            }

            var responses = new List<LabelResponse>();

            foreach (var package in primePackages)
            {
                // The purchase response is matched to the package by the order's kAuftrag. If
                // no response carries that id, the package is set to Error without any message
                // being written.
                PurchaseShippingLabelResponse purchaseShippingLabelResponse = purchaseShippingLabelResponses.FirstOrDefault(response => response.PackageOrderId == package.Auftrag.kAuftrag);
                if (purchaseShippingLabelResponse == null)
                {
                    package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Error;
                    package.Save();
                    continue;
                }

                // Messages from the response are logged against the package and also copied into
                // the LabelResponse below.
                var messageList = _shippingMessageService.CreateAndLogMessagesFromResponse(purchaseShippingLabelResponse, package.kVersand);

                var isSuccessful = false;
                // Only HasErrors decides the status here; client errors are checked in the second
                // pass.
                if (!purchaseShippingLabelResponse.HasErrors)
                {
                    isSuccessful = true;
                }

                var labelResponse = new LabelResponse
                {
                    ReferenceId = package.ReferenceId,
                    ShipmentOrderId = package.cShipmentOrderId,
                    Messages = messageList.Select(e => e.MessageContent).ToList(),
                    DetailedMessages = messageList.ToList(),
                    StatusCode = isSuccessful ? AmazonStates.Sent : AmazonStates.Error,
                };

                // Data or Shipment may be null. In that case ShipmentId, TrackingId and PdfLabel
                // stay unset and no log entry is written. PdfLabel is also null when the shipment
                // has no Label.
                var shipment = purchaseShippingLabelResponse.Data?.Shipment;
                if (shipment != null)
                {
                    labelResponse.ShipmentId = shipment.ShipmentId;
                    labelResponse.TrackingId = shipment.TrackingId;
                    labelResponse.PdfLabel = shipment.Label?.Unpack();
                    _shippingMessageService.CreateAndLogMessage(
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Caption,
                        String.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Versandlabel_Erhalten_Logeintrag_Details, labelResponse.ShipmentId, shipment.TrackingId),
                        package.kVersand,
                        MessageType.Log,
                        MessageSource.Amazon,
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Logeintrag_No_Data,
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Logeintrag_No_Data);
                }

                // A failed package has its shipped date reset to DateTime.MinValue and is saved as
                // Error, but its LabelResponse is still added below.
                if (!isSuccessful)
                {
                    package.dVersendet = DateTime.MinValue;
                    package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Error;
                    package.Save();
                }

                responses.Add(labelResponse);
            }

            // A response with HasErrors or HasClientErrors sends its package to SetLabelToError
            // with all notifications. Packages without any response were already set to Error in
            // the first pass and are skipped.
            var successfulPackages = new List<IShippingVersandPaket>();
            foreach (var package in primePackages)
            {
                // Responses are matched here by kAuftrag, as in the first loop.
                var response = purchaseShippingLabelResponses.FirstOrDefault(e => e.PackageOrderId == package.Auftrag.kAuftrag);
                if (response == null) continue;
                if (response.HasErrors || response.HasClientErrors)
                {
                    SetLabelToError(package, response);
                    continue;
                }

                successfulPackages.Add(package);
            }

            // Without a successful package nothing is saved or printed, even if some responses
            // carry a PDF.
            if(!successfulPackages.Any()) return;

            // The company name of the first successful package is used for building all groups.
            var packageGroups = _amazonPackageBuilder.BuildPackages(successfulPackages, _shippingConfigurationContainer, successfulPackages.First().CompanyName);
            
            // The inner loop is not filtered by group. Each group's TestOrLive value is applied to
            // every first-pass response that has a PDF, whatever the second pass decided for that
            // package.
            foreach (var group in packageGroups)
            {
                foreach (var response in responses.Where(e => e.PdfLabel != null))
                {
                    // Single needs exactly one package with this ReferenceId. It runs outside the
                    // try block, so a missing or repeated ReferenceId ends the method with an
                    // exception.
                    var package = primePackages.Single(paket => paket.ReferenceId.Equals(response.ReferenceId));

                    // A failure while saving or printing one label is written as an error message
                    // on that package and does not stop the remaining responses.
                    try
                    {
                        SaveResponseAndPrint(response, package, group.TestOrLive);
                    }
                    catch (Exception ex)
                    {
                        SetLabelToError(package, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Collects messages in a fixed order: Info, Warning and Error from Notifications, the same
        /// three from ClientNotifications, then ClientErrors. One error message is written for
        /// each. Every call saves the package as Error again, so three messages mean three saves.
        /// If the response holds no messages at all, nothing is written and the package status is
        /// not changed.
        /// </summary>
        private void SetLabelToError(IShippingVersandPaket paket, IPrimeShippingLabelResponse response)
        {
            var errorMessages = new List<string>();

            errorMessages.AddRange(response.Notifications.Info.Select(e => e.Message));
            errorMessages.AddRange(response.Notifications.Warning.Select(e => e.Message));
            errorMessages.AddRange(response.Notifications.Error.Select(e => e.Message));

            errorMessages.AddRange(response.ClientNotifications.Info.Select(e => e.Message));
            errorMessages.AddRange(response.ClientNotifications.Warning.Select(e => e.Message));
            errorMessages.AddRange(response.ClientNotifications.Error.Select(e => e.Message));

            errorMessages.AddRange(response.ClientErrors.Select(e => e.Message));

            foreach (var errorMessage in errorMessages)
            {
                SetLabelToError(paket, errorMessage);
            }
        }

        private void SetLabelToError(IShippingVersandPaket paket, Exception exception)
        {
            SetLabelToError(paket, exception.Message);
        }

        /// <summary>
        /// Writes a single ErrorShippingCreateResponse message with source Amazon, stamped with the
        /// current local time, then saves the package with status Error.
        /// </summary>
        private void SetLabelToError(IShippingVersandPaket paket, String message)
        {
            cylatroShippingmessage shippingMessage = new cylatroShippingmessage();
            shippingMessage.nMessageType = cylatroShippingmessageBase.CylatroShippingMessageType.ErrorShippingCreateResponse;
            shippingMessage.nMessageSource = cylatroShippingmessageBase.CylatroShippingMessageSource.Amazon;
            shippingMessage.kVersand = paket.kVersand;
            shippingMessage.dZeitstempel = DateTime.Now;
            shippingMessage.cMessageContent = message;
            shippingMessage.Save();
            paket.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Error;
            paket.Save();
        }

        /// <summary>
        /// Reprints stored documents without buying anything. A null document type prints every
        /// stored document of the package. STANDARD also includes Slip documents, and any other
        /// type matches only itself. After each print a system message is saved under the
        /// document's kVersand.
        /// </summary>
        private void MoveExistingLabelToDocumentPrinter(IEnumerable<IShippingVersandPaket> packages, ShippingDocumentType? documentType)
        {
            foreach (var package in packages)
            {
                IEnumerable<cylatroShippingdocument> documents;

                if (documentType.HasValue)
                {
                    if (documentType == ShippingDocumentType.STANDARD)
                    {
                        documents = cylatroShippingdocumentList.FindByKVersand(package.kVersand).Where(e => e.DocumentType == documentType || e.DocumentType == ShippingDocumentType.Slip);
                    }
                    else
                    {
                        documents = cylatroShippingdocumentList.FindByKVersand(package.kVersand).Where(e => e.DocumentType == documentType);
                    }
                }
                else
                {
                    documents = cylatroShippingdocumentList.FindByKVersand(package.kVersand);
                }

                foreach (cylatroShippingdocument document in documents)
                {
                    if (document == null) { continue; }

                    this._shippingLabelPrinter.PrintDocument(document.DocumentType, document.bData, package.kVersandArt, package.Lieferschein.Auftrag.Belegnummer, package.kVersand);

                    var shippingMessage = new cylatroShippingmessage();
                    shippingMessage.nMessageType = cylatroShippingmessageBase.CylatroShippingMessageType.SystemMessage;
                    shippingMessage.nMessageSource = cylatroShippingmessageBase.CylatroShippingMessageSource.Amazon;
                    shippingMessage.kVersand = document.kVersand;
                    shippingMessage.dZeitstempel = DateTime.Now;
                    shippingMessage.cMessageContent = CylatroShippingConnectorResources.cylatroShippingmessage_VersandetikettNachgedruckt;
                    shippingMessage.Save();
                }
            }
        }

        /// <summary>
        /// Looks up the configuration for the package's shipping method and company as
        /// AmazonMWSShipping. A response that is not Sent first goes through
        /// PrintLabelErrorResponse, with no return after it. If a PDF exists,
        /// PrintSuccessfulResponse still runs and keeps the package at Error, because it derives
        /// the status from StatusCode.
        /// </summary>
        private void SaveResponseAndPrint(LabelResponse response, IShippingVersandPaket package, TestOrLive testOrLive)
        {
            ShippingConfigurationBase shippingConfiguration = _shippingConfigurationContainer.Get(package.kVersandArt, package.kFirma, ShippingType.AmazonMWSShipping);

            if (response.StatusCode != AmazonStates.Sent)
            {
                this.PrintLabelErrorResponse(response, package, shippingConfiguration);
            }

            // DoCreateAndPrintLabel only passes responses that have a PDF. For other callers, the
            // ShippingException thrown here is what DoCreateAndPrintLabel's catch turns into an
            // error message.
            if (response.PdfLabel == null)
            {
                throw new ShippingException(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Erwerben_Shipping_Service_Fehler);
            }

            this.PrintSuccessfulResponse(response, package, testOrLive, shippingConfiguration);
        }

        /// <summary>
        /// Prints the PDF, if any, as a NONE-type document named from a resource pattern with the
        /// order number. It then clears the ident code, copies the shipment ids, resets the shipped
        /// date to DateTime.MinValue and saves the package as Error.
        /// </summary>
        private void PrintLabelErrorResponse(LabelResponse response, IShippingVersandPaket package, ShippingConfigurationBase shippingConfiguration)
        {
            if (response.PdfLabel != null)
            {
                this._shippingLabelPrinter.PrintSingleDocument(shippingConfiguration.ShippingServiceProviderType, ShippingDocumentType.NONE, response.PdfLabel, String.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Fehleretikett_Pdf_Benennung, package.Auftrag.cAuftragsNr), package.kVersandArt, package.kVersand);
            }

            package.cIdentCode = String.Empty;
            package.cShipmentId = response.ShipmentId;
            package.cShipmentOrderId = response.ShipmentOrderId;
            package.cEnclosedReturnIdentCode = response.EnclosedReturnTrackingId;
            package.dVersendet = DateTime.MinValue;
            package.nStatus = cylatroVersandBase.CylatroShippingVersandStatus.Error;
            package.Save();
        }

        /// <summary>
        /// The package is saved before tracking registration, document storage and printing, so its
        /// tracking data persists even if a later step throws.
        /// </summary>
        private void PrintSuccessfulResponse(LabelResponse response, IShippingVersandPaket package, TestOrLive testOrLive, ShippingConfigurationBase shippingConfiguration)
        {
            try
            {
                package.cIdentCode = (String.IsNullOrEmpty(response.TrackingId)) ? String.Empty : response.TrackingId;
                package.dVersendet = DateTime.Now;
                package.cShipmentId = response.ShipmentId;
                package.nStatus = response.StatusCode.Equals(AmazonStates.Sent) ? cylatroVersandBase.CylatroShippingVersandStatus.Send : cylatroVersandBase.CylatroShippingVersandStatus.Error;
                package.nViaAmazonMWS = shippingConfiguration.ShippingType == ShippingType.AmazonMWSShipping ? 0 : 1;
                package.Save();

                // The result is checked only after the label is printed. A failed registration
                // therefore still leaves a printed label, and then throws a ShippingException.
                var result = RegisterTrackingId(package);

                this.SaveTestLabelAsDocument(response, package, testOrLive, shippingConfiguration);

                this._shippingLabelPrinter.PrintSingleDocument(CYLATRO.Shipping.CYLATROShippingWebAPI.ShippingServiceProviderType.AmazonSFP, ShippingDocumentType.STANDARD, response.PdfLabel, package.Lieferschein.Auftrag.Belegnummer, package.kVersandArt, package.kVersand);

                if (result.HasError)
                {
                    throw new ShippingException(result.Message);
                }
            }
            finally
            {
                package.Lieferschein = new cylatroLieferschein(package.kLieferschein);
                // Runs in the finally block, so it runs on success and after any exception above.
                // The delivery note is reloaded from kLieferschein just before, so the completion
                // step works on freshly loaded data.
                VersandabschlussService.Default.SetzeVersandabschluss(package.Lieferschein);
            }
        }

        /// <summary>
        /// Returns a no-action result without contacting any service when the package's shipping
        /// method is not AmazonMWS_v2 or it has no ident code. It returns an error result when no
        /// ITrackingService can be resolved, and otherwise the service's own result for the
        /// package's kVersand.
        /// </summary>
        private TrackingClientOperationResult RegisterTrackingId(IShippingVersandPaket package)
        {
            var result = new TrackingClientOperationResult();

            if (package.Versandart.nVersandSchnittstelle != cylatroVersandart.VersandSchnittstelle.AmazonMWS_v2 ||
                string.IsNullOrEmpty(package.cIdentCode))
            {
                result.SetNoAction(CylatroShippingConnectorResources.TrackingClientOperationResult_NoTrackingId);
                return result;
            }

            if (WawiCoreConnector.InstanceResolver.TryGetInstance<ITrackingService>(out var trackingService))
            {
                result = trackingService.TryRegisterPackage(package.kVersand);
            }
            else
            {
                result.SetError(CylatroShippingConnectorResources.TrackingClientOperationResult_NoITrackingService, null);
            }

            return result;
        }

        /// <summary>
        /// Stores the label PDF as a STANDARD shipping document only in Test mode; in Live mode
        /// nothing is stored here. The hash is built from the delivery note, the package and the
        /// configuration's string representation.
        /// </summary>
        private void SaveTestLabelAsDocument(LabelResponse response, IShippingVersandPaket package,
            TestOrLive testOrLive, ShippingConfigurationBase shippingConfiguration)
        {
            if (testOrLive != TestOrLive.Test)
            {
                return;
            }

            var hash = package.Lieferschein.GetCylatroShippingHash(package,
                shippingConfiguration.GetStringRepresentationForMd5Calculation());
            var shippingDocument = new cylatroShippingdocument
            {
                bData = response.PdfLabel,
                cHash = hash,
                kVersand = package.kVersand,
                dDate = DateTime.Now,
                DocumentType = ShippingDocumentType.STANDARD
            };
            shippingDocument.Save();
        }

        /// <summary>
        /// Keeps the delivery notes that contain at least one AmazonMWS_v2 package, in input order.
        /// Each kept note appears once because the filter runs over the input list, not over the
        /// collected ids. Example: for notes 1 and 2 where only note 2 has such a package, the
        /// result holds note 2 alone. The ids are read from each package's own Lieferschein.
        /// </summary>
        public cylatroLieferscheinList FilterAmazonSfpLabels(cylatroLieferscheinList lieferscheine)
        {
            var labelList = lieferscheine.Select(lieferschein => lieferschein.Pakete.Where(label => label.VersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.AmazonMWS_v2)).ToList();
            var amazonSpfLabelIdList = labelList.SelectMany(label => label, (_, versand) => versand.Lieferschein.Id).ToList();

            var filteredLieferscheinList = lieferscheine.Where(lieferschein => amazonSpfLabelIdList.Contains(lieferschein.Id)).ToList();

            var list = new cylatroLieferscheinList();
            list.AddRange(filteredLieferscheinList);

            return list;
        }

        /// <summary>
        /// Cancels the labels of every AmazonMWS_v2 package on the given delivery notes. Users for
        /// all orders are loaded in one batch and matched to each package by the order's
        /// kAmazonUser. A package without a matching user is skipped, and the cancel results are
        /// discarded.
        /// </summary>
        public void DeleteLabels(cylatroLieferscheinList lieferscheinList)
        {
            List<cylatroVersand> versandList = new List<cylatroVersand>();

            foreach (cylatroLieferschein lieferschein in lieferscheinList)
            {
                versandList.AddRange(lieferschein.Pakete.Where(e => e.VersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.AmazonMWS_v2));
            }

            if (!versandList.Any()) { return; }

            miroDexList userList = new miroDexList();
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                using (var sessionCache = dbConnection.BeginBatch())
                {
                    var orderIdList = UserRepository.LoadByOrderIdList(versandList.Select(x => x.kBestellung).ToList(), sessionCache).Select(e => e.Key.kUser).ToList();
                    if (orderIdList.Any())
                    {
                        // The user ids are joined into an SQL IN list, so ids 3 and 7 give WHERE
                        // kUser in (3,7). With no ids the query is skipped, userList stays empty,
                        // and every package is skipped below.
                        userList.fillListFromDB(@"WHERE kUser in (" + String.Join(",", orderIdList) + @")");
                    }
                }
            }

            foreach (var versand in versandList)
            {
                miroDex user = userList.FirstOrDefault(e => e.kUser == versand.Auftrag.kAmazonUser);
                if(user == null) { continue; }

                DeleteLabels(versand, user);
            }
        }

        /// <summary>
        /// Cancels one package's label after loading the user of its order by kBestellung. The
        /// repository result's Key is cast to int to build the miroDex, and the cancel runs while
        /// the batch session is still open.
        /// </summary>
        public DeleteShipmentResponse DeleteLabel(cylatroVersand versand)
        {
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                using (var sessionCache = dbConnection.BeginBatch())
                {
                    miroDex user = new miroDex((int)UserRepository.LoadByOrderId(versand.Auftrag.kBestellung, sessionCache).Key);
                    return DeleteLabels(versand, user);
                }
            }
        }

        /// <summary>
        /// Without a shipment id no cancel request is made; an error message is logged and returned
        /// with status Error. Otherwise success depends only on whether the cancel response
        /// produced any messages. None means success, and a log entry with the order number,
        /// response status and request id is added. Sent is used as the status code for a
        /// successful cancel.
        /// </summary>
        private DeleteShipmentResponse DeleteLabels(cylatroVersand versand, miroDex user)
        {
            var success = false;
            var messages = new List<Message>();

            if (String.IsNullOrEmpty(versand.cShipmentId))
            {
                var errorMessage = this._shippingMessageService.CreateAndLogMessage(
                    SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Fehler_Caption,
                    String.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Logeintrag_ShipmentId_Fehler),
                    versand.kVersand,
                    CYLATRO.Shipping.CYLATROShippingWebAPI.MessageType.Other,
                    CYLATRO.Shipping.CYLATROShippingWebAPI.MessageSource.Amazon,
                    "0",
                    "0");

                messages.Add(errorMessage);
            }
            else
            {
                CancelPurchaseShippingLabelResponse response = this._primeShippingLabelService.CancelPurchasedShippingLabel(versand.cShipmentId, user);
                messages.AddRange(this._shippingMessageService.CreateAndLogMessagesFromResponse(response, versand.kVersand));

                if (!messages.Any())
                {
                    success = true;

                    var successMessage = this._shippingMessageService.CreateAndLogMessage(
                        SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Abgeschlossen_Caption,
                        String.Format(SellerFulfilledPrimeShippingLabelResources.ShippingLabel_Stornieren_Logeintrag_Erfolgreich, versand.Auftrag.cBestellNr),
                        versand.kVersand,
                        CYLATRO.Shipping.CYLATROShippingWebAPI.MessageType.Log,
                        CYLATRO.Shipping.CYLATROShippingWebAPI.MessageSource.Amazon,
                        response.Status.ToString(),
                        response.RequestId);

                    messages.Add(successMessage);
                }
            }

            DeleteShipmentResponse deleteResponse = new DeleteShipmentResponse()
            {
                ReferenceId = versand.ReferenceId,
                Messages = messages.Select(e => e.MessageContent).ToList(),
                DetailedMessages = messages,
                StatusCode = success ? AmazonStates.Sent : AmazonStates.Error,
            };

            return deleteResponse;
        }
    }
}
